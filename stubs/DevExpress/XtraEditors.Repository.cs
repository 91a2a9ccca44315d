// Stand-in for DevExpress XtraEditors.Repository (editor settings shared by editors and bar items), written on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public object Tag { get; set; }

        // Raised by an editor that uses these settings; the sender is that editor.
        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        /// <summary>
        /// DisableTextEditor and HideTextEditor act alike here, because ComboBoxEdit only blocks
        /// typing. In DevExpress, HideTextEditor hides the text box and shows just the button.
        /// </summary>
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;
        private string caption = string.Empty;
        private CheckStyles checkStyle;

        public RepositoryItemCheckEdit()
        {
        }

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
        }

        public int RadioGroupIndex { get; set; } = -1;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; owner?.ApplyProperties(); }
        }

        public CheckStyles CheckStyle
        {
            get { return checkStyle; }
            set { checkStyle = value; owner?.ApplyProperties(); }
        }
    }
}
