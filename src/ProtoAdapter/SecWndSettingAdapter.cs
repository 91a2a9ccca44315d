/*
 * Creates a section window setting whose definition is filled with default sync, level, horizontal
 * layout, head, scale and depth-line values. It reuses ProfileGlobalAdapter's factories for sync,
 * level mode and head settings, and its layout and scale values match NewDefaultProfileGlobalInfo,
 * so merging a fresh setting through MergeWndSetting gives the same values for the fields both
 * set.
 */
using BELNEZA.Profile;
using BELNEZA.WellProperty;

namespace WellSectionUI.ProtoAdapter
{
    public class SecWndSettingAdapter
    {
        #region new
        public static SectionWndSetting NewSectionWndSetting()
        {
            return new SectionWndSetting()
            {
                SectionDefinition = NewSectionDefinition()
            };
        }

       

        public static SectionDefinition NewSectionDefinition()
        {
            return new SectionDefinition()
            {
                Sync = ProfileGlobalAdapter.NewProfileSyncExtends(),
                LevelMode = ProfileGlobalAdapter.NewVertContraMode(),
                HorLayout = NewHorzLayout(),
                HeadSetting = ProfileGlobalAdapter.NewWellHeadSetting(),
                Domain = 2,
                YScale = 1000,
                ShowDepthLine = true,
                WellsWndSettings = new WellsWndSetting()
            };
        }

        public static HorzLayout NewHorzLayout()
        {
            return new BELNEZA.Profile.HorzLayout()
            {
                HorzType = HorzContraMode.Types.HorzShowType.SingleWellSameLength,
                Dist = 25,
                XScale = 50000
            };
        }
        #endregion
    }
}
