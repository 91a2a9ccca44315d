// Stand-in for DevExpress XtraBars.Ribbon (ribbon control, pages, groups, ribbon form), written on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles
    {
        Default = 0,
        Large = 1,
        SmallWithText = 2,
        SmallWithoutText = 4,
        All = Large | SmallWithText | SmallWithoutText
    }

    public class RibbonPageCollection : ObservableCollection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
            {
                Add(page);
            }
        }
    }

    public class RibbonPageGroupCollection : ObservableCollection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
            {
                Add(group);
            }
        }
    }

    // Each added item gets its own control in the group; beginGroup puts a separator before it.
    public class RibbonPageGroupItemLinkCollection
    {
        private readonly FlowLayoutPanel panel;

        internal RibbonPageGroupItemLinkCollection(FlowLayoutPanel panel)
        {
            this.panel = panel;
        }

        /// <summary>
        /// Here Add returns nothing and only adds a control for the item; DevExpress's
        /// ItemLinks.Add returns the BarItemLink it creates.
        /// </summary>
        public void Add(BarItem item)
        {
            Add(item, false);
        }

        public void Add(BarItem item, bool beginGroup)
        {
            if (beginGroup)
            {
                panel.Controls.Add(new Label
                {
                    AutoSize = false,
                    BorderStyle = BorderStyle.Fixed3D,
                    Width = 2,
                    Height = 20,
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                });
            }
            panel.Controls.Add(item.CreateLinkControl());
        }
    }

    // Shown as a tab page holding its groups side by side.
    public class RibbonPage : Component
    {
        internal readonly TabPage View = new TabPage();
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public RibbonPage()
        {
            View.Controls.Add(panel);
            Groups = new RibbonPageGroupCollection();
            Groups.CollectionChanged += (s, e) =>
            {
                panel.Controls.Clear();
                foreach (RibbonPageGroup group in Groups)
                {
                    panel.Controls.Add(group.View);
                }
            };
        }

        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }
    }

    // Shown as a captioned box holding its item links in a row.
    public class RibbonPageGroup : Component
    {
        internal readonly GroupBox View = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
        private bool visible = true;

        public RibbonPageGroup()
        {
            panel.Location = View.DisplayRectangle.Location;
            View.Controls.Add(panel);
            ItemLinks = new RibbonPageGroupItemLinkCollection(panel);
        }

        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View.Visible = value; }
        }
    }

    // A tab control of the ribbon's pages, followed by the pages of merged ribbons.
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly List<RibbonControl> merged = new List<RibbonControl>();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 150;
            Pages = new RibbonPageCollection();
            Pages.CollectionChanged += (s, e) => ShowPages();
            Controls.Add(tabs);
        }

        public List<BarItem> Items { get; } = new List<BarItem>();
        public RibbonPageCollection Pages { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public void MergeRibbon(RibbonControl ribbon)
        {
            if (!merged.Contains(ribbon))
            {
                merged.Add(ribbon);
            }
            ribbon.Visible = false;
            ShowPages();
        }

        private void ShowPages()
        {
            tabs.TabPages.Clear();
            foreach (RibbonPage page in Pages.Concat(merged.SelectMany(r => r.Pages)))
            {
                tabs.TabPages.Add(page.View);
            }
        }

        /// <summary>
        /// Both calls do nothing in this stub; in DevExpress, BeginInit and EndInit bracket
        /// initialization so the ribbon defers its layout until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 27;
        }

        public RibbonControl Ribbon { get; set; }
    }

    // Keeps its ribbon docked first, so a control docked to fill the form stays below it.
    public class RibbonForm : XtraForm
    {
        private RibbonControl ribbon;

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; KeepRibbonOnTop(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            KeepRibbonOnTop();
        }

        private void KeepRibbonOnTop()
        {
            if (ribbon != null && Controls.Contains(ribbon))
            {
                Controls.SetChildIndex(ribbon, Controls.Count - 1);
            }
        }
    }
}
