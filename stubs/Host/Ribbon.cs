// Stand-in for the host platform's ribbon base classes, its own ribbon groups and small UI helpers (domains, fonts, tree tags, progress, dip types).
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Google.Protobuf;
using BELNEZA.WellProperty;
using BELNEZAProjectManage;

namespace UIRibbonPage.UIBase
{
    /// <summary>A ribbon page that builds its groups on construction.</summary>
    public abstract class UIRibbonPageControl : RibbonPage
    {
        protected RibbonControl ribbon;

        protected UIRibbonPageControl(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
            CreatePageControl(ribbon);
        }

        protected abstract void CreatePageControl(RibbonControl ribbon);
        protected abstract void AddEvent();
        protected abstract void RemoveEvent();
        public abstract void UpdateUI(IMessage message, bool isPorperty = true);
    }

    /// <summary>A ribbon group that builds its items on construction.</summary>
    public abstract class UIRibbonGroupControl : RibbonPageGroup
    {
        protected RibbonControl ribbon;
        protected int groupType;

        protected UIRibbonGroupControl(RibbonControl ribbon) : this(ribbon, 0)
        {
        }

        protected UIRibbonGroupControl(RibbonControl ribbon, int groupType)
        {
            this.ribbon = ribbon;
            this.groupType = groupType;
            CreateGroupControl(ribbon);
        }

        protected abstract void CreateGroupControl(RibbonControl ribbon);
        protected virtual void AddEvent() { }
        protected virtual void RemoveEvent() { }
        public virtual void UpdateUI(IMessage message, bool isPorperty = true) { }

        /// <summary>Adds a value item (an edit box) to the group.</summary>
        protected BarEditItem AddValueItem(string caption)
        {
            BarEditItem item = new BarEditItem { Caption = caption, Edit = new RepositoryItemTextEdit() };
            ribbon.Items.Add(item);
            ItemLinks.Add(item);
            return item;
        }

        protected BarCheckItem AddCheckItem(string caption)
        {
            BarCheckItem item = new BarCheckItem { Caption = caption };
            ribbon.Items.Add(item);
            ItemLinks.Add(item);
            return item;
        }
    }
}

namespace UIRibbonPage.WellPageGroup
{
    using UIRibbonPage.UIBase;

    /// <summary>Shows the well template's name, or the well's code.</summary>
    public class PageGroupWellTemplate : UIRibbonGroupControl
    {
        public BarEditItem TemplateItem;
        public PageGroupWellTemplate(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "井模板"; TemplateItem = AddValueItem("模板"); }
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            PropertyTemplate t = message as PropertyTemplate;
            BELNEZA.WellData.SingleWellInfo well = message as BELNEZA.WellData.SingleWellInfo;
            if (t != null) TemplateItem.EditValue = t.Name;
            if (well != null) TemplateItem.EditValue = well.WellCode;
        }
    }

    /// <summary>Shows the head height of the well template (the column scale base).</summary>
    public class PageGroupColumnScale : UIRibbonGroupControl
    {
        public BarEditItem ScaleItem;
        public PageGroupColumnScale(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "道比例"; ScaleItem = AddValueItem("比例"); }
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            PropertyTemplate t = message as PropertyTemplate;
            if (t != null) ScaleItem.EditValue = t.HeadHeight;
        }
    }

    /// <summary>Shows the well head height and style.</summary>
    public class PageGroupWellHead : UIRibbonGroupControl
    {
        public BarEditItem HeightItem;
        public BarEditItem StyleItem;
        public PageGroupWellHead(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "井头"; HeightItem = AddValueItem("井头高度"); StyleItem = AddValueItem("井头样式"); }
        public void UpdateUI(PropertyTemplate prop)
        {
            HeightItem.EditValue = prop.HeadHeight;
            StyleItem.EditValue = prop.HeadStyle.ToString();
        }
    }

    /// <summary>Shows the template's head style as the frame.</summary>
    public class PageGroupWellFrame : UIRibbonGroupControl
    {
        public BarEditItem FrameItem;
        public PageGroupWellFrame(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "边框"; FrameItem = AddValueItem("边框"); }
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            PropertyTemplate t = message as PropertyTemplate;
            if (t != null) FrameItem.EditValue = t.HeadStyle.ToString();
        }
    }

    /// <summary>Shows the template name the fonts belong to.</summary>
    public class PageGroupWellFont : UIRibbonGroupControl
    {
        public BarEditItem FontItem;
        public PageGroupWellFont(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "字体"; FontItem = AddValueItem("字体"); }
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            PropertyTemplate t = message as PropertyTemplate;
            if (t != null) FontItem.EditValue = t.Name;
        }
    }

    public class PageGroupExport : UIRibbonGroupControl
    {
        public BarButtonItem ExportImageItem;
        public BarButtonItem PrintPreviewItem;
        public PageGroupExport(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            Text = "输出";
            ExportImageItem = new BarButtonItem { Caption = "导出图片" };
            PrintPreviewItem = new BarButtonItem { Caption = "打印预览" };
            ribbon.Items.AddRange(new BarItem[] { ExportImageItem, PrintPreviewItem });
            ItemLinks.Add(ExportImageItem);
            ItemLinks.Add(PrintPreviewItem);
        }
    }
}

namespace BELNEZA.BaseWellUI.UIRibbonPage.CommonPage
{
    using global::UIRibbonPage.UIBase;

    public class PageGroupWindowView : UIRibbonGroupControl
    {
        protected BarCheckItem barCheck_adjustHeight;
        protected BarCheckItem barCheck_adjustWindow;
        public PageGroupWindowView(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            Text = "视图";
            barCheck_adjustHeight = AddCheckItem("适应高度");
            barCheck_adjustWindow = AddCheckItem("适应窗口");
        }
        public BarCheckItem AdjustHeightItem { get { return barCheck_adjustHeight; } }
        public BarCheckItem AdjustWindowItem { get { return barCheck_adjustWindow; } }
    }

    public class PageGroupWindowSet : UIRibbonGroupControl
    {
        public BarCheckItem DepthLineItem;
        public PageGroupWindowSet(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "窗口"; DepthLineItem = AddCheckItem("深度线"); }
        public void UpdateUI(bool showDepthLine) { DepthLineItem.Checked = showDepthLine; }
    }

    public class PageGroupColumnStatis : UIRibbonGroupControl
    {
        public PageGroupColumnStatis(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "统计"; }
    }

    /// <summary>Lists the project's layer folders.</summary>
    public class PageGroupLayerSet : UIRibbonGroupControl
    {
        public RepositoryItemComboBox LayerCombo = new RepositoryItemComboBox();
        public BarEditItem LayerItem;
        public PageGroupLayerSet(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon) { Text = "层设置"; LayerItem = AddValueItem("层"); }
        public void SetLayerInfo(BELNEZAProject project)
        {
            LayerCombo.Items.Clear();
            LayerCombo.Items.AddRange(BELNEZA.ModuleInterface.PropertyManager.PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath()).GetAllLayerFolderName());
            LayerItem.Edit = LayerCombo;
        }
    }
}

namespace BELNEZA.BaseWellUI.UIRibbonPage.IPASPage
{
    using global::UIRibbonPage.UIBase;

    public class PageGroupAnnotation : UIRibbonGroupControl
    {
        public BarButtonItem PremsItem;
        public BarButtonItem LogMapItem;
        public PageGroupAnnotation(RibbonControl ribbon) : base(ribbon) { }
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            Text = "注释";
            PremsItem = new BarButtonItem { Caption = "剖面注释" };
            LogMapItem = new BarButtonItem { Caption = "测井图注释" };
            ribbon.Items.AddRange(new BarItem[] { PremsItem, LogMapItem });
            ItemLinks.Add(PremsItem);
            ItemLinks.Add(LogMapItem);
        }
        public void setPREMSProfileProjectShowItems(bool show) { PremsItem.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never; }
        public void setLogMapProjectShowItems(bool show) { LogMapItem.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never; }
    }
}

namespace BELNEZA.BaseWellUI.UIDefine
{
    /// <summary>The depth domains in index order (0 MD, 1 TVD, 2 TVDSS, 3 TWT, 4 OWT) and the vertical scales.</summary>
    public static class DomainUI
    {
        public static List<string> DomainList
        {
            get { return new List<string> { "MD", "TVD", "TVDSS", "TWT", "OWT" }; }
        }

        public static List<string> VerticalScaleList
        {
            get { return new List<string> { "自适应", "1:100", "1:200", "1:500", "1:1000", "1:2000", "1:5000", "1:10000" }; }
        }

        public static string GetDomainText(int domain)
        {
            return domain >= 0 && domain < DomainList.Count ? DomainList[domain] : "";
        }
    }
}

namespace BELNEZA.BaseWellUI.UIDefine.DataModel
{
    public static class DepthTypeAssist
    {
        public static string GetDepthTypeText(int depthType)
        {
            return BELNEZA.BaseWellUI.UIDefine.DomainUI.GetDomainText(depthType);
        }
    }
}

namespace BELNEZA.Controls.Cotrol
{
    /// <summary>A font-size combo listing the Chinese type sizes.</summary>
    public class FontHeightCombox : ComboBoxEdit
    {
        public FontHeightCombox()
        {
            Properties.Items.AddRange(BELNEZA.Utility.FontConvert.FontTransformer.SizeNames);
        }
    }
}

namespace BELNEZA.Controls.Tree.NodeTag
{
    public class NodeTagData
    {
        public string TagGuid;
    }
}

namespace BELNEZA.DataInterface
{
    public enum LayerType { SURFACE, LAYER, LAYER_ARC }
}

namespace BELNEZA.ModuleInterface.UI.FrameEnvironment
{
    public static class UIFrame
    {
        public static void StartProgress(string title, string text)
        {
            Console.WriteLine("progress: " + title + " " + text);
        }

        public static void EndProgress(string text)
        {
            Console.WriteLine("progress: done " + text);
        }
    }
}

namespace BELNEZA.Config.SysConfig
{
    public class DipTypeItem
    {
        public string DipType;
        public Color TypeColor;
        public double LineWidth;
    }

    /// <summary>The dip types the image explanations use.</summary>
    public class DipTypeConfig
    {
        public static readonly DipTypeConfig Instance = new DipTypeConfig();

        public readonly List<DipTypeItem> Items = new List<DipTypeItem>
        {
            new DipTypeItem { DipType = "层理", TypeColor = Color.Green, LineWidth = 1 },
            new DipTypeItem { DipType = "裂缝", TypeColor = Color.Red, LineWidth = 1.5 },
            new DipTypeItem { DipType = "断层", TypeColor = Color.Blue, LineWidth = 2 },
        };

        public List<DipTypeItem> GetAllDipTypeItems()
        {
            return Items;
        }
    }
}
