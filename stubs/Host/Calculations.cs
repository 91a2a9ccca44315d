// Stand-in for the host platform's depth, thickness, time and font calculations.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Entity;
using BELNEZA.DataInterface.DataModel.Wrapper;
using BELNEZAProjectManage;

namespace BELNEZA.DataInterface.Deviation
{
    /// <summary>One survey station: MD (Depth), TVD, X, Y.</summary>
    public class AdjustParam
    {
        public double Depth;
        public double Tvd;
        public double X;
        public double Y;

        public void SetData(WellTrackData data)
        {
            Depth = data.Md;
            Tvd = data.Tvd;
            X = data.X;
            Y = data.Y;
        }
    }

    /// <summary>Converts along a well's survey by linear interpolation; outside it the nearest segment is extended.</summary>
    public static class DeviationAdjust
    {
        public static AdjustParam GetMdToTvdData(double md, List<AdjustParam> track, WellBasic well)
        {
            return Interpolate(track, well, p => p.Depth, md);
        }

        public static AdjustParam GetTvdToMdData(double tvd, List<AdjustParam> track, WellBasic well)
        {
            return Interpolate(track, well, p => p.Tvd, tvd);
        }

        private static AdjustParam Interpolate(List<AdjustParam> track, WellBasic well, Func<AdjustParam, double> key, double value)
        {
            List<AdjustParam> pts = (track ?? new List<AdjustParam>()).OrderBy(key).ToList();
            if (pts.Count == 0)
            {
                pts.Add(new AdjustParam { X = well == null ? 0 : well.X, Y = well == null ? 0 : well.Y });
            }
            if (pts.Count == 1)
            {
                AdjustParam p = pts[0];
                double d = value - key(p);
                return new AdjustParam { Depth = p.Depth + d, Tvd = p.Tvd + d, X = p.X, Y = p.Y };
            }
            int i = 1;
            while (i < pts.Count - 1 && key(pts[i]) < value)
            {
                i++;
            }
            AdjustParam a = pts[i - 1], b = pts[i];
            double span = key(b) - key(a);
            double t = span == 0 ? 0 : (value - key(a)) / span;
            return new AdjustParam
            {
                Depth = a.Depth + t * (b.Depth - a.Depth),
                Tvd = a.Tvd + t * (b.Tvd - a.Tvd),
                X = a.X + t * (b.X - a.X),
                Y = a.Y + t * (b.Y - a.Y)
            };
        }
    }

    public class DipData
    {
        public double Md;
        public double DipAngle;
        public double DipAzimuth;
        public double Tvt;
        public double Tst;
    }

    /// <summary>True vertical and true stratigraphic thickness of a measured interval; angles in degrees.</summary>
    public static class CalculateTvtData
    {
        public static double GetTVTValue(double mdInterval, double wellInclination, double wellAzimuth, double dipAngle, double dipAzimuth)
        {
            double inc = wellInclination * Math.PI / 180, dip = dipAngle * Math.PI / 180;
            double dAz = (wellAzimuth - dipAzimuth) * Math.PI / 180;
            return mdInterval * (Math.Cos(inc) - Math.Sin(inc) * Math.Cos(dAz) * Math.Tan(dip));
        }

        public static double GetTSTValue(double tvt, double dipAngle)
        {
            return tvt * Math.Cos(dipAngle * Math.PI / 180);
        }
    }
}

namespace BELNEZA.BaseWellUI.CommonEvent
{
    public class TwtAndTvdss
    {
        public double Twt;
        public double Tvdss;
    }

    /// <summary>Reads a well's time-depth table ("TimeDepth": tvdss, twt).</summary>
    public static class RtDataHelper
    {
        public static List<TwtAndTvdss> GetTwtAndTvdss(BELNEZAProject project, string wellCode)
        {
            IPointList list = project.getWellDataPoint(wellCode, "TimeDepth");
            if (list == null)
            {
                return new List<TwtAndTvdss>();
            }
            return list.getAllPoint().Select(p => new TwtAndTvdss { Tvdss = p.Get("tvdss"), Twt = p.Get("twt") }).ToList();
        }
    }

    public static class TwtFormula
    {
        /// <summary>Sets each top's twt by interpolating the time-depth pairs at its TVDSS.</summary>
        public static void UpdateWellTopTwtByTvd(List<IPoint> tops, List<TwtAndTvdss> pairs)
        {
            List<TwtAndTvdss> sorted = pairs.OrderByDescending(p => p.Tvdss).ToList();
            if (sorted.Count < 2)
            {
                return;
            }
            foreach (IPoint top in tops)
            {
                double tvdss = top.Get("tvdss");
                int i = 1;
                while (i < sorted.Count - 1 && sorted[i].Tvdss > tvdss)
                {
                    i++;
                }
                TwtAndTvdss a = sorted[i - 1], b = sorted[i];
                double t = (tvdss - a.Tvdss) / (b.Tvdss - a.Tvdss);
                top.Set("twt", a.Twt + t * (b.Twt - a.Twt));
            }
        }
    }
}

namespace BELNEZA.Utility.FontConvert
{
    /// <summary>Chinese type-size names (or plain numbers) to points.</summary>
    public class FontTransformer
    {
        public static readonly string[] SizeNames = { "初号", "小初", "一号", "小一", "二号", "小二", "三号", "小三", "四号", "小四", "五号", "小五", "六号", "小六", "七号", "八号" };
        private static readonly float[] Points = { 42f, 36f, 26f, 24f, 22f, 18f, 16f, 15f, 14f, 12f, 10.5f, 9f, 7.5f, 6.5f, 5.5f, 5f };

        public float GetFontSize(string name)
        {
            int i = Array.IndexOf(SizeNames, name);
            if (i >= 0)
            {
                return Points[i];
            }
            float pt;
            return float.TryParse(name, NumberStyles.Float, CultureInfo.CurrentCulture, out pt) ? pt : Points[10];
        }
    }

    public static class PoundMMConvert
    {
        /// <summary>Points to millimetres (1 pt = 25.4 / 72 mm), two decimals.</summary>
        public static string PoundTomm(float points)
        {
            return (points * 25.4f / 72f).ToString("F2");
        }
    }
}
