// Stand-in for DevExpress Utils (formats, tooltips, DefaultBoolean), written on System.Windows.Forms.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True
    }

    public enum FormatType
    {
        None,
        Numeric
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }
    }

    public class ToolTipTitleItem
    {
        public string Text { get; set; } = string.Empty;
    }

    public class SuperToolTip
    {
        public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();

        internal string Text
        {
            get { return string.Join("\n", Items.Select(i => i.Text)); }
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    using Styles = DevExpress.XtraBars.Ribbon.RibbonItemStyles;

    // Two src files name RibbonItemStyles with `using DevExpress.Utils.Drawing;` and without
    // `using DevExpress.XtraBars.Ribbon;`; these constants give them the ribbon's own values.
    public static class RibbonItemStyles
    {
        public const Styles Large = Styles.Large;
        public const Styles SmallWithText = Styles.SmallWithText;
        public const Styles SmallWithoutText = Styles.SmallWithoutText;
    }
}
