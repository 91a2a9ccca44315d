// Stand-in for DevExpress XtraBars (bar items), written on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Only two values here; DevExpress's BarItemVisibility also has OnlyInCustomizing and
    /// OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image;
        private Image largeImage;

        internal BarItemImageOptions(BarItem owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; owner.OnChanged(); }
        }

        public Image LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; owner.OnChanged(); }
        }
    }

    // An item keeps its state; each link of it in a ribbon group is a WinForms control that
    // follows that state (see CreateLinkControl).
    public abstract class BarItem : Component
    {
        private static readonly ToolTip toolTip = new ToolTip();
        private string caption = string.Empty;
        private string hint = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private RibbonItemStyles ribbonStyle;

        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Stored but never read by any link control, so a Right value does not move the link. In
        /// DevExpress, Right alignment places the link at the far end of its bar or ribbon status
        /// bar.
        /// </summary>
        public BarItemLinkAlignment Alignment { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        public string Hint
        {
            get { return hint; }
            set { hint = value ?? string.Empty; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public RibbonItemStyles RibbonStyle
        {
            get { return ribbonStyle; }
            set { ribbonStyle = value; OnChanged(); }
        }

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal abstract Control CreateLinkControl();

        // Keeps a link control in step with the item: apply runs now and after every change.
        internal Control Bind(Control control, Action apply)
        {
            EventHandler update = (s, e) =>
            {
                control.Enabled = enabled;
                control.Visible = visibility != BarItemVisibility.Never;
                apply();
            };
            Changed += update;
            control.Disposed += (s, e) => Changed -= update;
            control.MouseEnter += (s, e) => toolTip.SetToolTip(control, TipText());
            update(this, EventArgs.Empty);
            return control;
        }

        // Caption and image of a button-like link, laid out by the ribbon style.
        internal void ApplyLook(ButtonBase button)
        {
            bool large = (ribbonStyle & RibbonItemStyles.Large) != 0;
            button.Text = ribbonStyle == RibbonItemStyles.SmallWithoutText ? string.Empty : caption;
            button.Image = LinkImage(large);
            button.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }

        internal Image LinkImage(bool large)
        {
            Image source = large && ImageOptions.LargeImage != null ? ImageOptions.LargeImage : ImageOptions.Image;
            int side = large ? 32 : 16;
            if (source == null || (source.Width <= side && source.Height <= side))
            {
                return source;
            }
            return new Bitmap(source, new Size(side, side));
        }

        private string TipText()
        {
            if (SuperTip != null && SuperTip.Items.Count > 0)
            {
                return SuperTip.Text;
            }
            return hint.Length > 0 ? hint : caption;
        }
    }

    public class BarButtonItem : BarItem
    {
        private int largeWidth;

        public int LargeWidth
        {
            get { return largeWidth; }
            set { largeWidth = value; OnChanged(); }
        }

        internal override Control CreateLinkControl()
        {
            Button button = new Button { AutoSize = true, MinimumSize = new Size(24, 24) };
            button.Click += (s, e) => RaiseItemClick();
            return Bind(button, () =>
            {
                ApplyLook(button);
                button.MinimumSize = new Size(Math.Max(24, largeWidth), 24);
            });
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                OnChanged();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public bool BindableChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override Control CreateLinkControl()
        {
            CheckBox box = new CheckBox { AutoSize = true, AutoCheck = false };
            box.Click += (s, e) =>
            {
                Checked = !Checked;
                RaiseItemClick();
            };
            return Bind(box, () =>
            {
                ApplyLook(box);
                box.Checked = isChecked;
            });
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateLinkControl()
        {
            Label label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            return Bind(label, () => label.Text = Caption);
        }
    }

    public class BarHeaderItem : BarItem
    {
        internal override Control CreateLinkControl()
        {
            Label label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            label.Font = new Font(label.Font, FontStyle.Bold);
            return Bind(label, () => label.Text = Caption);
        }
    }

    public class BarEditItem : BarItem
    {
        private object editValue;
        private RepositoryItem edit;
        private int width;
        private int editWidth;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                OnChanged();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public int EditWidth
        {
            get { return editWidth; }
            set { editWidth = value; OnChanged(); }
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Raised only when a combo box link opens its list, and never for a text box link. In
        /// DevExpress it is raised before any in-place editor of the item is activated, and
        /// cancelling it keeps that editor from opening.
        /// </summary>
        public event ItemCancelEventHandler ShowingEditor;

        // A caption label, the item's image and an editor made for the current Edit: a combo
        // box for a RepositoryItemComboBox, a text box otherwise.
        internal override Control CreateLinkControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            PictureBox icon = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Anchor = AnchorStyles.Left };
            Label caption = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            panel.Controls.Add(icon);
            panel.Controls.Add(caption);
            Control editor = null;
            RepositoryItem shownEdit = null;
            return Bind(panel, () =>
            {
                icon.Image = LinkImage(false);
                icon.Visible = icon.Image != null;
                caption.Text = Caption;
                caption.Visible = Caption.Length > 0 && RibbonStyle != RibbonItemStyles.SmallWithoutText;
                if (editor == null || shownEdit != edit)
                {
                    editor?.Dispose();
                    editor = CreateEditor();
                    shownEdit = edit;
                    panel.Controls.Add(editor);
                }
                editor.Width = editWidth > 0 ? editWidth : width > 0 ? width : 100;
                if (editor is ComboBoxEdit box)
                {
                    box.ShowValue(editValue);
                }
                else
                {
                    ((TextEdit)editor).ShowValue(editValue);
                }
            });
        }

        private Control CreateEditor()
        {
            if (edit is RepositoryItemComboBox combo)
            {
                ComboBoxEdit box = new ComboBoxEdit(combo);
                box.DropDown += (s, e) =>
                {
                    int count = box.Items.Count;
                    ItemCancelEventArgs args = new ItemCancelEventArgs(this);
                    ShowingEditor?.Invoke(this, args);
                    if (args.Cancel || box.Items.Count != count)
                    {
                        // A list filled while it opens is shown by opening it again.
                        box.BeginInvoke(new Action(() => { box.DroppedDown = false; box.DroppedDown = !args.Cancel; }));
                    }
                };
                // A pick from the list (once it is closed), Enter or leaving the box commits the
                // value, not each key.
                EventHandler commit = (s, e) => EditValue = box.EditValue;
                EventHandler commitPick = (s, e) =>
                {
                    if (box.SelectedIndex >= 0 && !box.DroppedDown)
                    {
                        commit(s, e);
                    }
                };
                box.SelectedIndexChanged += commitPick;
                box.DropDownClosed += commitPick;
                box.Validated += commit;
                box.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        commit(s, e);
                    }
                };
                return box;
            }
            TextEdit text = new TextEdit(edit as RepositoryItemTextEdit ?? new RepositoryItemTextEdit());
            // Each keystroke that the mask accepts changes the item's EditValue at once. In
            // DevExpress, a bar edit item takes its editor's value only when the value is posted,
            // for example on Enter or when the editor closes.
            text.EditValueChanged += (s, e) => EditValue = text.EditValue;
            return text;
        }
    }
}
