// Stand-in for DevExpress XtraEditors.Controls and XtraEditors.Mask (editor enums, buttons, item lists, masks), written on System.Windows.Forms.
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum CheckStyles
    {
        Standard,
        Radio
    }

    /// <summary>
    /// Combo is the only kind here; DevExpress defines many more kinds, such as Ellipsis, Plus and
    /// Minus.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class ComboBoxItemCollection : ObservableCollection<object>
    {
        public void AddRange(IEnumerable items)
        {
            foreach (object item in items)
            {
                Add(item);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx
    }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }

        // Whether the whole text is a value the mask allows.
        internal bool Accepts(string text)
        {
            switch (MaskType)
            {
                // EditMask is ignored for Numeric: any text the current culture parses as a
                // decimal passes.
                case MaskType.Numeric:
                    decimal number;
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
                case MaskType.RegEx:
                    return Regex.IsMatch(text ?? string.Empty, "^(?:" + EditMask + ")$");
                default:
                    return true;
            }
        }
    }
}
