// Stand-in for the host platform's native section engine: it prints each request, keeps the section state it is sent and answers reads from it; it renders nothing but that state as text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BELNEZA.BasePB;
using BELNEZA.Profile;
using BELNEZA.WellData;
using BELNEZA.WellTemplate;
using BELNEZA.WellTopWrapper;
using Google.Protobuf;

namespace BELNEZA
{
    /// <summary>The engine's view panel: shows the section state as text.</summary>
    public class Panel2D : Panel
    {
        public string StateText = "";

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(StateText, Font, Brushes.Black, 4, 4);
        }
    }

    public class InteropInterface2D
    {
        private const string ProfileNames = "CreateSection OpenContrastSection GetViewAdress SetViewAdress OpenWellHeadView UpdateWellHeadView GetProfileLineData ModifyProfileInfo GetProfileInfo ChangeMapDomain ChangeMapYScale SyncScrolling SyncScaling ApplyTempalte RefreshTemplate ChangeWellTemplate GetProfileDefaultTemplate GetWndSetting ApplyWndSetting GetXSectionSetting ApplyXSectionSetting UpdateWellsProperty AddSuit GetCurrentSuit AutoConnectWellTop ConnectSuitWellTop UpdateWellTopNode AddWellTops ModifyWellTopsProp HandAddWellTop ChangeTrackWellTopName UpdateWellTopDepth InitCreateWellTop RemoveWellTopList StopTracker CreateWellTops CreateGhostCurve GetAllWellName GetSelectedWellName MouseWheel SetUpdateViewState WndSettingCTTest GetLocationLineColumnNames UpdateShowDepthLine PanSizeChangedEvent DisplaySectionInDepthRange RestoreSectionPrintView GetSectionsLineData AddSeimicBackground ChangeWellName GetCurrentViewRange GetDepthViewRange GetSelectWellCode GetSelectUnitTableInfo QuitObjectTrack UpdateAllImageDipProperty RefreshDipData StopTGhostracker GetCurSmallLayerInfo GetAllLayerLinesData SetAllLayerLinesData GetLayerLinesData SetLayerLinesData ConnectSmallLayer DisConnectSmallLayer SaveAllSmallLayerInfo SetCurSuit GetUsingLayerNames";
        private const string WellNames = "AddWell CheckWell DeleteWell HideWell SwapWell ReleaseWells AddColumn RemoveColumn UpdateRTCurve DeleteSelected GetSelectedElemID GetSelectedElemData GetSelectedElemProperty GetWellInfo UpdateWellTrajectory RefreshTrajectoryFromDB GetWellProperty UpdateWellData UpdateWellProperty GetDepthRange ChangeFont ConvertWellDepth ConvertDepthValue CheckDipExplain UpdateWellTopProperty UpdateSigWellTopName RemoveWellTopNode ModifyColumnProp ModifyUnitData ModifyLayerUnitBk DeleteUnit SplitUnit MergeUnit CalcCurveValueRange ChangeCellColumnDataSource ChangeCurveColumnDataSource ChangeCurveTick SaveSectionTemplate SaveWellTemplate ApplyWellTemplate SaveDocument OpenDocument ExportFile ExportSketch ExportPDF ExportPngThumb GetExistCurve ZoomView GetZoom AdaptView PartZoom RefreshColumnData RefreshWellColumnData GetColumnData GetWellColumnData ClearColumnData RefreshColorBarTemplate GetImageDepthRange RefreshDataFromDB RefreshWellTopsFromDB AddTitle GetTitleData GetTitleProp ModifyTitleData ModifyTitleProp ModifyCurveDataAndVersion ChangeWellDominType ChangeWellYScale OutPutSectionMap OperatorStaticUnitTrack GetWellAnnotationParam AnnotationManager RefreshWellColState ShowRepeatMDDepthUnit UpdateHorzScrollPosition GetHorzScrollPosition";
        private const float WellWidth = 200;

        private static readonly Dictionary<int, MessageParser> Payloads = new Dictionary<int, MessageParser>
        {
            { 2001, OpenSectionWndMessage.Parser }, { 2004, OpenSectionWndMessage.Parser }, { 2007, ProfileGlobalInfo.Parser },
            { 2013, WellTemplateInfo.Parser }, { 206, WellTemplateInfo.Parser }, { 2015, WellTemplateInfo.Parser },
            { 2018, SectionWndSetting.Parser }, { 2020, X_SectionSetting.Parser }, { 2031, EditWellTopInfo.Parser },
            { 2049, StringArray.Parser }, { 252, StringArray.Parser }, { 244, StringArray.Parser }, { 2030, StringArray.Parser },
            { 2045, FloatArray.Parser }, { 2022, ColumnDataSource.Parser }, { 2025, AddSuitInfo.Parser }, { 2026, AddSuitInfo.Parser },
            { 2028, WellTopsPropList.Parser }, { 2029, CreateTopInfo.Parser }, { 2032, InitWellTop.Parser },
            { 224, UpdatePropertyWellTopInfo.Parser }, { 226, UpdatePropertyWellTopInfo.Parser }, { 225, EditWellTopInfo.Parser },
            { 2048, BELNEZA.SegyProc.SegySliceParamData.Parser }, { 256, BELNEZA.Rendering.ColorBarData.Parser },
            { 223, BELNEZA.ColumnProperty.ColumnPropertyBase.Parser }, { 2055, BELNEZA.ColumnProperty.DipSinProp.Parser },
            { 2056, StringArray.Parser }, { 214, SingleWellInfo.Parser },
        };

        private readonly Panel2D _panel;
        private readonly List<string> _selected = new List<string>();

        public InteropInterface2D(Panel2D panel)
        {
            _panel = panel;
        }

        public readonly List<KeyValuePair<int, object>> Requests = new List<KeyValuePair<int, object>>();
        public ProfileGlobalInfo GlobalInfo = new ProfileGlobalInfo();
        public SectionWndSetting WndSetting;
        public X_SectionSetting XSectionSetting;
        public WellTemplateInfo Template;
        public readonly List<string> Wells = new List<string>();
        public readonly HashSet<string> HiddenWells = new HashSet<string>();
        public float Zoom = 1;
        public long MainHandle;
        public string CurSuit = "";
        public float[] PrintRange;

        public static string Name(int id)
        {
            string[] names = id >= 2000 ? ProfileNames.Split(' ') : WellNames.Split(' ');
            int i = id - (id >= 2000 ? 2000 : 200);
            return i >= 0 && i < names.Length ? names[i] : "Request";
        }

        public bool RaiseEvent(int id, InteropEventArgs e)
        {
            object payload = e == null ? null : (object)e.DataArray ?? e.Value;
            MessageParser parser;
            IMessage message = payload is byte[] && Payloads.TryGetValue(id, out parser) ? parser.ParseFrom((byte[])payload) : null;
            Requests.Add(new KeyValuePair<int, object>(id, (object)message ?? payload));
            Console.WriteLine("engine: {0} {1} {2}", id, Name(id), message != null ? message.ToString() : Convert.ToString(payload, CultureInfo.InvariantCulture));
            bool answered = Handle(id, payload, message, e);
            _panel.StateText = State();
            _panel.Invalidate();
            // The head view is the window whose handle SetViewAdress gave: it shows the wells and the template.
            Panel2D head = MainHandle == 0 ? null : Control.FromHandle(new IntPtr(MainHandle)) as Panel2D;
            if (head != null)
            {
                head.StateText = string.Join("\n", State().Split('\n').Take(2));
                head.Invalidate();
            }
            return answered;
        }

        private bool Handle(int id, object payload, IMessage message, InteropEventArgs e)
        {
            switch (id)
            {
                case 2001:
                case 2004:
                    OpenSectionWndMessage open = (OpenSectionWndMessage)message;
                    GlobalInfo = open.GlobalInfo ?? new ProfileGlobalInfo();
                    WndSetting = open.WndSetting;
                    XSectionSetting = open.XSectionSetting;
                    return true;
                case 2007: GlobalInfo.MergeFrom((ProfileGlobalInfo)message); return true;
                case 2008: return Answer(e, GlobalInfo);
                case 2009:
                    GlobalInfo.Domain = Convert.ToInt32(payload);
                    if (WndSetting?.SectionDefinition != null) WndSetting.SectionDefinition.Domain = GlobalInfo.Domain;
                    return true;
                case 2010:
                    GlobalInfo.Yscale = Convert.ToSingle(payload);
                    if (WndSetting?.SectionDefinition != null) WndSetting.SectionDefinition.YScale = GlobalInfo.Yscale;
                    return true;
                case 2011: Extens().SyncScrolling = (bool)payload; return true;
                case 2012: Extens().SyncScaling = (bool)payload; return true;
                case 2017: return WndSetting != null && Answer(e, WndSetting);
                case 2018: WndSetting = (SectionWndSetting)message; return true;
                case 2019: return XSectionSetting != null && Answer(e, XSectionSetting);
                case 2020: XSectionSetting = (X_SectionSetting)message; return true;
                case 2013:
                case 206:
                    Template = (WellTemplateInfo)message;
                    Wells.AddRange(Template.WellCodes.Where(w => !Wells.Contains(w)));
                    return true;
                case 201: HiddenWells.Remove((string)payload); if (!Wells.Contains((string)payload)) Wells.Add((string)payload); return true;
                case 203: HiddenWells.Add((string)payload); return true;
                case 202: Wells.Remove((string)payload); HiddenWells.Remove((string)payload); return true;
                case 213:
                    string code = (string)payload;
                    return Wells.Contains(code) && Answer(e, new SingleWellInfo { WellCode = code, Show = !HiddenWells.Contains(code) });
                case 2042:
                    ColumnNameDic dic = new ColumnNameDic();
                    foreach (TemplateColumn col in Template == null ? Enumerable.Empty<TemplateColumn>() : Template.Columns)
                    {
                        dic.ColNameDic.Add(new ColumnNamePair { ShowName = col.ShowName, ColumnTempId = col.ColGuid });
                    }
                    return Answer(e, dic);
                case 2047:
                    MulitiSectionsLineData lines = new MulitiSectionsLineData();
                    lines.WellCodes.AddRange(ShownWells());
                    return Answer(e, lines);
                case 2031:
                    EditWellTopInfo edit = (EditWellTopInfo)message;
                    return Answer(e, new EditWellTopResult { Did = edit.Did, Domain = edit.Domain, Value = edit.Value });
                case 247: Zoom = Convert.ToSingle(payload); return true;
                case 249:
                    Zoom = _panel.ClientSize.Width / (WellWidth * Math.Max(1, ShownWells().Count));
                    e.ResultData.Value = Zoom;
                    return true;
                case 2002: e.ResultData.Value = _panel.Handle.ToInt64(); return true;
                case 2003: MainHandle = Convert.ToInt64(payload); return true;
                case 209: e.ResultData.Value = _selected.Count; _selected.Clear(); return true;
                case 2045: PrintRange = ((FloatArray)message).Values.ToArray(); return true;
                case 2046: PrintRange = null; return true;
                case 2066: CurSuit = (string)payload; return true;
                case 242: return Export((string)payload, null);
                case 244: return Export(((StringArray)message).Values[0], (StringArray)message);
                default: return true;
            }
        }

        private ProfileSyncExtends Extens()
        {
            return GlobalInfo.Extens ?? (GlobalInfo.Extens = new ProfileSyncExtends());
        }

        private static bool Answer(InteropEventArgs e, IMessage message)
        {
            e.ResultData.DataArray = message.ToByteArray();
            return true;
        }

        private List<string> ShownWells()
        {
            return Wells.Where(w => !HiddenWells.Contains(w)).ToList();
        }

        public string State()
        {
            return string.Format("wells: {0}\ntemplate: {1}\nglobal: {2}\nzoom: {3}", string.Join(", ", ShownWells()),
                Template == null ? "" : Template.TemplateName, GlobalInfo, Zoom);
        }

        /// <summary>Writes the state as a PNG picture, or as a one-page PDF of the given size in mm.</summary>
        private bool Export(string path, StringArray pdf)
        {
            string[] lines = State().Split('\n');
            if (pdf == null)
            {
                using (Bitmap bmp = new Bitmap(600, 20 * lines.Length + 10))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                {
                    g.Clear(Color.White);
                    g.DrawString(string.Join("\n", lines), font, Brushes.Black, 4, 4);
                    using (MemoryStream png = new MemoryStream())
                    {
                        bmp.Save(png, ImageFormat.Png);
                        File.WriteAllBytes(path, png.ToArray());
                    }
                }
                return true;
            }
            float mmToPt = 72f / 25.4f;
            float width = float.Parse(pdf.Values[1]) * mmToPt, height = float.Parse(pdf.Values[2]) * mmToPt;
            StringBuilder text = new StringBuilder("BT /F1 10 Tf 20 " + (height - 30).ToString(CultureInfo.InvariantCulture) + " Td 12 TL");
            foreach (string line in lines)
            {
                text.Append(" (" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '");
            }
            text.Append(" ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:F1} {1:F1}] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>", width, height),
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            StringBuilder doc = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(doc.ToString()));
                doc.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(doc.ToString());
            doc.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => doc.Append(o.ToString("D10")).Append(" 00000 n \n"));
            doc.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(path, doc.ToString(), Encoding.ASCII);
            return true;
        }
    }
}
