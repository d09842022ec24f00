using System;
using System.Collections;
using System.Drawing;

namespace Pelranix.Components.Sheet
{
    /// <summary>
    /// Specialized IOutputMethod for boolean values.
    /// Simply outputs a True and False image, which may be different sized.
    /// </summary>
    public class BooleanImageOutput : IOutputMethod
    {
        internal static Image DefaultTrueImage;
        internal static Image DefaultFalseImage;
        internal static Image DefaultOtherImage;

        /// <summary>
        /// The static constructor runs before any BooleanTypeTemplate default constructor reads
        /// these fields, so those constructors always see loaded images.
        /// </summary>
        static BooleanImageOutput()
        {
            // The three default images are loaded once per process from embedded resources and
            // shared by every instance that uses the defaults.
            DefaultTrueImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelranix.Components.Sheet.TypeTemplates.booltrue.bmp"));
            DefaultFalseImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelranix.Components.Sheet.TypeTemplates.boolfalse.bmp"));
            DefaultOtherImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelranix.Components.Sheet.TypeTemplates.boolother.bmp"));
        }

        #region Public Events

        /// <summary>
        /// Occurs when the settings of this object are changed.
        /// </summary>
        public event System.EventHandler Changed;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Creates a new BooleanImageOutput object with the default images.
        /// </summary>
        public BooleanImageOutput()
        {
            // All default-constructed instances share these image objects, so changing one shared
            // image changes what every such instance draws.
            m_TrueImage = DefaultTrueImage;
            m_FalseImage = DefaultFalseImage;
            m_OtherImage = DefaultOtherImage;
        }

        /// <summary>
        /// Creates a new BooleanImageOutput object with the specified images.
        /// </summary>
        /// <param name="trueimage">Image shown for True.</param>
        /// <param name="falseimage">Image shown for False.</param>
        /// <param name="otherimage">Image shown for other values than True and False.</param>
        public BooleanImageOutput(Image trueimage, Image falseimage, Image otherimage)
        {
            // Any of the images may be null. Output then draws nothing for that value, and
            // GetHeight and GetOptimalWidth count it as zero.
            m_TrueImage = trueimage;
            m_FalseImage = falseimage;
            m_OtherImage = otherimage;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Image shown for True.
        /// </summary>
        public Image TrueImage
        {
            get
            {
                return m_TrueImage;
            }
            set
            {
                // This is a reference comparison. Assigning the same image again raises no Changed
                // event, but assigning an equal copy does.
                if (m_TrueImage != value)
                {
                    m_TrueImage = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// Image shown for False.
        /// </summary>
        public Image FalseImage
        {
            get
            {
                return m_FalseImage;
            }
            set
            {
                if (m_FalseImage != value)
                {
                    m_FalseImage = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// Image shown for other values than True and False.
        /// </summary>
        public Image OtherImage
        {
            get
            {
                return m_OtherImage;
            }
            set
            {
                if (m_OtherImage != value)
                {
                    m_OtherImage = value;
                    OnChanged();
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when the settings of this object are changed.
        /// </summary>
        /// <remarks>Fires the Changed-event.</remarks>
        protected void OnChanged()
        {
            // Changed is raised with null event args, so handlers must not rely on an EventArgs
            // instance.
            if (Changed != null)
                Changed(this, null);
        }

        #endregion

        #region Private Images
        private Image m_TrueImage;
        private Image m_FalseImage;
        private Image m_OtherImage;
        #endregion

        #region Image Helper Method
        /// <summary>
        /// Only a boxed bool picks the true or false image. Null, DBNull and values of any other
        /// type, including the strings "True" and "False", all get the other image.
        /// </summary>
        private Image GetImage(object data)
        {
            if (data is bool)
                return (((bool)data == true) ? m_TrueImage : m_FalseImage);
            else
                return m_OtherImage;
        }

        #endregion

        #region IOutputMethod Members

        /// <summary>
        /// Indicates a if this outputmethod has a hooveraction.
        /// BooleanOutputMethods has no hooverActions.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool HasHooverAction
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Indicates if the OutputMethod has tooltips.
        /// BooleanImageOutputMethod doesn't support tooltips.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool HasToolTips
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Outputs the data to screen.
        /// </summary>
        /// <param name="settings">Settings for the output.</param>
        /// <param name="data">Data to output.</param>
        public void Output(OutputSettings settings, object data)
        {
            // With no image for this value the cell is left as it is, so the background drawn
            // beforehand stays visible.
            Image image = GetImage(data);
            if (image == null)
                return;
            int x, y;
            // default alignment is
            // horizontal - center, vertical - middle

            Rectangle bounds = settings.Bounds;

            // The Default label sits together with default, so any alignment not listed is
            // centered as well. Near and Left are treated the same, and so are Far and Right.
            switch (settings.Alignment)
            {
                case Alignment.Left:
                case Alignment.Near:
                    x = bounds.Left;
                    break;
                case Alignment.Right:
                case Alignment.Far:
                    // If the image is wider than the bounds, x falls left of bounds.Left and the
                    // image spills past the left edge. Drawing is not clipped here.
                    x = bounds.Right - image.Width;
                    break;
                default:
                case Alignment.Default:
                    // Integer division centers the image, rounding down. For example, a left of
                    // 10, a width of 100 and an image 16 wide give x = 10 + 42 = 52.
                    x = bounds.Left + (bounds.Width - image.Width) / 2;
                    break;
            }
            switch (settings.VerticalAlignment)
            {
                case VerticalAlignment.Top:
                    y = bounds.Top;
                    break;
                case VerticalAlignment.Bottom:
                    y = bounds.Bottom - image.Height;
                    break;
                default:
                case VerticalAlignment.Default:
                    // Vertical centering works the same way. A top of 0, a height of 20 and an
                    // image 13 high give y = 3, and the extra pixel goes below the image.
                    y = bounds.Top + (bounds.Height - image.Height) / 2;
                    break;
            }
            // The image is drawn at its own pixel size with no scaling, so the images may differ
            // in size, as the class summary says.
            settings.Graphics.DrawImage(image, x, y);
        }
        /// <summary>
        /// Height doesn't depend of width or data.
        /// </summary>
        /// <returns>HeightDependency.None</returns>
        public HeightDependency GetHeightDependency()
        {
            // None fits here because GetHeight ignores both width and data.
            return HeightDependency.None;
        }
        /// <summary>
        /// Gets the height of the images is the max height for the three images
        /// (true, false, other).
        /// </summary>
        /// <param name="settings">Output settings.</param>
        /// <param name="width">Width doesn't matter. Any value is valid and will be ignored.</param>
        /// <param name="data">Data doesn't matter. Any value is valid and will be ignored.</param>
        /// <returns>max height of true, false and other image</returns>
        public int GetHeight(OutputSettings settings, int width, object data)
        {
            int trueheight = 0;
            if (m_TrueImage != null) trueheight = m_TrueImage.Height;
            int falseheight = 0;
            if (m_FalseImage != null) falseheight = m_FalseImage.Height;
            int otherheight = 0;
            if (m_OtherImage != null) otherheight = m_OtherImage.Height;
            // For example, images 16, 12 and 0 high (missing) give 16. With all three images
            // missing the result is 0.
            return Math.Max(trueheight, Math.Max(falseheight, otherheight));
        }
        /// <summary>
        /// Gets the optimal width, the width the current full image uses.
        /// </summary>
        /// <param name="settings">Settings of the output.</param>
        /// <param name="data">Data to output.</param>
        /// <returns>Width of the image for the data, or 0 if there is no image.</returns>
        public int GetOptimalWidth(OutputSettings settings, object data)
        {
            Image image = GetImage(data);
            if (image != null) return image.Width;
            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Complete TypeTemplate for boolean values.
    /// Just instanciate an object of this class to set the template for boolean values.
    /// </summary>
    public class BooleanTypeTemplate : ITypeTemplate
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the default settings (images – true, false as strings).
        /// </summary>
        public BooleanTypeTemplate()
            : this(BooleanOutputType.Image, true.ToString(), false.ToString(), "",
                   BooleanImageOutput.DefaultTrueImage, BooleanImageOutput.DefaultFalseImage, BooleanImageOutput.DefaultOtherImage)
        {
        }

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the specified strings (text output).
        /// </summary>
        /// <param name="truestring">String shown for True.</param>
        /// <param name="falsestring">String shown for False.</param>
        public BooleanTypeTemplate(string truestring, string falsestring)
            : this(BooleanOutputType.Text, truestring, falsestring, "", 
                   BooleanImageOutput.DefaultTrueImage, 
                   BooleanImageOutput.DefaultFalseImage,
                   BooleanImageOutput.DefaultOtherImage)
        {
        }

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the specified strings (text output).
        /// </summary>
        /// <param name="truestring">String shown for True.</param>
        /// <param name="falsestring">String shown for False.</param>
        /// <param name="otherstring">String shown for other values than True and False.</param>
        public BooleanTypeTemplate(string truestring, string falsestring, string otherstring)
            : this(BooleanOutputType.Text, truestring, falsestring, otherstring, 
                   BooleanImageOutput.DefaultTrueImage, 
                   BooleanImageOutput.DefaultFalseImage,
                   BooleanImageOutput.DefaultOtherImage)
        {
        }

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the specified images.
        /// </summary>
        /// <param name="trueimage">Image shown for True.</param>
        /// <param name="falseimage">Image shown for False.</param>
        public BooleanTypeTemplate(Image trueimage, Image falseimage)
            : this(BooleanOutputType.Image, true.ToString(), false.ToString(), "",trueimage, falseimage,null)
        {
        }

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the specified images.
        /// </summary>
        /// <param name="trueimage">Image shown for True.</param>
        /// <param name="falseimage">Image shown for False.</param>
        /// <param name="otherimage">Image shown for other values than True and False.</param>
        public BooleanTypeTemplate(Image trueimage, Image falseimage, Image otherimage)
            : this(BooleanOutputType.Image, true.ToString(), false.ToString(), "", trueimage, falseimage, otherimage)
        {
        }

        /// <summary>
        /// Creates a new BooleanTypeTemplate object with the specified strings (text output) and Images.
        /// </summary>
        /// <param name="outputtype">Specifies the output type.</param>
        /// <param name="truestring">String shown for True.</param>
        /// <param name="falsestring">String shown for False.</param>
        /// <param name="otherstring">String shown for other values than True and False.</param>
        /// <param name="trueimage">Image shown for True.</param>
        /// <param name="falseimage">Image shown for False.</param>
        /// <param name="otherimage">Image shown for other values than True and False.</param>
        public BooleanTypeTemplate(BooleanOutputType outputtype, 
            string truestring, string falsestring, string otherstring,
            Image trueimage, Image falseimage, Image otherimage)
        {
            // Both the strings and the images are kept whatever the output type is, because
            // SetOutputType builds a new output method from them each time the type changes.
            m_TrueString = truestring;
            m_FalseString = falsestring;
            m_OtherString = otherstring;
            m_TrueImage = trueimage;
            m_FalseImage = falseimage;
            m_OtherImage = otherimage;
            // This must come after the fields above are set, since SetOutputType reads them to
            // build the output method.
            SetOutputType(outputtype);
            // The filter and sort method is one shared instance across all boolean templates. The
            // group method is created per template from the strings given here.
            m_FilterSortMethod = BooleanFilterSortMethod.Instance;
            // The grouping names come from the constructor strings and do not follow later output
            // changes.
            m_GroupMethod = new BooleanGroupMethod(truestring, falsestring, otherstring);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the output type for the BooleanTypeTemplate (image or text).
        /// If the output type is changed, all output settings will be changed to default values.
        /// </summary>
        public BooleanOutputType OutputType
        {
            get
            {
                return m_OutputType;
            }
            set
            {
                // Changing the type replaces the output method object. Handlers attached to the
                // old object's Changed event do not move to the new one, and settings made on the
                // old object are lost.
                if (m_OutputType != value) SetOutputType(value);
            }
        }

        /// <summary>
        /// Gets the IOutputMethod for the BooleanTypeTemplate.
        /// </summary>
        public IOutputMethod OutputMethod
        {
            get
            {
                return m_OutputMethod;
            }
        }

        /// <summary>
        /// Gets the IFilterMethod for the BooleanTypeTemplate.
        /// </summary>
        IFilterMethod ITypeTemplate.FilterMethod
        {
            get
            {
                return m_FilterSortMethod;
            }
        }

        /// <summary>
        /// Gets the IGroupMethod for the BooleanTypeTemplate.
        /// </summary>
        IGroupMethod ITypeTemplate.GroupMethod
        {
            get
            {
                return m_GroupMethod;
            }
        }

        /// <summary>
        /// Gets the ISortMethod for the BooleanTypeTemplate.
        /// </summary>
        IComparer ITypeTemplate.SortMethod
        {
            get
            {
                return m_FilterSortMethod;
            }
        }

        /// <summary>
        /// Returns akways null, because there is no InputMethod for boolean values.
        /// </summary>
        IInputMethod ITypeTemplate.InputMethod
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the BooleanFilterSortMethod.
        /// </summary>
        public BooleanFilterSortMethod FilterSortMethod
        {
            get
            {
                return m_FilterSortMethod;
            }
        }

        /// <summary>
        /// Gets the BooleanGroupMethod.
        /// </summary>
        public BooleanGroupMethod GroupMethod
        {
            get
            {
                return m_GroupMethod;
            }
        }
        #endregion 
        #region Private Helper Methods

        private BooleanOutputType m_OutputType;
        private IOutputMethod m_OutputMethod;
        private BooleanFilterSortMethod m_FilterSortMethod;
        private BooleanGroupMethod m_GroupMethod;
        
        // used for creating outputmethod object when type of output is changed
        private string m_TrueString;
        private string m_FalseString;
        private string m_OtherString;
        private Image m_TrueImage;
        private Image m_FalseImage;
        private Image m_OtherImage;

        /// <summary>
        /// Only Image and Text are handled. For any other value the previous output method is kept,
        /// although m_OutputType is still updated.
        /// </summary>
        private void SetOutputType(BooleanOutputType type)
        {
            m_OutputType = type;
            // A fresh output method is built each time from the stored constructor values, so the
            // type change resets all output settings to those values.
            if (type == BooleanOutputType.Image)
                m_OutputMethod = new BooleanImageOutput(m_TrueImage,m_FalseImage,m_OtherImage);
            else if (type == BooleanOutputType.Text)
                m_OutputMethod = new BooleanTextOutput(m_TrueString,m_FalseString,m_OtherString);
        }
        #endregion
    }
}
