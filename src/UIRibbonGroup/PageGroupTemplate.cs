/*
 * Builds a ribbon group with a read-only template combo box and two buttons, and passes user
 * actions to the host through four events. Picking a template raises ChangingTemplateEvent, the
 * settings button sends the shown name to EditTemplateEvent, and the new button asks
 * NewTemplateEvent for a name and appends it to the list. Each time the combo's editor is about to
 * open, its list is refilled from GetTemplatesEvent. Most value changes made from code detach the
 * handlers with RemoveEvent, set EditValue and reattach with AddEvent, so they do not come back to
 * the host. ChangeTemplate then raises the event itself, and ModyfiTemplateName lets it through
 * when noupdateView is false.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Google.Protobuf;
using UIRibbonPage.UIBase;
using System.Collections.Generic;

namespace WellSectionUI.UIRibbonGroup
{
    /// <summary>
    /// 页面组：模板设置
    /// </summary>
    public class PageGroupTemplate : UIRibbonGroupControl
    {
        /// <summary>
        /// The handler receives the name shown in the combo when the settings button is clicked.
        /// </summary>
        public delegate void EditTemplateDelegate(string templateName);

        /// <summary>
        /// The handler receives the newly selected template name, whether the user picked it or
        /// ChangeTemplate pushed it.
        /// </summary>
        public delegate void ChangingTemplateDelegate(string templateName);

        /// <summary>
        /// Supplies the full list of template names that refills the combo each time its editor
        /// opens.
        /// </summary>
        public delegate List<string> GetTemplatesDelegare();

        /// <summary>
        /// Returning false cancels; on true, tml carries the new template's name, which is appended
        /// to the combo list.
        /// </summary>
        public delegate bool NewTemplateDelegate(out string tml);
        /// <summary>
        /// 编辑模板
        /// </summary>
        public event EditTemplateDelegate EditTemplateEvent;

        /// <summary>
        /// 切换模板
        /// </summary>
        public event ChangingTemplateDelegate ChangingTemplateEvent;

        /// <summary>
        /// 获取所有模板
        /// </summary>
        public event GetTemplatesDelegare GetTemplatesEvent;

        /// <summary>
        /// 新建模板
        /// </summary>
        public event NewTemplateDelegate NewTemplateEvent;

        /// <summary>
        /// EditValue of this item holds the current template name and is read with ToString by
        /// several methods.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem templateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryTemplateEdit;
        private DevExpress.XtraBars.BarButtonItem templateSet;
        private DevExpress.XtraBars.BarButtonItem newtemplate;

        public PageGroupTemplate(RibbonControl ribbon)
            : base(ribbon)
        {

        }

        /// <summary>
        /// Creates the three items, registers them with the ribbon and links them into this group
        /// before configuring them. Handlers are attached only at the end, so setting the initial
        /// empty EditValue does not raise ChangingTemplateEvent.
        /// </summary>
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            this.Text = "模板";
            this.ShowCaptionButton = false;
            //
            // templateEdit
            //
            this.templateEdit = new DevExpress.XtraBars.BarEditItem();
            //
            // repositoryTemplateEdit
            //
            this.repositoryTemplateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            //
            // templateSet
            //
            this.templateSet = new DevExpress.XtraBars.BarButtonItem();

            //
            // newtemplate
            //
            this.newtemplate = new DevExpress.XtraBars.BarButtonItem();
            //
            // ribbon
            //
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.templateEdit, this.templateSet, this.newtemplate });

            //页面组的功能按钮
            this.ItemLinks.Add(this.templateEdit);
            this.ItemLinks.Add(this.templateSet);
            this.ItemLinks.Add(this.newtemplate);
            //
            // templateSet
            //
            this.templateSet.Caption = "模板设置";
            this.templateSet.Name = "templateSet";
            this.templateSet.LargeWidth = 40;
            this.templateSet.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.templateSet.ImageOptions.Image = global::WellSectionUI.Properties.Resources._00_公共_模板_模板设置;
            //
            // newtemplate
            //
            this.newtemplate.Caption = "新建模板";
            this.newtemplate.Name = "newtemplate";
            this.newtemplate.ImageOptions.Image = global::WellSectionUI.Properties.Resources._00_公共_模板_新建模板;
            this.newtemplate.LargeWidth = 40;
            this.newtemplate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            //
            // templateEdit
            //
            this.templateEdit.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.templateEdit_ShowingEditor);
            this.templateEdit.Edit = this.repositoryTemplateEdit;
            this.templateEdit.Name = "templateEdit";
            this.templateEdit.Width = 150;
            // Starting from an empty string keeps the ToString calls on EditValue away from null,
            // and makes the first list refresh select the default template.
            this.templateEdit.EditValue = string.Empty;

            //
            // repositoryTemplateEdit
            //
            this.repositoryTemplateEdit.AutoHeight = false;
            this.repositoryTemplateEdit.Name = "repositoryTemplateEdit";
            // The user can only pick names from the list and cannot type one.
            this.repositoryTemplateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            AddEvent();
        }

        /// <summary>
        /// Refreshes the list with handlers detached, so the fallback to the default name in
        /// InitWellTemplateCombox does not raise ChangingTemplateEvent.
        /// </summary>
        private void templateEdit_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            RemoveEvent();
            InitWellTemplateCombox();
            AddEvent();
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        protected override void AddEvent()
        {
            this.templateEdit.EditValueChanged += TemplateEdit_EditValueChanged;//元素编辑查询下拉框值变化
            templateSet.ItemClick += TemplateSet_ItemClick;//打开模板设置界面
            newtemplate.ItemClick += Newtemplate_ItemClick;//新建模板事件
        }

        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
        }

        /// <summary>
        /// 初始化模板下拉框
        /// </summary>
        public void InitWellTemplateCombox()
        {
            // GetTemplatesEvent is invoked without a null check, so a handler has to be attached
            // before the editor first opens.
            List<string> names = GetTemplatesEvent();

            this.repositoryTemplateEdit.Items.Clear();
            this.repositoryTemplateEdit.Items.AddRange(names);

            string seletectName = this.templateEdit.EditValue.ToString();

            // Uses the default template name when nothing is selected or the selected name is not
            // in the refreshed list. For example, with the list ["A","B"], a shown "C" becomes the
            // default while a shown "A" is kept.
            if (string.IsNullOrEmpty(seletectName))
            {
                this.templateEdit.EditValue = "地层对比（默认）";
            }
            else
            {
                if (!this.repositoryTemplateEdit.Items.Contains(seletectName))
                {
                    this.templateEdit.EditValue = "地层对比（默认）";
                }
            }
        }

        /// <summary>
        /// 更改模板名字
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool UpdateTemplateName(string oldName, string newName)
        {
            // Only the name currently shown is renamed, silently. Showing "A",
            // UpdateTemplateName("A","B") shows "B" and returns true, while
            // UpdateTemplateName("C","D") changes nothing and returns false. The combo's item list
            // is not touched.
            if (this.templateEdit.EditValue.ToString() == oldName)
            {
                RemoveEvent();
                this.templateEdit.EditValue = newName;
                AddEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改使用模板名字
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="noupdateView"></param>
        public void ModyfiTemplateName(string newName, bool noupdateView)
        {
            // With noupdateView true the name is shown without notifying the host. With false the
            // EditValueChanged handler stays attached, so a changed value raises
            // ChangingTemplateEvent with newName.
            if (noupdateView)
            {
                RemoveEvent();
            }

            this.templateEdit.EditValue = newName;
            if (noupdateView)
            {
                AddEvent();
            }
        }

        /// <summary>
        /// 当前模板选择下拉框切换
        /// </summary>
        /// <param name="temName"></param>
        public void ChangeTemplate(string temName)
        {
            // Handlers are detached while the value is shown, so ChangingTemplateEvent is raised
            // once, here.
            RemoveEvent();
            this.templateEdit.EditValue = temName;
            AddEvent();
            ChangingTemplateEvent(temName);
        }

        /// <summary>
        /// 切换模板
        /// </summary>
        /// <param name="name">模板名</param>
        public void SetTemplate(string name)
        {
            // Unlike ChangeTemplate, this only shows the name and never raises
            // ChangingTemplateEvent.
            RemoveEvent();
            this.templateEdit.EditValue = name;
            AddEvent();
        }

        /// <summary>
        /// 新建模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Newtemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a subscriber the new button does nothing.
            if (NewTemplateEvent == null)
            {
                return;
            }
            string tml = "";
            // A false return means no template was created, and the list stays unchanged.
            if (!NewTemplateEvent(out tml))
            {
                return;
            }
            RemoveEvent();
            // The new name is added to the list but not selected, so EditValue keeps its current
            // template.
            this.repositoryTemplateEdit.Items.Add(tml);
            AddEvent();
        }

        private void TemplateSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the shown name, which is the empty initial value if nothing has set or picked
            // a template yet.
            string name = this.templateEdit.EditValue.ToString();
            EditTemplateEvent(name);
        }

        private void TemplateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Within this class it is reached only while handlers are attached: when the user
            // picks a template, or from ModyfiTemplateName with noupdateView false.
            string name = this.templateEdit.EditValue.ToString();
            ChangingTemplateEvent(name);
        }

        /// <summary>
        /// Detaches the three handlers AddEvent attaches; in C# removing a handler that is not
        /// attached does nothing. After construction, every AddEvent in this class follows a
        /// RemoveEvent, which keeps each handler subscribed once.
        /// </summary>
        protected override void RemoveEvent()
        {
            this.templateEdit.EditValueChanged -= TemplateEdit_EditValueChanged;//元素编辑查询下拉框值变化
            templateSet.ItemClick -= TemplateSet_ItemClick;//打开模板设置界面
            newtemplate.ItemClick -= Newtemplate_ItemClick;//新建模板事件
        }
    }
}
