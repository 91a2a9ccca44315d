/*
 * Hosts the well section module in one window. The constructor wraps the given project in a
 * WellSectionProject and restores the form state (FormInfo) saved beside the project, or starts a
 * fresh one. It then picks the contrast section and builds the head and section Skia views, the
 * tree invoker and a ribbon with two pages. Next it fills the check-box tree, connects ribbon
 * group events and invoker callbacks to the view, the project and the dialogs, and registers
 * itself with EventHelper; only then does it open the section. _formInfo is the shared state: tree
 * checks, template changes and the section setting dialog all update it, and it is written back
 * when the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BELNEZA;
using BELNEZA.BaseProfileUI.UIRibbonPage;
using BELNEZA.Controls.Tree.NodeTag;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.TreeNodeType;
using BELNEZAProjectManage;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using ModuleInteropData;
using WellSectionUI.BussinessWrapper;
using WellSectionUI.Control;
using WellSectionUI.Dialog;
using WellSectionUI.PanelWrapper;
using WellSectionUI.PrintviewForm;
using WellSectionUI.ProtoAdapter;
using WellSectionUI.Section;
using WellSectionUI.UIRibbonPage;

namespace SectionHost
{
    /// <summary>The host's part: one window with the ribbon, the data tree and the section views, wired to the module.</summary>
    public class MainForm : Form, IListener
    {
        private readonly BELNEZAProject _project;
        private readonly WellSectionProject _sectionProject;
        private readonly WellSectionSkiaControl _view;
        private readonly WellSectionHeadSkiaControl _head;
        private readonly WellSectionTreeInvoker _invoker;
        private readonly RibbonPageArcSection _page;
        private readonly RibbonPageIPASProfileWell _wellPage;
        /// <summary>
        /// Each node's Tag holds the DataProperty it shows; the AfterCheck and AfterSelect handlers
        /// and Invoke cast it back.
        /// </summary>
        private readonly TreeView _tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Left, Width = 200 };
        private readonly string _formPath;
        /// <summary>
        /// Not readonly because AfterCheck passes it by ref to the invoker's CheckTreeNode, which a
        /// readonly field would not allow outside the constructor; the invoker can therefore swap
        /// the instance, and every later read goes through this field.
        /// </summary>
        private FormInfo _formInfo;
        /// <summary>
        /// Kept between openings of the section setting dialog: the alignment control starts from
        /// it, and it is replaced by the control's SaveData only when the dialog is accepted.
        /// </summary>
        private SectionAlignmentData _alignment = new SectionAlignmentData();

        public MainForm(BELNEZAProject project)
        {
            Text = "SectionHost";
            Width = 1200;
            Height = 800;
            _project = project;
            _sectionProject = new WellSectionProject(project);
            // The file name is appended directly to the project path with no separator added; the
            // same path is used for loading here and for saving on close.
            _formPath = project.getProjectPath() + "SectionForm.info";
            _formInfo = File.Exists(_formPath) ? FormInfo.LoadData(_formPath, _sectionProject) : new FormInfo();
            _formInfo.SetProjectInterface(_sectionProject);
            // Forced on at each start, whatever was saved; ApplyTemplate passes this flag to the
            // view.
            _formInfo.HasWellHeadView = true;
            // A section already held by the form state wins; otherwise the first contrast section
            // in the project's property list is used, such as "section-1" from the sample project.
            ContrastSectionProperty section = _formInfo.WellSectionProperty ?? _sectionProject.GetPropertyInfo().GetPropertyList<ContrastSectionProperty>(PropertyType.ContrastSectionProp)[0];
            _formInfo.SectionGuid = section.Guid;
            _formInfo.SetContrastSectionProperty(section);

            // Each view gets its own Panel2D, wrapped in an InteropInterface2D for its control.
            Panel2D headPanel = new Panel2D(), viewPanel = new Panel2D();
            _head = new WellSectionHeadSkiaControl(new InteropInterface2D(headPanel), headPanel) { Dock = DockStyle.Top, Height = 80 };
            _view = new WellSectionSkiaControl(new InteropInterface2D(viewPanel), viewPanel) { Dock = DockStyle.Fill };
            _view.BindProjectInterface(_sectionProject);
            _invoker = new WellSectionTreeInvoker(_sectionProject, _view, ProSubDirType.SubDirTypeCno);

            RibbonControl ribbon = new RibbonControl();
            _page = new RibbonPageArcSection(ribbon);
            _wellPage = new RibbonPageIPASProfileWell(ribbon);
            ribbon.Pages.AddRange(new RibbonPage[] { _page, _wellPage });

            // Add order sets the docking: WinForms docks the control added last first, so the
            // ribbon takes the top, the tree the left edge beneath it, the head an 80-pixel strip
            // at the top of what is left, and the section view fills the rest.
            Controls.Add(_view);
            Controls.Add(_head);
            Controls.Add(_tree);
            Controls.Add(ribbon);
            // Runs before FillTree, which sets the initial check boxes from the form state's bind
            // tag list.
            _formInfo.UpdateCheckTags();
            FillTree();
            WireRibbon();
            WireInvoker();
            // From here Invoke answers events 42 and 27, the ids GetEventIDs reports.
            EventHelper.Instance.AddListener(this);
            // Writes to the same path loading used, so the next start restores this state.
            FormClosed += (s, e) => _formInfo.SaveData(_formPath);

            // Opened last, so the ribbon and invoker handlers are attached before the view opens
            // and the ribbon is first filled.
            OpenSection();
        }

        /// <summary>
        /// Opens the section and the well head view from one message built with default global
        /// info, window and cross-section settings, then gives the view the head control's view
        /// handle before the template is applied and the ribbon is filled from the view's global
        /// info and the project's layers.
        /// </summary>
        private void OpenSection()
        {
            OpenSectionWndMessage open = new OpenSectionWndMessage
            {
                SectionGuid = _formInfo.SectionGuid,
                GlobalInfo = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo(),
                WndSetting = SecWndSettingAdapter.NewSectionWndSetting(),
                XSectionSetting = XSectionSettingAdapter.NewXSectionSetting()
            };
            _view.OpenContrastSection(open);
            _view.OpenWellHeadView(open);
            _view.SetViewHandle(_head.GetViewHandle());
            ApplyTemplate(_formInfo.SectionTemplate);
            _page.TemplateGroup.SetTemplate(_formInfo.SectionTemplate);
            _page.UpdateUI(_view.GetProfileGlobalInfo());
            _page.UpdateLayerInfo(_project);
        }

        /// <summary>
        /// Shows only the wells the form state lists for the given template; called on start, on
        /// template change, on invoker sync, on attribute refresh and after the section setting
        /// dialog.
        /// </summary>
        private void ApplyTemplate(string template)
        {
            _view.ApplySectionTemplate(template, _formInfo.GetShowWellCodeList(template), _formInfo.HasWellHeadView);
        }

        private void WireRibbon()
        {
            var template = _page.TemplateGroup;
            template.GetTemplatesEvent += _sectionProject.GetTemplateList;
            template.NewTemplateEvent += _sectionProject.NewTemplate;
            // The new name is recorded in the form state first, then applied to the view.
            template.ChangingTemplateEvent += name => { _formInfo.ChangeWellSectionTemplate(name); ApplyTemplate(name); };
            template.EditTemplateEvent += name => Console.WriteLine("host: template editor for " + name);

            var vertical = _page.VerticalScaleGroup;
            vertical.ChangeDominTypeEvent += _view.ChangeMapDominType;
            vertical.ChangeWellsScaleEvent += _view.ChangeMapYScale;
            vertical.SyncScalingEvent += _view.SetSyncScaling;
            vertical.SyncScrollingEvent += _view.SetSyncScrolling;
            // Reapplies the view's current window setting, or a fresh default one when the view
            // returns null.
            vertical.keepFlattenEvent += () => _view.ApplySectionWndSetting(_view.GetSectionWndSetting() ?? SecWndSettingAdapter.NewSectionWndSetting());
            // Assigned rather than added, so it replaces any handler the group already holds; the
            // same holds for AlignModeItemEvent below.
            vertical.LayerAlignItemEvent = () => Console.WriteLine("host: flatten dialog");

            var horizontal = _page.HorzScaleGroup;
            horizontal.ModifyGlobalInfoEvent += _view.ModifyGlobalInfo;
            // Opens the same section setting dialog as the contrast group's cross-section setting
            // button.
            horizontal.AlignModeItemEvent = ShowSectionSetting;

            var contrast = _page.ContrastGroup;
            contrast.XSectionSettingClickEvent += ShowSectionSetting;
            contrast.SectionWndSettingClickEvent += () => Console.WriteLine("host: window setting dialog");
            contrast.ShowAddSmallLayerNodeEvent += ShowSmallLayerDialog;
            contrast.AutoConnectCurSmallLayerEvent += () => Console.WriteLine("host: auto connect small layer");
            contrast.DisAutoConnectCurSmallLayerEvent += () => Console.WriteLine("host: disconnect small layer");
            contrast.ImportSmallLayerConnectStateEvent += () => Console.WriteLine("host: import connections");
            contrast.ExportSmallLayerConnectStateEvent += () => Console.WriteLine("host: export connections");
            contrast.ShowContrastToolBarEvent += show => Console.WriteLine("host: contrast tool bar " + show);

            var stratum = _page.StratumlayerGroup;
            stratum.GetLayerTableListEvent += _sectionProject.GetLayerTableList;
            stratum.CreateStratumEvent += _view.CreateStratum;
            stratum.GetProfileGlobalInfoEvent += _view.GetProfileGlobalInfo;
            stratum.GetLocLineColNamesEvent += _view.GetLocationLineColumnNames;
            stratum.ModifyConnectModeEvent += _view.ModifyConnectLineMode;

            _page.WindowSetGroup.DepthLineItem.CheckedChanged += (s, e) => _view.SetDepthLineVisible(_page.WindowSetGroup.DepthLineItem.Checked);
            _page.ExportGroup.PrintPreviewItem.ItemClick += (s, e) => ShowPrintPreview();
            // Writes to the same image path the print preview export uses, but without the
            // preview's prepare and revert steps.
            _page.ExportGroup.ExportImageItem.ItemClick += (s, e) => _view.ExportFile(_sectionProject.PrintPreviewImagePath());
        }

        private void WireInvoker()
        {
            // These callbacks let the invoker, which only gets the view and the project, update
            // the ribbon and reapply the template.
            _invoker.RefreshTemplateName += () => _page.TemplateGroup.SetTemplate(_formInfo.SectionTemplate);
            // The passed property is ignored; the current template is simply reapplied.
            _invoker.SyncContrastSection += prop => ApplyTemplate(_formInfo.SectionTemplate);
            _invoker.DeleteContrastSectionEvent += (guid, dir) => Console.WriteLine("host: delete section " + guid);
            _invoker.CheckRtCurveEvent += (check, prop) => Console.WriteLine("host: real-time curve " + check);
            _invoker.BindRtWellTrackEvent += (check, code) => Console.WriteLine("host: real-time track " + code + " " + check);
            // The view gets the form state's attribute list before the named template is applied.
            _invoker.RefreshAttributeEvent += name =>
            {
                _view.SetAttributeList(_formInfo.AttributeList);
                ApplyTemplate(name);
            };
        }

        /// <summary>
        /// Adds one root node per tree item, in the order TreeItems returns them, labeled with the
        /// type name minus "Property", e.g. a WellProperty shown as 井1 becomes "Well: 井1".
        /// </summary>
        private void FillTree()
        {
            foreach (DataProperty prop in SampleProject.TreeItems(_project))
            {
                TreeNode node = _tree.Nodes.Add(prop.GetType().Name.Replace("Property", "") + ": " + prop.ShowName);
                node.Tag = prop;
                // Check states are set before the AfterCheck handler is attached below, so filling
                // the tree raises no check handling.
                node.Checked = _formInfo.BindTagList.CheckTagDataGuidList.Contains(prop.Guid);
            }
            _tree.AfterCheck += (s, e) =>
            {
                DataProperty prop = (DataProperty)e.Node.Tag;
                CheckTreeNodeArgs args = new CheckTreeNodeArgs(NodeType(prop), e.Node.Checked, prop);
                // The check is first broadcast through EventHelper, then handed to the invoker
                // together with the form state by ref.
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, args);
                _invoker.CheckTreeNode(args, ref _formInfo);
            };
            // Non-well nodes give null from the as cast, which ShowWellTools ignores.
            _tree.AfterSelect += (s, e) => ShowWellTools(e.Node.Tag as WellProperty);
        }

        /// <summary>Fills the well tool page for the selected well: its template's properties, then its data in the view.</summary>
        private void ShowWellTools(WellProperty well)
        {
            if (well == null)
            {
                return;
            }
            _wellPage.IsBatch = false;
            // First pass: the well's template settings, looked up by the current section template
            // and the well code; second pass: the view's own data for that well.
            _wellPage.UpdateUI(new BELNEZA.WellProperty.PropertyWell { TempalteInfo = _sectionProject.GetWellTemplateData(_formInfo.SectionTemplate, well.WellCode).Wellproperty }, true);
            _wellPage.UpdateUI(_view.GetWellInfo(well.WellCode), false);
        }

        /// <summary>
        /// Surfaces, which the tree also lists, and any other type fall through to 0.
        /// </summary>
        private static int NodeType(DataProperty prop)
        {
            if (prop is ContrastSectionProperty) return TreeNodeTypeData.NodeTypeCSectionItem;
            if (prop is WellProperty) return TreeNodeTypeData.NodeWellSectionItem;
            if (prop is MarkItemProperty) return TreeNodeTypeData.NodeMarkLayerItem;
            if (prop is LayerFolderProperty) return TreeNodeTypeData.NodeLayerItem;
            if (prop is SesmicProperty) return TreeNodeTypeData.NodeSeismicDataItem;
            return 0;
        }

        /// <summary>
        /// Builds a modal dialog with the well list docked left, the alignment editor filling the
        /// rest and an OK button docked at the bottom (added last, so docked first). On OK the
        /// alignment becomes a cross-section setting whose wells come from the well control, and
        /// the section's well setting is stored back in the form state. The view then gets the
        /// setting and the current template again, so its shown wells follow.
        /// </summary>
        private void ShowSectionSetting()
        {
            ContrastSectionProperty section = _formInfo.WellSectionProperty;
            SectionWellControl wells = new SectionWellControl(_sectionProject.GetTemplateList(), section.WellSetting) { Dock = DockStyle.Left };
            SectionAlignmentControl align = new SectionAlignmentControl(_project, _alignment) { Dock = DockStyle.Fill };
            using (Form dialog = new Form { Text = "剖面设置", Width = 1200, Height = 520 })
            {
                Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(align);
                dialog.Controls.Add(wells);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _alignment = align.SaveData();
                    X_SectionSetting setting = XSectionSettingAdapter.ConvertXSectionSetting(_alignment);
                    setting.XSecDefinition.XSecWells = XSectionSettingAdapter.ConvertXSectionWellSetting(wells.WellSetting, _project);
                    section.WellSetting = wells.WellSetting;
                    _formInfo.SaveContrastSectionProperty(section);
                    _view.ApplyXSection(setting);
                    ApplyTemplate(_formInfo.SectionTemplate);
                }
            }
            // Runs after the dialog closes on either result, taking the well control out of
            // EventHelper's listeners.
            EventHelper.Instance.RemoveListener(wells);
        }

        /// <summary>
        /// Passes the table name of every layer folder to the manager form; only an accepted choice
        /// becomes the invoker's current suit.
        /// </summary>
        private void ShowSmallLayerDialog()
        {
            BELNEZA.BasePB.StringArray names = new BELNEZA.BasePB.StringArray();
            foreach (LayerFolderProperty folder in _sectionProject.GetPropertyInfo().GetPropertyList<LayerFolderProperty>(PropertyType.LayerFolder))
            {
                names.Values.Add(folder.TableName);
            }
            using (SmallLayerConnectManagerForm form = new SmallLayerConnectManagerForm(_project, names))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _invoker.SetCurSuit(form.CurSmallLayerName);
                }
            }
        }

        /// <summary>
        /// Opens a modeless preview whose callbacks all read the live view size.
        /// </summary>
        private void ShowPrintPreview()
        {
            int domain = _view.GetProfileGlobalInfo().Domain;
            WellSectionPrintForm form = new WellSectionPrintForm(_view.Width, _view.Height, domain);
            form.GetImageByRangeEvent += (float top, float bottom, ref int width, ref int height) =>
            {
                _view.PrintViewWellSection(top, bottom);
                width = _view.Width;
                height = _view.Height;
            };
            form.GetDepthRangeViewSizeEvent += (float top, float bottom, ref int width, ref int height) =>
            {
                width = _view.Width;
                // Height is the depth span itself, e.g. top 1200 and bottom 1500 give 300.
                height = (int)Math.Abs(bottom - top);
            };
            form.GetCurrentViewSizeEvent += (ref int width, ref int height, ref int bar) =>
            {
                // bar is left as the caller passed it.
                width = _view.Width;
                height = _view.Height;
            };
            form.RevertViewEvent = _view.PrintViewRestore;
            form.ExportImageEvent += f =>
            {
                // The export runs between the preview form's prepare and revert calls, so the view
                // is put back afterwards.
                f.PrepareViewForOutput();
                _view.ExportFile(_sectionProject.PrintPreviewImagePath());
                f.revertViewAfterOutput();
            };
            form.ExportPDFEvent += (f, margins) =>
            {
                f.PrepareViewForOutput();
                // The PDF always goes to section.pdf in the project folder, sized from the
                // preview's page width and height.
                _view.ExportPDF(_project.getProjectPath() + "section.pdf", (float)margins.pageWidth, (float)margins.pageHeight);
                f.revertViewAfterOutput();
            };
            form.Show(this);
        }

        public int[] GetEventIDs()
        {
            // Invoke tells these two apart only by whether the key is 42.
            return new[] { 42, 27 };
        }

        /// <summary>Answers the setting controls' requests for the tree's current surface or layer node.</summary>
        public object Invoke(int key, object eArgs = null)
        {
            // Any key other than 42 asks for a marker item; with no selection, or a node of
            // another type, the answer is null, and otherwise a bare TreeListNode carrying only
            // the property's guid in its tag.
            TreeNode selected = _tree.SelectedNode;
            DataProperty prop = selected == null ? null : selected.Tag as DataProperty;
            bool wanted = key == 42 ? prop is SurfaceProperty : prop is MarkItemProperty;
            return wanted ? new TreeListNode { Tag = new NodeTagData { TagGuid = prop.Guid } } : null;
        }
    }
}
