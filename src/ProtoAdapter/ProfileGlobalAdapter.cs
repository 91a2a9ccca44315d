/*
 * Builds and updates the ProfileGlobalInfo that holds a profile view's global settings. The New
 * methods produce either an instance with empty sub-objects or one filled with default scales,
 * margins and layouts. The Merge methods then overwrite it in place from a section window setting
 * and from a cross-section setting, copying only the parts whose Has check is true and returning
 * the same object they were given. The merges write into gInfo's HorzContraMode, VertContraMode,
 * Extens and HeadSetting, so those must already exist, as both New methods ensure.
 */
using BELNEZA.Profile;
using BELNEZA.BaseWellUI.ProtoAdapter;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using WellSectionUI.Interface;
using BELNEZAProjectManage;
using BELNEZA.BaseWellUI.TemplageConvert;

namespace WellSectionUI.ProtoAdapter
{
    public class ProfileGlobalAdapter
    {
        #region merge

        /// <summary>
        /// Returns gInfo untouched when there is no setting or no definition. Otherwise each
        /// present part overrides the matching global values and absent parts leave the current
        /// values alone; for example a definition carrying only YScale = 2000 changes Yscale and
        /// nothing else.
        /// </summary>
        public static ProfileGlobalInfo MergeWndSetting(ProfileGlobalInfo gInfo, BELNEZA.Profile.SectionWndSetting secWnd)
        {
            if (secWnd == null || !secWnd.HasSectionDefinition())
            {
                return gInfo;
            }
            if (secWnd.SectionDefinition.HasLevelMode())
            {
                MergeLevelMode(gInfo, secWnd);
            }
            if (secWnd.SectionDefinition.HasSync())
            {
                // Sync is merged into the existing Extens object rather than replacing it.
                gInfo.Extens.MergeFrom(secWnd.SectionDefinition.Sync);
            }
            if(secWnd.SectionDefinition.HasYScale())
            {
                gInfo.Yscale=secWnd.SectionDefinition.YScale;
            }
            if(secWnd.SectionDefinition.HasDomain())
            {
                gInfo.Domain=secWnd.SectionDefinition.Domain;
            }
            if (secWnd.SectionDefinition.HasHorLayout())
            {
                // The horizontal layout carries both the spacing mode and the horizontal scale, so
                // HorzType, Dist and Xscale are copied together.
                gInfo.HorzContraMode.HorzType = secWnd.SectionDefinition.HorLayout.HorzType;
                gInfo.HorzContraMode.Dist = secWnd.SectionDefinition.HorLayout.Dist;
                gInfo.Xscale = secWnd.SectionDefinition.HorLayout.XScale;
            }
            if (secWnd.SectionDefinition.HasHeadSetting())
            {
                gInfo.HeadSetting.HeadStyle = secWnd.SectionDefinition.HeadSetting.HeadStyle;
                gInfo.HeadSetting.HeadHeight = secWnd.SectionDefinition.HeadSetting.HeadHeight;
            }
            if (secWnd.SectionDefinition.HasShowDepthLine())
            {
                gInfo.ShowDepthLine = secWnd.SectionDefinition.ShowDepthLine;
            }
            return gInfo;
        }

        /// <summary>
        /// Like MergeWndSetting this mutates and returns gInfo. The distance type is copied
        /// whenever a layout is present, but the extra fields depend on it: DepthAppoint brings
        /// AppointDepth, PlaneLayer brings the table and layer names, and any other type copies
        /// nothing more, so values left by an earlier merge stay in place.
        /// </summary>
        public static ProfileGlobalInfo MergeXSectionSetting(ProfileGlobalInfo gInfo, BELNEZA.Profile.X_SectionSetting xSecSetting)
        {
            if (xSecSetting == null || !xSecSetting.HasXSecDefinition())
            {
                return gInfo;
            }
            if (xSecSetting.XSecDefinition.HasSechorzLayout())
            {
                SectionHorzLayout refState = xSecSetting.XSecDefinition.SechorzLayout;
                gInfo.HorzContraMode.DistType = refState.DistType;
                switch (gInfo.HorzContraMode.DistType)
                {
                    case HorzContraMode.Types.WellDistType.DepthAppoint:
                        gInfo.HorzContraMode.AppointDepth = refState.AppointDepth;
                        break;
                    case HorzContraMode.Types.WellDistType.PlaneLayer:
                        gInfo.HorzContraMode.TableName = refState.TableName;
                        gInfo.HorzContraMode.LayerName = refState.LayerName;
                        break;
                }
            }
            if(xSecSetting.XSecDefinition.HasWellDistLabel())
            {
                gInfo.WellDistLabel=xSecSetting.XSecDefinition.WellDistLabel;
            }
            return gInfo;
        }

        #endregion

        #region New

        /// <summary>
        /// Sub-objects are created empty so the merge methods have something to write into; scalar
        /// fields keep their defaults.
        /// </summary>
        public static ProfileGlobalInfo NewProfileGlobalInfo()
        {
            return new ProfileGlobalInfo()
            {
                HorzContraMode = new HorzContraMode(),
                VertContraMode = new VertContraMode(),
                Extens = new ProfileSyncExtends(),
                HeadSetting = new WellHeadSetting()
            };
        }
        /// <summary>
        /// These defaults (Xscale 50000, Yscale 1000, Domain 2, spacing 25) match the ones
        /// SecWndSettingAdapter puts into a new section definition, so changing one set usually
        /// calls for changing the other.
        /// </summary>
        public static ProfileGlobalInfo NewDefaultProfileGlobalInfo()
        {
             return new ProfileGlobalInfo()
            {
                Xscale=50000,
                Yscale=1000,
                TopMargin=20,
                LeftMargin=20,
                Domain=2,
                HorzContraMode = NewHorzContraMode(),
                VertContraMode = NewVertContraMode(),
                Extens = NewProfileSyncExtends(),
                HeadSetting = NewWellHeadSetting()
            };
        }
        private static HorzContraMode NewHorzContraMode()
        {
            HorzContraMode contraMode = new HorzContraMode()
            {
                DistType = HorzContraMode.Types.WellDistType.Actual,
                HorzType = HorzContraMode.Types.HorzShowType.SingleWellSameLength,
                Dist=25,
                WellConnectType=BELNEZA.GeoBaseData.ProfileLineType.ProfileStraight,
            };
            contraMode.Pts.Clear();
            return contraMode;
        }

        /// <summary>
        /// Aligns wells by depth, with layer and table names starting as empty strings rather than
        /// unset.
        /// </summary>
        public static VertContraMode NewVertContraMode()
        {
            VertContraMode verti = new VertContraMode();
            verti.AlignType = VertContraMode.Types.AlignDepthType.Deep;
            verti.LayerName = string.Empty;
            verti.TableName = string.Empty;
            return verti;
        }

        public static ProfileSyncExtends NewProfileSyncExtends()
        {
            ProfileSyncExtends sync = new ProfileSyncExtends();
            sync.SyncScaling = true;
            sync.SyncScrolling=true;
            sync.SplitWellHead=true;
            return sync;
        }

        public static WellHeadSetting NewWellHeadSetting()
        {
            WellHeadSetting headSetting = new WellHeadSetting();
            headSetting.HeadStyle = BELNEZA.WellProperty.HeadCascadeStyle.AllMode;
            headSetting.HeadHeight = 15;
            return headSetting;
        }
        #endregion

        #region Merge Extents

        /// <summary>
        /// Merges the level mode into VertContraMode in place; MergeWndSetting calls it only when
        /// HasLevelMode is true.
        /// </summary>
        private static void MergeLevelMode(ProfileGlobalInfo gInfo, SectionWndSetting secWnd)
        {
            gInfo.VertContraMode.MergeFrom(secWnd.SectionDefinition.LevelMode);
        }
        #endregion
    }
}
