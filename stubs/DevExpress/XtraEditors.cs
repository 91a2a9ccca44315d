// Stand-in for DevExpress XtraEditors (forms, message box and editor controls), written on System.Windows.Forms.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only two values here; DevExpress's LabelAutoSizeMode also has None and Vertical.
    /// </summary>
    public enum LabelAutoSizeMode
    {
        Default,
        Horizontal
    }

    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// Stored only, and no style from it is applied. In DevExpress, a StyleController sets the
        /// appearance of the controls that use it.
        /// </summary>
        public Control StyleController { get; set; }
    }

    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public Control StyleController { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    // A label that sizes itself to its text, or keeps its width when it draws a line from the
    // end of its text to its right edge.
    public class LabelControl : Label
    {
        private Color lineColor = SystemColors.ControlDark;
        private bool lineVisible;

        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>
        /// Stored but never read. The label follows only the WinForms AutoSize set in the
        /// constructor and by LineVisible, so Horizontal and Default act alike.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public Control StyleController { get; set; }

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Invalidate(); }
        }

        public bool LineVisible
        {
            get { return lineVisible; }
            set { lineVisible = value; AutoSize = !value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible)
            {
                return;
            }
            int x = TextRenderer.MeasureText(Text, Font).Width + 4;
            int y = Height / 2;
            using (Pen pen = new Pen(lineColor))
            {
                e.Graphics.DrawLine(pen, x, y, Width, y);
            }
        }
    }

    // With CheckStyle Radio a click only checks, and checking unchecks the other radio-style
    // CheckEdits of the same parent that share its RadioGroupIndex. CheckStateChanged is raised
    // with every CheckedChanged (Mono's CheckBox does not raise it for Checked).
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public Control StyleController { get; set; }

        public new event EventHandler CheckStateChanged;

        private bool IsRadio
        {
            get { return Properties.CheckStyle == CheckStyles.Radio; }
        }

        internal void ApplyProperties()
        {
            Text = Properties.Caption;
            AutoCheck = !IsRadio;
        }

        protected override void OnClick(EventArgs e)
        {
            if (IsRadio && !Checked)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            if (!Checked || !IsRadio || Properties.RadioGroupIndex < 0 || Parent == null)
            {
                return;
            }
            foreach (CheckEdit mate in Parent.Controls.OfType<CheckEdit>().ToList())
            {
                if (mate != this && mate.IsRadio && mate.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                {
                    mate.Checked = false;
                }
            }
        }
    }

    // EditValue follows the text the user types (while the mask accepts it); setting EditValue
    // shows it and raises EditValueChanged here and on Properties.
    public class TextEdit : TextBox
    {
        private object editValue;
        private bool showing;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                ShowValue(value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseEditValueChanged(this);
            }
        }

        public event EventHandler EditValueChanged;

        // Shows a value without raising any event (used by the ribbon to mirror its item).
        internal void ShowValue(object value)
        {
            editValue = value;
            ShowText(Display(value));
        }

        /// <summary>
        /// Uses plain ToString. Properties.DisplayFormat and EditFormat are never applied here,
        /// while DevExpress formats the shown text with them.
        /// </summary>
        internal static string Display(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        private void ShowText(string text)
        {
            if (Text == text)
            {
                return;
            }
            showing = true;
            Text = text;
            showing = false;
        }

        protected override void OnEnter(EventArgs e)
        {
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            base.OnEnter(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing && Properties != null && Text != Display(editValue) && Properties.Mask.Accepts(Text))
            {
                EditValue = Text;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ShowText(Display(editValue));
        }
    }

    // The list mirrors Properties.Items. EditValue may be any value; when it is one of the items
    // that item is selected (raising SelectedIndexChanged). Text edits EditValue too.
    public class ComboBoxEdit : ComboBox
    {
        private object editValue;
        private bool fromCode;
        private bool silent;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            Properties = properties;
            Properties.Items.CollectionChanged += ItemsChanged;
            FillList();
        }

        public RepositoryItemComboBox Properties { get; }
        public Control StyleController { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { SetValue(value, true); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Properties == null || fromCode || silent || value == base.Text)
                {
                    base.Text = value;
                }
                else
                {
                    EditValue = value;
                }
            }
        }

        public event EventHandler EditValueChanged;

        // Shows a value without raising any event (used by the ribbon to mirror its item).
        internal void ShowValue(object value)
        {
            SetValue(value, false);
        }

        private void SetValue(object value, bool raise)
        {
            bool changed = !Equals(editValue, value);
            editValue = value;
            fromCode = true;
            silent = !raise;
            try
            {
                int index = value == null ? -1 : Properties.Items.IndexOf(value);
                if (SelectedIndex != index)
                {
                    SelectedIndex = index;
                }
                string text = TextEdit.Display(value);
                if (base.Text != text)
                {
                    base.Text = text;
                }
            }
            finally
            {
                fromCode = false;
                silent = false;
            }
            if (changed && raise)
            {
                OnEditValueChanged();
            }
        }

        private void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        private void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FillList();
        }

        private void FillList()
        {
            silent = true;
            try
            {
                Items.Clear();
                Items.AddRange(Properties.Items.ToArray());
                SelectedIndex = editValue == null ? -1 : Properties.Items.IndexOf(editValue);
                base.Text = TextEdit.Display(editValue);
            }
            finally
            {
                silent = false;
            }
        }

        private bool TextLocked
        {
            get { return Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (silent || Properties == null)
            {
                return;
            }
            if (!fromCode)
            {
                if (Properties.ReadOnly)
                {
                    SetValue(editValue, false);
                    return;
                }
                SetValue(SelectedItem, true);
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (fromCode || silent || Properties == null || TextLocked || base.Text == TextEdit.Display(editValue)
                || (SelectedIndex >= 0 && base.Text == GetItemText(SelectedItem)))
            {
                return;
            }
            editValue = base.Text;
            OnEditValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (TextLocked)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (TextLocked && (e.KeyCode == Keys.Delete || (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))))
            {
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Properties.Items.CollectionChanged -= ItemsChanged;
            }
            base.Dispose(disposing);
        }
    }

    // A combo box listing the installed font families.
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            Properties.Items.AddRange(FontFamily.Families.Select(f => f.Name));
        }
    }
}
