/*
 * Declares, without implementation, the calls a host can make on a well-section view. These cover
 * reading and applying profile, window and cross-section settings, applying templates, and
 * refreshing well, well-top, trajectory, curve and seismic data. They also cover driving zoom,
 * scrolling, printing and export. Members fall into regions for section events, well-top events
 * and large-layer events, followed by view-level calls. Most well-specific methods key a well by a
 * wellCode string, and some inputs are objects that WellSectionProjectInterface can build.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZA.ModuleInterface;
using BELNEZA.Utility;
using BELNEZA.ModuleInterface.Window;

using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.Ghost;
using WellSectionUI.Section;
using DevExpress.XtraBars;
using BELNEZA.WellData;
using BELNEZA.ColumnProperty;
using WellInteropID;
using BELNEZA.SegyProc;
using BELNEZA.WellProperty;
using BELNEZA.WellTopWrapper;
using BELNEZA.DataInterface.DataModel.Wrapper;
using BELNEZA.WellTemplate;
using BELNEZA.Rendering;
using BELNEZAProjectManage;
using BELNEZA.DataInterface.DataModel;
using ProfileInteropID;
using BELNEZA.BaseWellUI.WellTops;
using BELNEZA.Template;

namespace WellSectionUI.Interface
{
    public interface WellSectionEventInterface
    {
        #region WellSectionEventInterface

        ProfileGlobalInfo GetProfileGlobalInfo();

        void ModifyGlobalInfo(ProfileGlobalInfo profileInfo);

        bool SetDepthLineVisible(bool isVisible);

        void ModifyConnectLineMode(ConnectLineMode connectLineMode);

        /// <summary>
        /// Returns the same setting type that ApplySectionWndSetting accepts, so a caller can read,
        /// edit and write back window settings; GetXSectionSetting and ApplyXSection form the
        /// matching pair for X_SectionSetting.
        /// </summary>
        SectionWndSetting GetSectionWndSetting();

        X_SectionSetting GetXSectionSetting();

        void ApplySectionWndSetting(SectionWndSetting sectionWndSetting);

        void ApplyXSection(X_SectionSetting xsecSetting);

        void CreateGhostCurve(CreateGhostCurveMsg ghostCreate);

        bool OpenContrastSection(OpenSectionWndMessage contrastMessage);
        void OpenWellHeadView(OpenSectionWndMessage contrastMessage);
        /// <summary>
        /// 更新井头
        /// </summary>
        void UpdateWellHeadView();
        /// <summary>
        /// 操作时更新井剖面显示
        /// </summary>
        /// <param name="bUpdate"></param>
        void SetUpdateViewState(bool bUpdate);

        /// <summary>
        /// Takes the same parameter list, with the same defaults, as
        /// WellSectionProjectInterface.ConvertTemplateData. C# copies optional defaults into each
        /// call site, so changing the hasHeadView, isRefresh or updateTemplate defaults here only
        /// reaches callers once they are recompiled.
        /// </summary>
        void ApplySectionTemplate(string templateName,
                                     List<string> wellCodeList,
                                     bool hasHeadView = true,
                                     bool isRefresh = true,
                                     UpdateTemplateData updateTemplate = null);

        void RefreshColorBarTemplate(string colorTagName);

        /// <summary>
        /// Template name comes first here, while ChangeWellName takes wellCode first; both
        /// arguments are plain strings, so swapped arguments still compile.
        /// </summary>
        void ChangeWellTemplate(string templateName, string wellCode);

        SingleWellInfo GetWellInfo(string wellCode);

        void CheckWell(string wellCode);

        void HideWell(string wellCode);

        /// <summary>
        /// Takes the SingleWellInfo type that GetWellInfo returns, whereas
        /// RefreshWellTrajectoryFromDB keys the well by code only.
        /// </summary>
        void UpdateWellTrajectory(SingleWellInfo wellInfo);
        void ChangeWellName(string wellCode, string wellName);

        void RefreshWellTrajectoryFromDB(string wellCode);

        void RefreshWellMark(string markfolderGuid);

        void RefreshWellData();

        void RefreshWellColumnData(string wellCode, string tableName);

        void CheckDipExplain(ColumnPropertyBase baseProp);

        void AddSeismicBackgroud(SegySliceParamData SegySliceParam);

        List<LocationColumn> GetLocationLineColumnNames();

        MulitiSectionsLineData GetMulSecsLineData();

        void CreateStratum(string suitName);

        #endregion

        #region WellTopsEventInterface

        void UpdateWellHeadSetting(PropertyTemplate prop);

        void ModifyWellTopName(string layerName, uint topType);

        void HandleAddWellTop(string tableName, string layerName, uint topType);

        /// <summary>
        /// Depth edits return an EditWellTopResult, while UpdateWellTopName, taking the same
        /// EditWellTopInfo, returns nothing.
        /// </summary>
        EditWellTopResult UpdateWellTopDepth(EditWellTopInfo record);

        void UpdateWellTopName(EditWellTopInfo record);

        void StopTracker();

        void StopGhostCurveTracker();
        /// <summary>
        /// 联动层位
        /// </summary>
        /// <param name="folderGuid"></param>
        void ConnectSuitWellTops(string folderGuid);

        void UpdateLayerList(string suitName);

        void RemoveWellTopList(string suitName);
        /// <summary>
        /// 修改后初始化  层位插入
        /// </summary>
        /// <param name="initTop"></param>
        void InitCreateWellTop(InitWellTop initTop);

        /// <summary>
        /// Accepts the UpdatePropertyWellTopInfo that
        /// WellSectionProjectInterface.MakeUpdateWellTopProp builds from a DataProperty;
        /// InitCreateWellTop likewise accepts what MakeInitWellTop returns.
        /// </summary>
        void UpdateWellTopProp(BELNEZA.WellTopWrapper.UpdatePropertyWellTopInfo updateWellTopinfo);

        void RemoveWellTop(DataProperty dataProp);

        void RefreshWellTopProperty(DataProperty dataProp, FormInfo formInfo);

        void ModfiyWellTopsProp(BELNEZA.InteropEventArgs e);

        #endregion

        #region LargeLayerEventInterface

        void SetCurSuit(string suitName);

        /// <summary>
        /// 保存所有连接线
        /// </summary>
        void StoreCurSuitLinesData();
        
        #endregion

        /// <summary>
        /// 将胜框内容调整到整页大小
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        float AdaptView(int type);

        void ZoomView(float zoomScale);

        void UpdateShowDepthLine();

        void ChangeMapDominType(int depthType);

        void ChangeMapYScale(float yScale);

        void SetSyncScrolling(bool sync);

        void SetSyncScaling(bool sync);

        /// <summary>
        /// Takes a range as top and bottom floats; PrintViewRestore is its parameterless
        /// counterpart.
        /// </summary>
        void PrintViewWellSection(float top, float bottom);

        void PrintViewRestore();

        bool ExportFile(string filePath);

        /// <summary>
        /// Like ExportFile, reports its outcome as a bool; this variant also takes a width and a
        /// height.
        /// </summary>
        bool ExportPDF(string filePath, float width, float height);

        void PanSizeChanged();

        /// <summary>
        /// 设置视图窗体的句柄id
        /// </summary>
        /// <param name="handle"></param>
        void SetViewHandle(long handle);
        /// <summary>
        /// 获取视图窗体的句柄id
        /// </summary>
        /// <returns></returns>
        long GetViewHandle();

        /// <summary>
        /// 删除选中
        /// </summary>
        /// <returns></returns>
        int DeleteSeclectElem();

        void UpdateRTCurve(ColumnDatasCurve curveDatas);

        void DeleteWell(string wellCode);

        /// <summary>
        /// Both arguments are strings, wellCode first and guid second, so the compiler does not
        /// check their order.
        /// </summary>
        void RefreshDipDataEvent(string wellCode, string guid);
    }
}
