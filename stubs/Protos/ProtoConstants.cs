// Stand-in for the host platform's protobuf constants that protoc cannot generate: HorzContraMode.Types.HorzShowType and SliceClipType.
namespace BELNEZA.Profile
{
    public sealed partial class HorzContraMode
    {
        public static partial class Types
        {
            /// <summary>Values of HorzContraMode.HorzType and HorzLayout.HorzType (int32 fields).</summary>
            public static class HorzShowType
            {
                public const int SingleWellSameLength = 0;
                public const int Dist = 1;
                public const int xscale = 2;
            }
        }
    }
}

namespace BELNEZA.SegyProc
{
    /// <summary>Values of SegySliceParamData.ClipType (an int32 field).</summary>
    public static class SliceClipType
    {
        public const int SliceClipTypeAll = 0;
    }
}
