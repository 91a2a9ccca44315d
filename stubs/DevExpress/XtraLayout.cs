// Stand-in for DevExpress XtraLayout (layout control and its items), written on System.Windows.Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    // The controls keep the bounds the designer gave them; the layout items only record theirs.
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        /// <summary>
        /// No caption is drawn for any item here, whatever this says. In DevExpress, a visible item
        /// text is shown as a label beside the item's control.
        /// </summary>
        public bool TextVisible { get; set; } = true;
        public Utils.Padding Padding { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
    }

    // Visibility Never hides the item's control; Always shows it again.
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private LayoutVisibility visibility;

        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (control != null && visibility == LayoutVisibility.Never)
                {
                    control.Visible = false;
                }
            }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                if (control != null)
                {
                    control.Visible = value != LayoutVisibility.Never;
                }
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Only two values here; DevExpress's LayoutVisibility also has OnlyInCustomization and
    /// OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility
    {
        Always,
        Never
    }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}
