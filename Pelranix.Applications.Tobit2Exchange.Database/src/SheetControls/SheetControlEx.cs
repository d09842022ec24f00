/*
 * Serves as the base for the application's sheet controls. It fills its parent, uses the shared
 * background colour for the body and the header, and leaves the DataTableConnector to each
 * subclass. InUpdate, BeginUpdate and EndUpdate pass through to that connector and do nothing
 * while it is null.
 */
using System.Windows.Forms;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    public abstract class SheetControlEx : SheetControl
    {
        public abstract DataTableConnector DataTableConnector { get; }

        public bool InUpdate
        {
            get
            {
                // Reads false when no connector is set, so callers need no null check of their
                // own.
                return DataTableConnector != null && DataTableConnector.InUpdate;
            }
        }

        public SheetControlEx()
        {
            Dock = DockStyle.Fill;
            EnableModernGroupStyle();
            BackColor = Const.ColorsT2Ex.Background;
            HeaderColorBackground = Const.ColorsT2Ex.Background;
        }

        public SheetControlEx(Control owner)
        {
            if (owner != null)
            {
                // The control is added to the owner before docking, so DockStyle.Fill sizes it to
                // that owner.
                owner.Controls.Add(this);
            }
            Dock = DockStyle.Fill;
            EnableModernGroupStyle();
            // This runs before any subclass constructor body, so a subclass that assigns its
            // connector there has not done so yet.
            AutoFitAllColumns();
            BackColor = Const.ColorsT2Ex.Background;
            HeaderColorBackground = Const.ColorsT2Ex.Background;
        }

        /// <summary>
        /// Forwards to the connector, and skips the call if the connector is null.
        /// </summary>
        public virtual void BeginUpdate()
        {
            if (DataTableConnector != null)
            {
                DataTableConnector.BeginUpdate();
            }
        }

        public virtual void EndUpdate()
        {
            if (DataTableConnector != null)
            {
                DataTableConnector.EndUpdate();
            }
        }
    }
}
