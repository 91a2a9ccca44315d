/*
 * Declares, without implementation, the project-side services a well section relies on. These
 * include the project object and its path, and property lookups by type, guid, name or table name.
 * They also include template and color-bar data, well-top record creation, editing, calculation
 * and deletion, and print-preview file handling. MakeInitWellTop and MakeUpdateWellTopProp build
 * the objects that WellSectionEventInterface.InitCreateWellTop and UpdateWellTopProp accept, and
 * ConvertTemplateData mirrors ApplySectionTemplate's parameters.
 */
using System.Collections.Generic;
using BELNEZAProjectManage;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Template;
using BELNEZA.WellData;
using BELNEZA.BaseWellUI.WellTops;
using BELNEZA.WellTopWrapper;
using BELNEZA.WellTemplate;
using BELNEZA.Rendering;
using BELNEZA.DataInterface.DataModel.Wrapper;

namespace WellSectionUI.Interface
{
    public interface WellSectionProjectInterface
    {
        BELNEZAProject Project();

        string ProjectPath();

        PropertyInfo GetPropertyInfo();

        List<MarkFolderProperty> GetWellMarkProperyList();

        /// <summary>
        /// Looks a property up by both a PropertyType and a guid string; GetMarkFolderProperty,
        /// GetLayerFolderProperty and GetSectionPropertyByGuid are narrower guid-keyed lookups.
        /// </summary>
        DataProperty GetProperty(PropertyType type, string guid);

        TemplateManager TemplateManagerInstance();

        WellTopsBussiness WellTopsBussinessInstance();

        MarkFolderProperty GetMarkFolderProperty(string markfolderGuid);

        string GetSuitName(string folderGuid);

        string getDataResult(ProSubDirType dataResult);

        /// <summary>
        /// isTrigger defaults to false; that default is compiled into each caller, so calls written
        /// as refreshResults() keep passing false until recompiled.
        /// </summary>
        bool refreshResults(bool isTrigger = false);

        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="templateName"></param>
        /// <param name="wellCode"></param>
        /// <returns></returns>
        WellTemplateInfo GetWellTemplateData(string templateName, string wellCode);

        WellTemplateInfo ConvertTemplateData(string templateName,
                                     System.Collections.Generic.List<string> wellCodeList,
                                     bool hasHeadView = true,
                                     bool isRefresh = true,
                                     BELNEZA.Template.UpdateTemplateData updateTemplate = null);

        /// <summary>
        /// tml is an out parameter, so the implementation must assign it before returning normally,
        /// even when the bool result signals failure.
        /// </summary>
        bool NewTemplate(out string tml);

        ColorBarData GetColorBarData(string colorTagName);

        /// <summary>
        /// AddWellTop, UpdateWellTop and DeleteWellTopData all take a RecordOfWellTop; only adding
        /// yields a MarkData, while the other two report a bool.
        /// </summary>
        MarkData AddWellTop(RecordOfWellTop record);

        bool UpdateWellTop(RecordOfWellTop record);

        /// <summary>
        /// 修改某个层位
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        bool EditWellTopUpdate(EditWellTopInfo record);

        /// <summary>
        /// 通过层位名获取层位数据
        /// </summary>
        /// <param name="record"></param>
        /// <param name="topInfo"></param>
        /// <returns></returns>
        bool GetWelTopInfoByName(BELNEZA.WellTopWrapper.EditWellTopInfo record, ref string[] topInfo);

        /// <summary>
        /// 计算想相应的层位编辑数据
        /// </summary>
        /// <param name="record"></param>
        /// <param name="topInfo"></param>
        /// <returns></returns>
        bool CalcWellTopInfoByDepth(BELNEZA.WellTopWrapper.EditWellTopInfo record, int depthType, double dipAngle, double dipAzim, ref string[] topInfo);

        AddSuitInfo GetAddSuitInfo(string tableName);

        void SaveWellMark(string wellCode, string tableName);

        /// <summary>
        /// 构建InitWellTop
        /// </summary>
        /// <param name="markGuid">层位guid</param>
        /// <param name="topName">层位名称</param>
        /// <param name="did">数据id</param>
        /// <param name="toptype">层位类型</param>
        /// <returns></returns>
        InitWellTop MakeInitWellTop(string markGuid, string topName, string did, uint toptype);

        UpdatePropertyWellTopInfo MakeUpdateWellTopProp(DataProperty dataProp);

        /// <summary>
        /// 计算层位数据
        /// </summary>
        /// <param name="wellCode"></param>
        void CalcWellMarkData(string wellCode, System.Collections.Generic.List<BELNEZA.DataInterface.DataModel.IPoint> markPointList);

        /// <summary>
        /// Table-name counterpart of GetMarkFolderProperty, which takes a mark folder guid instead.
        /// </summary>
        MarkFolderProperty GetMarkFolderPropByTableName(string tableName);

        List<string> GetLayerTableList();

        /// <summary>
        /// 获取每种层位的item节点
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetAllMarkItemDict();

        bool DeleteWellTopData(RecordOfWellTop record);

        List<string> GetTemplateList();

        /// <summary>
        /// 存储所有井剖面属性
        /// </summary>
        void SaveContrastSection();

        WellProperty GetWellPropertyByWellCode(string wellCode);

        /// <summary>
        /// Section properties can be fetched by guid or by name; both return
        /// ContrastSectionProperty.
        /// </summary>
        ContrastSectionProperty GetSectionPropertyByGuid(string guid);

        ContrastSectionProperty GetSectionPropertyByName(string name);

        /// <summary>
        /// 获取打印预览图的路径
        /// </summary>
        /// <returns></returns>
        string PrintPreviewImagePath();

        void ClearPrintPreviewTempFile();

        string GetSeismicPath(string guid);

        /// <summary>
        /// Overload of GetColorBarData chosen by argument type: a string color tag name selects the
        /// earlier overload, and a SesmicProperty selects this one.
        /// </summary>
        ColorBarData GetColorBarData(BELNEZA.ModuleInterface.PropertyManager.Property.SesmicProperty sesmicProperty);

        List<SectionWell> ConvertSecWellList(BELNEZA.Profile.X_SectionWellList x_secWellList);


        /// <summary>
        /// IsInvokeDBModify and SetInvokeDBModify form a bool getter and setter pair; nothing here
        /// fixes when the value is set or cleared.
        /// </summary>
        bool IsInvokeDBModify();

        void SetInvokeDBModify(bool bInvoke);

        /// <summary>
        /// Takes a string-to-string dictionary named guids; the signature does not fix the roles of
        /// its keys and values.
        /// </summary>
        void UpdateAttributes(Dictionary<string, string> guids);

        /// <summary>
        /// 获取每种层位的item节点
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetAllSmallLayerItemDict();

        LayerFolderProperty GetLayerFolderProperty(string layerfolderGuid);
    }
}
