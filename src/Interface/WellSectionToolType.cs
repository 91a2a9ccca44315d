/*
 * Gives the section view's request names integer values taken from the two operation-id enums,
 * aliased P and W. Each constant is one enum member cast to int, so the values follow those enums.
 * Being const, they are copied into the code that uses them at compile time, so that code has to
 * be rebuilt when the enums change. Several names differ from the member they map to, so read the
 * right side rather than guessing from the left.
 */
using P = ProfileInteropID.OperationID;
using W = WellInteropID.OperationID;

namespace WellSectionUI.Interface
{
    /// <summary>
    /// Request ids the section view sends to the engine, taken from the profile and well operation ids.
    /// </summary>
    public static class WellSectionToolType
    {
        public const int BG_ExportImage = (int)W.ExportFile;
        public const int BG_ExportPDF = (int)W.ExportPDF;
        public const int BG_ReadWellInfo = (int)W.GetWellInfo;
        public const int BG_RefreshWellTrajFromDB = (int)W.RefreshTrajectoryFromDB;
        public const int BG_SWDPLG_CreateGhostCurve = (int)P.CreateGhostCurve;
        /// <summary>
        /// Paired with SK_Section_GetHandle below: one maps to SetViewAdress, the other to
        /// GetViewAdress.
        /// </summary>
        public const int BG_SendMainFormHandle = (int)P.SetViewAdress;
        /// <summary>
        /// Maps to SaveAllSmallLayerInfo; the suit and small-layer ids here all come from P.
        /// </summary>
        public const int BG_State_StoreCurSuitLinesData = (int)P.SaveAllSmallLayerInfo;
        public const int BG_UpdateWellTraj = (int)W.UpdateWellTrajectory;
        public const int BG_ZommAdapt = (int)W.AdaptView;
        public const int BG_ZoomPan = (int)W.ZoomView;
        public const int IDC_StopGhostCurveTracker = (int)P.StopTGhostracker;
        public const int IM_RefreshWellColumnData = (int)W.RefreshWellColumnData;
        /// <summary>
        /// Maps to AddSuit, not to any trace or interval member.
        /// </summary>
        public const int IM_SWDPLG_AddTraceInterval = (int)P.AddSuit;
        public const int IM_SWDPLG_UpdateShowDepthLine = (int)P.UpdateShowDepthLine;
        public const int SK_AddWellColumns = (int)W.AddColumn;
        public const int SK_AddWellTop = (int)P.HandAddWellTop;
        public const int SK_ChangeWellTemplate = (int)P.ChangeWellTemplate;
        public const int SK_CheckDipExplain = (int)W.CheckDipExplain;
        public const int SK_CheckWell = (int)W.CheckWell;
        public const int SK_ConnectWellTop = (int)P.ConnectSuitWellTop;
        public const int SK_DelWell = (int)W.DeleteWell;
        public const int SK_DeleteSeclectElem = (int)W.DeleteSelected;
        public const int SK_EditDipType = (int)P.UpdateAllImageDipProperty;
        public const int SK_GetLocationLineColumnNames = (int)P.GetLocationLineColumnNames;
        public const int SK_GetProfileGlobalInfo = (int)P.GetProfileInfo;
        public const int SK_GetSectionWndSetting = (int)P.GetWndSetting;
        public const int SK_GetXSectionSetting = (int)P.GetXSectionSetting;
        public const int SK_HideWell = (int)W.HideWell;
        public const int SK_InitCreateWellTop = (int)P.InitCreateWellTop;
        public const int SK_Map_ChandeYScale = (int)P.ChangeMapYScale;
        public const int SK_Map_ChangeDomainType = (int)P.ChangeMapDomain;
        public const int SK_Map_SyncScaling = (int)P.SyncScaling;
        public const int SK_Map_SyncScrolling = (int)P.SyncScrolling;
        public const int SK_ModfiyWellTopsProp = (int)P.ModifyWellTopsProp;
        public const int SK_ModifyGlobalInfo = (int)P.ModifyProfileInfo;
        public const int SK_ModifyWellTopTableName = (int)P.ChangeTrackWellTopName;
        public const int SK_RefreshColState = (int)W.RefreshWellColState;
        public const int SK_RefreshColorBarTemplate = (int)W.RefreshColorBarTemplate;
        public const int SK_RefreshDipData = (int)P.RefreshDipData;
        public const int SK_RefreshWellData = (int)W.RefreshDataFromDB;
        public const int SK_RefreshWellMarkByTableName = (int)W.RefreshWellTopsFromDB;
        /// <summary>
        /// The template is applied through P.ApplyTempalte, while SK_ChangeWellTemplate maps to
        /// P.ChangeWellTemplate.
        /// </summary>
        public const int SK_RefreshWellTemplate = (int)P.ApplyTempalte;
        public const int SK_RemoveWellTop = (int)W.RemoveWellTopNode;
        public const int SK_RemoveWellTopsBySuit = (int)P.RemoveWellTopList;
        public const int SK_Section_AddSeismic = (int)P.AddSeimicBackground;
        public const int SK_Section_GetHandle = (int)P.GetViewAdress;
        public const int SK_Section_GetMulSecsLineData = (int)P.GetSectionsLineData;
        public const int SK_Section_OpenContrastSectionWnd = (int)P.OpenContrastSection;
        public const int SK_Section_OpenWellHeadView = (int)P.OpenWellHeadView;
        public const int SK_Section_PanSizeChanged = (int)P.PanSizeChangedEvent;
        /// <summary>
        /// Print and Restore map to DisplaySectionInDepthRange and RestoreSectionPrintView.
        /// </summary>
        public const int SK_Section_Print = (int)P.DisplaySectionInDepthRange;
        public const int SK_Section_Restore = (int)P.RestoreSectionPrintView;
        public const int SK_Section_ShowRepeatMDDepthUnit = (int)W.ShowRepeatMDDepthUnit;
        public const int SK_Section_UpdateWellHeadView = (int)P.UpdateWellHeadView;
        public const int SK_SetCurSuit = (int)P.SetCurSuit;
        public const int SK_SetUpdateViewState = (int)P.SetUpdateViewState;
        public const int SK_StopTracker = (int)P.StopTracker;
        public const int SK_UpdateRealTimeCurve = (int)W.UpdateRTCurve;
        /// <summary>
        /// Window and cross-section settings are applied through P.ApplyWndSetting and
        /// P.ApplyXSectionSetting.
        /// </summary>
        public const int SK_UpdateSecWndSetting = (int)P.ApplyWndSetting;
        public const int SK_UpdateWellTopData = (int)W.UpdateSigWellTopName;
        public const int SK_UpdateWellTopDepth = (int)P.UpdateWellTopDepth;
        public const int SK_UpdateWellTopIndex = (int)P.UpdateWellTopNode;
        public const int SK_UpdateWellTopProp = (int)W.UpdateWellTopProperty;
        public const int SK_XSection_UpdateX_SectionSetting = (int)P.ApplyXSectionSetting;
        /// <summary>
        /// Renaming a well maps to P.ChangeWellName.
        /// </summary>
        public const int SnRefreshWellName = (int)P.ChangeWellName;
    }
}
