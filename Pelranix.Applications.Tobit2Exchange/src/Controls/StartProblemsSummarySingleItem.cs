/*
 * A WinForms user control that shows one startup problem as an icon, a bold title and wrapped body
 * text inside a white bordered panel. The constructors fill these controls after
 * InitializeComponent has built them. A details link shows the tooltip that is attached to the
 * body label.
 */
using System.Windows.Forms;
using System.Drawing;

using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Controls {
    public class StartProblemsSummarySingleItem : UserControl {

        public enum OrderPositionEnum {
            Top,
            Middle,
            End,
        }

        private System.ComponentModel.IContainer components;
        private PictureBox m_PicIcon;
        private DevComponents.DotNetBar.LabelX m_LblText;
        private DevComponents.DotNetBar.LabelX m_LblTitel;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTooltip m_SuperTooltip;
        private LinkLabel m_LinkDetails;

        /// <summary>
        /// OrderPosition only stores this value.
        /// </summary>
        private OrderPositionEnum m_OrderPosition;

        public OrderPositionEnum OrderPosition {
            get { return m_OrderPosition; }
            set { m_OrderPosition = value; }
        }

        public StartProblemsSummarySingleItem() {
            InitializeComponent();
        }

        /// <summary>
        /// Unpacks the exception's details into the string-based constructor, so details must not
        /// be null.
        /// </summary>
        public StartProblemsSummarySingleItem(Image iconImage, MapiNoConnectionException.Details details)
            : this(iconImage, details.MainTitel, details.MainBodyText, details.DetailsTitel, details.DetailsText, details.DetailsFooter) {
        }

        /// <summary>
        /// Chains to this() so that InitializeComponent creates the labels before they are assigned
        /// below.
        /// </summary>
        public StartProblemsSummarySingleItem(
            Image iconImage, string titleText, string bodyText,
            string detailsTitle, string detailsBody, string detailsFooter)
            : this() {

            m_LblText.Text = bodyText;
            m_LblTitel.Text = titleText;
            m_PicIcon.Image = iconImage;

            // The tooltip is bound to the body label, so hovering over that label shows the same
            // details.
            m_SuperTooltip.SetSuperTooltip(m_LblText, new DevComponents.DotNetBar.SuperTooltipInfo(detailsTitle, detailsFooter, detailsBody, null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));

            // Only an exact empty title hides the link; a null title leaves it visible.
            if (detailsTitle == string.Empty) {
                m_LinkDetails.Visible = false;
            }
        }

        private void m_LinkDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Shows the tooltip registered for m_LblText in the constructor.
            m_SuperTooltip.ShowTooltip(m_LblText);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            m_PicIcon = new PictureBox();
            m_LblText = new DevComponents.DotNetBar.LabelX();
            m_LblTitel = new DevComponents.DotNetBar.LabelX();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            m_LinkDetails = new LinkLabel();
            m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)m_PicIcon).BeginInit();
            panelEx1.SuspendLayout();
            this.SuspendLayout();
            //
            // m_PicIcon
            //
            m_PicIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            m_PicIcon.BackColor = Color.White;
            m_PicIcon.Location = new Point(3, 3);
            m_PicIcon.Name = "m_PicIcon";
            m_PicIcon.Size = new Size(70, 76);
            m_PicIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            m_PicIcon.TabIndex = 0;
            m_PicIcon.TabStop = false;
            //
            // m_LblText
            //
            m_LblText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_LblText.BackColor = Color.White;
            m_LblText.Location = new Point(79, 25);
            m_LblText.Name = "m_LblText";
            m_LblText.Size = new Size(307, 54);
            m_LblText.TabIndex = 1;
            m_LblText.Text = "Text";
            m_LblText.TextLineAlignment = StringAlignment.Near;
            m_LblText.WordWrap = true;
            //
            // m_LblTitel
            //
            m_LblTitel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_LblTitel.BackColor = Color.White;
            m_LblTitel.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_LblTitel.Location = new Point(79, 3);
            m_LblTitel.Name = "m_LblTitel";
            m_LblTitel.Size = new Size(307, 16);
            m_LblTitel.TabIndex = 2;
            m_LblTitel.Text = "Titel";
            m_LblTitel.WordWrap = true;
            //
            // panelEx1
            //
            panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.Controls.Add(m_LinkDetails);
            panelEx1.Controls.Add(m_LblTitel);
            panelEx1.Controls.Add(m_PicIcon);
            panelEx1.Controls.Add(m_LblText);
            panelEx1.Location = new Point(3, 2);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(389, 82);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = Color.White;
            panelEx1.Style.BackColor2.Color = Color.White;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 3;
            //
            // m_LinkDetails
            //
            m_LinkDetails.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_LinkDetails.AutoSize = true;
            m_LinkDetails.Location = new Point(333, 66);
            m_LinkDetails.Name = "m_LinkDetails";
            m_LinkDetails.Size = new Size(51, 13);
            m_LinkDetails.TabIndex = 3;
            m_LinkDetails.TabStop = true;
            m_LinkDetails.Text = "Details...";
            m_LinkDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(m_LinkDetails_LinkClicked);
            //
            // m_SuperTooltip
            //
            m_SuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            //
            // StartProblemsSummarySingleItem
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(panelEx1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StartProblemsSummarySingleItem";
            this.Size = new Size(395, 86);
            ((System.ComponentModel.ISupportInitialize)m_PicIcon).EndInit();
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
