/*
 * Supplies fixed option lists for horizontal settings: two distance-type labels, eleven horizontal
 * scale values and sixteen well-spacing values, all as strings. Each getter builds a new list, so
 * callers may change what they get without affecting later calls.
 */
using System.Collections.Generic;

namespace WellSectionUI.UIDefine
{
    public class HorzScaleUI
    {
        public static List<string> DistanceType
        {
            get { return new List<string>() { "等距", "实距" }; }
        }
        public static List<string> HorzScale
        {
            get { return new List<string>() { "1000" ,"2000","5000","10000","20000","25000","50000","100000","200000","250000","500000"}; }
        }
        /// <summary>
        /// 井距
        /// </summary>
        public static List<string> HorzDistance
        {
            get { return new List<string>() { "0", "25", "50", "75", "100", "150", "200", "250", "300", "400", "500", "600", "800", "1000", "1500", "2000" }; }
        }
    }
}
