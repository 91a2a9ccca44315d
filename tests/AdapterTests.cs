using BELNEZA.Profile;
using WellSectionUI.ProtoAdapter;
using Xunit;

namespace WellSectionUI.Tests
{
    public class AdapterTests
    {
        [Fact]
        public void MergeWndSetting_CopiesOnlyTheSetParts()
        {
            ProfileGlobalInfo info = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo();
            SectionWndSetting wnd = new SectionWndSetting { SectionDefinition = new SectionDefinition { YScale = 2000 } };

            ProfileGlobalAdapter.MergeWndSetting(info, wnd);

            Assert.Equal(2000, info.Yscale);
            Assert.Equal(2, info.Domain);
            Assert.Equal(50000, info.Xscale);
        }
    }
}
