/*
 * Wraps one BELNEZAProject so the well-section UI can read properties, convert templates, and add,
 * edit or measure well tops. Most edits follow the same steps. They fetch the well's point list
 * for a suit table, load the active deviation track, and convert between MD, TVD and TVDSS through
 * DeviationAdjust. The results go into a MarkData that wraps the point, CalcWellMarkData refreshes
 * TWT, and then the table is saved. The one piece of shared state is the attribute bindings that
 * UpdateAttributes stores. ConvertTemplateData reads them, so bindings only apply if
 * UpdateAttributes runs first.
 */
namespace WellSectionUI.BussinessWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using BELNEZA.BaseWellUI;
    using BELNEZA.BaseWellUI.CommonEvent;
    using BELNEZA.BaseWellUI.ProtoAdapter;
    using BELNEZA.BaseWellUI.TemplageConvert;
    using BELNEZA.BaseWellUI.WellTops;
    using BELNEZA.BasePB;
    using BELNEZA.DataInterface;
    using BELNEZA.DataInterface.DataModel;
    using BELNEZA.DataInterface.DataModel.Entity;
    using BELNEZA.DataInterface.DataModel.Wrapper;
    using BELNEZA.DataInterface.Deviation;
    using BELNEZA.ModuleInterface.PropertyManager;
    using BELNEZA.ModuleInterface.PropertyManager.Property;
    using BELNEZA.Profile;
    using BELNEZA.Rendering;
    using BELNEZA.Template;
    using BELNEZA.Template.ProperTemplate.GradienTemplate;
    using BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp;
    using BELNEZA.Template.WellColumn;
    using BELNEZA.WellData;
    using BELNEZA.WellTemplate;
    using BELNEZA.WellTopWrapper;
    using BELNEZA.XSection;
    using BELNEZAProjectManage;
    using WellSectionUI.Interface;

    /// <summary>
    /// Property lookups are never cached: each call goes back through GetPropertyInfo, so every
    /// wrapper reads whatever PropertyHelper currently holds for the project path.
    /// </summary>
    public class WellSectionProject : WellSectionProjectInterface
    {
        /// <summary>
        /// Built once in the constructor for the same project and shared by GetAddSuitInfo and
        /// WellTopsBussinessInstance.
        /// </summary>
        private BELNEZA.BaseWellUI.WellTops.WellTopsBussiness _wellTopsBussiness;
        private BELNEZAProject _project;
        /// <summary>
        /// Key is a well data field property guid, looked up with PropertyType.WellDataFieldProp in
        /// AddCfgAttribute. Value is the template column SourceGuid it binds to. Stays null until
        /// UpdateAttributes runs.
        /// </summary>
        private Dictionary<string, string> _attributes;
        /// <summary>
        /// Starts true. In this class it is only stored and returned by SetInvokeDBModify and
        /// IsInvokeDBModify.
        /// </summary>
        private bool _bInvokeDataBaseModify = true;
        /// <summary>
        /// Column names read by GetDipList and GetMarkDataTable through the DataRow indexer, which
        /// throws if the well top table lacks a column with that name.
        /// </summary>
        private string _dipAngle = "dip_angle";
        private string _dipAzimuth = "dip_azimuth";
        private string _depthCol = "depth";
        private string _tvtCol = "TVT";
        private string _tstCol = "TST";

        public WellSectionProject(BELNEZAProject project)
        {
            _project = project;
            _wellTopsBussiness = new WellTopsBussiness(project);
        }

        /// <summary>
        /// 获取工程
        /// </summary>
        public BELNEZAProject Project()
        {
            return _project;
        }

        /// <summary>
        /// 获取当前工区
        /// </summary>
        /// <returns>工区过路径</returns>
        public string ProjectPath()
        {
            return _project.getProjectPath();
        }

        /// <summary>
        /// 获取所有的属性数据列表
        /// </summary>
        public PropertyInfo GetPropertyInfo()
        {
            // Each call fetches the property info for the current project path.
            return PropertyHelper.Instance.GetPropertyInfo(ProjectPath());
        }

        /// <summary>
        /// 根据类型，guid获取属性数据
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="guid">该属性的guid</param>
        /// <returns>属性数据（需要各个项目自己定义）</returns>
        public DataProperty GetProperty(PropertyType type, string guid)
        {
            return GetPropertyInfo().GetProperty(type, guid);
        }

        /// <summary>
        /// 获取项目中所有的标志层属性
        /// </summary>
        /// <returns>标志层属性列表</returns>
        public List<MarkFolderProperty> GetWellMarkProperyList()
        {
            return GetPropertyInfo().GetPropertyList<MarkFolderProperty>(PropertyType.MarkFolderProp);
        }

        /// <summary>
        /// 根据对比剖面的guid查找出对应的属性信息
        /// </summary>
        /// <param name="guid">对比剖面的guid</param>
        /// <returns>对比剖面属性</returns>
        public ContrastSectionProperty GetSectionPropertyByGuid(string guid)
        {
            return GetPropertyInfo().GetSectionPropertyByGuid(guid);
        }

        /// <summary>
        /// 根据对比剖面的名称查找出对应的属性信息
        /// </summary>
        /// <param name="name">对比剖面的名称</param>
        /// <returns>对比剖面属性</returns>
        public ContrastSectionProperty GetSectionPropertyByName(string name)
        {
            return GetPropertyInfo().GetSectionPropertyByName(name);
        }

        /// <summary>
        /// 获取模板管理对象
        /// </summary>
        /// <returns>模板管理对象</returns>
        public TemplateManager TemplateManagerInstance()
        {
            return _project.GetTemplateManager();
        }

        /// <summary>
        /// 获取顶底管理对象
        /// </summary>
        /// <returns>顶底管理对象</returns>
        public WellTopsBussiness WellTopsBussinessInstance()
        {
            return _wellTopsBussiness;
        }

        /// <summary>
        /// 根据guid获取标志层属性对象
        /// </summary>
        /// <param name="markfolderGuid">标志层文件夹guid</param>
        /// <returns>标志层属性</returns>
        public MarkFolderProperty GetMarkFolderProperty(string markfolderGuid)
        {
            return GetPropertyInfo().GetMarkFolderProperty(markfolderGuid);
        }

        /// <summary>
        /// 根据井数据表名称获取标志层属性对象
        /// </summary>
        /// <param name="tableName">井数据表名称</param>
        /// <returns>标志层属性</returns>
        public MarkFolderProperty GetMarkFolderPropByTableName(string tableName)
        {
            return GetPropertyInfo().GetMarkFolderPropertyByTableName(tableName);
        }

        /// <summary>
        /// 获取所有小层文件夹名称
        /// </summary>
        /// <returns>小层文件夹名称的列表</returns>
        public List<string> GetLayerTableList()
        {
            return GetPropertyInfo().GetAllLayerFolderName();
        }

        /// <summary>
        /// 获取所有顶底名称列表
        /// </summary>
        /// <returns>字典key:guid, value:顶底名称</returns>
        public Dictionary<string, string> GetAllMarkItemDict()
        {
            return GetPropertyInfo().GetAllMarkItemGuidAndName();
        }

        /// <summary>
        /// 删除井顶
        /// </summary>
        /// <param name="record">data结构删除井顶的结构体数据</param>
        /// <returns>成功/失败</returns>
        public bool DeleteWellTopData(RecordOfWellTop record)
        {
            // Returns false when no table exists for the well and suit. Otherwise it deletes the
            // row whose id matches record.Did, and the result is whatever the table save returns.
            IPointList pointList = _project.getWellDataPoint(record.WellCode, record.SuitName);
            if (pointList == null)
            {
                return false;
            }

            pointList.deleteData(record.Did);
            return _project.saveWellDataTable(record.WellCode, record.SuitName);
        }

        /// <summary>
        /// 获取井数据表名
        /// </summary>
        /// <param name="folderGuid">文件夹guid</param>
        /// <returns>井数据表名</returns>
        public string GetSuitName(string folderGuid)
        {
            return GetPropertyInfo().GetMarkFolderProperty(folderGuid).TableName;
        }

        /// <summary>
        /// 获取结果目录名称
        /// </summary>
        /// <param name="dataResult">枚举结果文件夹类型</param>
        /// <returns>结果目录名称</returns>
        public string getDataResult(ProSubDirType dataResult)
        {
            return _project.getDataResult(dataResult);
        }

        /// <summary>
        /// 刷新井示意图
        /// </summary>
        /// <param name="isTrigger">触发标识（工区那面判断是否项目有修改）</param>
        /// <returns>true="刷新成功"</returns>
        public bool refreshResults(bool isTrigger = false)
        {
            return _project.refreshResults(isTrigger);
        }

        /// <summary>
        /// 获取单井井模板数据
        /// </summary>
        /// <param name="templateName">模板名</param>
        /// <param name="wellCode">井编号</param>
        /// <returns>井模板数据</returns>
        public virtual WellTemplateInfo GetWellTemplateData(string templateName, string wellCode)
        {
            TemplateData templateInfo = TemplateManagerInstance().GeTemplateData(templateName);
            // The converter gets a fresh update object from NewUpdateTemplateData. Unlike
            // ConvertTemplateData, this path neither applies the stored attribute bindings nor
            // saves the template.
            WellTemplateConvert templateConvert = new BELNEZA.BaseWellUI.TemplageConvert.WellTemplateConvert(_project, 0);
            WellTemplateInfo wellsTemplateInfo = templateConvert.ConvertTemplateInfo(templateInfo, new List<string> { wellCode }, templateConvert.NewUpdateTemplateData());
            return wellsTemplateInfo;
        }

        /// <summary>
        /// 转换井模板数据
        /// </summary>
        ///  <param name="templateName">模板名</param>
        /// <param name="wellCodeList">井编号列表</param>
        /// <param name="hasHeadView">是否包含头部视图， true=包含，默认为为带头部视图</param>
        /// <param name="isRefresh">是否刷新多井模板数据 true=刷新，默认为不刷新</param>
        /// <param name="updateTemplate">模板更新数据 null=初始化更新数据</param>
        /// <returns>井模板数据</returns>
        public virtual WellTemplateInfo ConvertTemplateData(string templateName, List<string> wellCodeList, bool hasHeadView = true, bool isRefresh = true,
            UpdateTemplateData updateTemplate = null)
        {
            TemplateData templateInfo = TemplateManagerInstance().GeTemplateData(templateName);

            //添加模版绑定的属性
            AddCfgAttribute(templateInfo, updateTemplate);

            // The template is saved back before conversion, so the stored template keeps the
            // refreshed attribute names.
            TemplateManagerInstance().SaveTemplate(templateName, templateInfo);
            WellTemplateConvert templateConvert = new BELNEZA.BaseWellUI.TemplageConvert.WellTemplateConvert(_project, 0);
            WellTemplateInfo wellsTemplateInfo = templateConvert.ConvertTemplateInfo(templateInfo, wellCodeList, updateTemplate);
            // When hasHeadView is true, the converted head height is forced to 0. When it is
            // false, the value from conversion is kept.
            if (hasHeadView)
            {
                wellsTemplateInfo.Wellproperty.HeadHeight = 0.0f;
            }

            return wellsTemplateInfo;
        }

        /// <summary>
        /// 新建模版
        /// </summary>
        /// <param name="tml">新建的模版名称</param>
        /// <returns>true=新建成功</returns>
        public bool NewTemplate(out string tml)
        {
            // The manager returns the new template's name. A null or empty name is treated as
            // failure, and tml still carries that value out.
            tml = TemplateManagerInstance().AddNewTemplate(TemplateModule.WellTemplate);
            if (string.IsNullOrEmpty(tml))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取ColorBarData颜色条
        /// </summary>
        /// <param name="colorTagName">颜色条名称</param>
        /// <returns>ColorBarData颜色条</returns>
        public ColorBarData GetColorBarData(string colorTagName)
        {
            return ColorTemplateConvert.GetColorBarData(_project, colorTagName);
        }

        /// <summary>
        /// 添加井顶
        /// </summary>
        /// <param name="record">井顶数据结构</param>
        /// <returns>标志层数据，null=add失败</returns>
        public MarkData AddWellTop(RecordOfWellTop record)
        {
            //1、获取对应的井顶表
            string wellCode = record.WellCode;
            string suitName = record.SuitName;

            // Returns null without creating anything when the suit table for this well cannot be
            // found.
            IPointList pointList = _project.getWellDataPoint(wellCode, suitName);
            if (pointList == null)
            {
                return null;
            }

            //2、获取井倾斜数据
            List<AdjustParam> trackDataList = GetTrackDataList(wellCode);
            WellBasic wellBasic = _project.getWellBasicByCode(wellCode);

            //3、构造井顶数据
            IPoint point = pointList.createPoint();
            // MarkData wraps the new point, so the property assignments below write into the point
            // that belongs to pointList.
            MarkData markData = new MarkData(point);

            markData.Name = record.TopName;
            markData.Md = record.Md;

            // Converts the measured depth to TVD and X/Y along the well's active deviation track.
            AdjustParam adjustParam = DeviationAdjust.GetMdToTvdData(markData.Md, trackDataList, wellBasic);

            markData.Tvd = adjustParam.Tvd;
            // TVDSS is the kelly bushing elevation minus TVD. For example, ElevKB 35 and TVD 1200
            // give TVDSS -1165.
            markData.Tvdss = wellBasic.ElevKB - adjustParam.Tvd;
            markData.X = adjustParam.X;
            markData.Y = adjustParam.Y;
            // Type 1 maps to "Fault". Every other value of record.Type leaves the top as
            // "Horizon".
            markData.Type = "Horizon";

            if (record.Type == 1)
            {
                markData.Type = "Fault";
            }

            // TWT is recomputed for the new point before the save, so it is in place when the
            // table is written.
            CalcWellMarkData(wellCode, new List<IPoint> { point });

            //4、将顶数据保存到对应的井顶中
            if (!_project.saveWellDataTable(wellCode, suitName))
            {
                return null;
            }

            return markData;
        }

        /// <summary>
        /// 更新井顶数据
        /// </summary>
        /// <param name="record">井顶数据，EditWellTopInfo = {did, topName, wellCode, suitName, md, tvd, tvdss, x, y, type}</param>
        /// <returns>true=成功</returns>
        public bool UpdateWellTop(RecordOfWellTop record)
        {
            //1、获取井顶点数据
            string wellCode = record.WellCode;
            string suitName = record.SuitName;
            IPointList pointList = _project.getWellDataPoint(wellCode, suitName);
            if (pointList == null)
            {
                return false;
            }

            WellBasic wellBasic = _project.getWellBasicByCode(wellCode);

            List<AdjustParam> trackDataList = GetTrackDataList(wellCode);
            // The point is matched by comparing its guid string with record.Did. The first match
            // is used.
            IPoint point = pointList.getAllPoint().FirstOrDefault(d => d.getGuid().ToString() == record.Did);

            MarkData mark = new MarkData(point);
            // Only MD is taken from the record; the point's name and type are left as they are.
            // TVD, TVDSS, X and Y are all derived from the new MD.
            mark.Md = record.Md;

            AdjustParam adjustParam = DeviationAdjust.GetMdToTvdData(mark.Md, trackDataList, wellBasic);

            mark.Tvd = adjustParam.Tvd;
            mark.Tvdss = wellBasic.ElevKB - adjustParam.Tvd;
            mark.X = adjustParam.X;
            mark.Y = adjustParam.Y;

            CalcWellMarkData(wellCode, new List<IPoint> { point });

            return _project.saveWellDataTable(wellCode, suitName);
        }

        /// <summary>
        /// 更新模板绑定属性信息
        /// </summary>
        /// <param name="guids">模板绑定属性的guids</param>
        public void UpdateAttributes(Dictionary<string, string> guids)
        {
            // The same dictionary instance is reused across calls and is created only the first
            // time.
            if (_attributes == null)
            {
                _attributes = new Dictionary<string, string>();
            }

            // Clearing first means bindings that are missing from guids are dropped, not merged
            // with the previous set.
            _attributes.Clear();
 
            foreach (string keyValue in guids.Keys)
            {
                _attributes.Add(keyValue, guids[keyValue]);
            }
        }

        /// <summary>
        /// master编辑修改井顶
        /// </summary>
        /// <param name="record">编辑单井井顶数据</param>
        /// <returns>是否成功</returns>
        public bool EditWellTopUpdate(EditWellTopInfo record)
        {
            // 1、获取井顶点数据
            string wellCode = record.WellCode;
            string suitName = record.SuitName;
            IPointList pointList = _project.getWellDataPoint(wellCode, suitName);
            if (pointList == null)
            {
                return false;
            }

            List<AdjustParam> trackDataList = GetTrackDataList(wellCode);
            WellBasic wellBasic = _project.getWellBasicByCode(wellCode);

            IPoint point = pointList.getAllPoint().FirstOrDefault(d => d.getGuid().ToString() == record.Did);

            MarkData mark = new MarkData(point);
            mark.Name = record.TopName;
            AdjustParam adjustPara = new AdjustParam();

            // Domain says which depth record.Value holds: 0 means MD, 1 means TVD and 2 means
            // TVDSS. For any other value all three depths are left unchanged, and X/Y come from a
            // freshly constructed AdjustParam.
            if (record.Domain == 0)
            {
                mark.Md = record.Value;
                adjustPara = DeviationAdjust.GetMdToTvdData(mark.Md, trackDataList, wellBasic);
                mark.Tvd = adjustPara.Tvd;
                mark.Tvdss = wellBasic.ElevKB - adjustPara.Tvd;
            }
            else if (record.Domain == 1)
            {
                mark.Tvd = record.Value;
                mark.Tvdss = wellBasic.ElevKB - mark.Tvd;
                adjustPara = DeviationAdjust.GetTvdToMdData(mark.Tvd, trackDataList, wellBasic);
                mark.Md = adjustPara.Depth;
            }
            else if (record.Domain == 2)
            {
                mark.Tvdss = record.Value;
                // TVD is recovered from TVDSS as ElevKB minus TVDSS. For example, ElevKB 30 and
                // TVDSS -970 give TVD 1000, which is then converted to MD along the track.
                mark.Tvd = wellBasic.ElevKB - record.Value;
                adjustPara = DeviationAdjust.GetTvdToMdData(mark.Tvd, trackDataList, wellBasic);
                mark.Md = adjustPara.Depth;
            }

            // Runs for every domain, so X/Y always follow the depth chosen above.
            mark.X = adjustPara.X;
            mark.Y = adjustPara.Y;

            CalcWellMarkData(wellCode, new List<IPoint> { point });

            return _project.saveWellDataTable(wellCode, suitName);
        }

        /// <summary>
        /// 根据开始顶深度计算其井顶信息
        /// </summary>
        /// <param name="record">{did, topName, wellCode, suitName, md, tvd, tvdss, x, y, type}</param>
        /// <param name="depthType">读深类型0：md，1：tvd，2:tvdss</param>
        /// <param name="dipAngle">井倾角</param>
        /// <param name="dipAzim">井方位</param>
        /// <param name="topInfo">计算后的井顶信息</param>
        /// <returns>true=成功</returns>
        public bool CalcWellTopInfoByDepth(EditWellTopInfo record, int depthType, double dipAngle, double dipAzim, ref string[] topInfo)
        {
            //1、获取井顶点数据
            string wellCode = record.WellCode;
            // topInfo must already have at least 7 slots. Slot 0 is MD, 1 is TVD, 2 is TVDSS, 3
            // and 4 are the MD and TVD thickness to the next deeper top, and 5 and 6 are TVT and
            // TST. Slots 3–6 keep their incoming values when they cannot be computed.
            string suitName = record.SuitName;
            IPointList pointList = _project.getWellDataPoint(wellCode, suitName);
            if (pointList == null)
            {
                return false;
            }

            List<AdjustParam> trackDataList = GetTrackDataList(wellCode);
            WellBasic wellBasic = _project.getWellBasicByCode(wellCode);
            IPoint point = pointList.getAllPoint().FirstOrDefault(d => d.getGuid().ToString() == record.Did);

            // The existing point is moved to the trial depth only for these calculations. Name and
            // the three depths are restored before returning. X/Y are never touched here.
            MarkData mark = new MarkData(point);
            // 计算时暂把井顶点移到新深度，返回前还原，不改动已读入的井顶数据
            string oldName = mark.Name;
            double oldMd = mark.Md, oldTvd = mark.Tvd, oldTvdss = mark.Tvdss;
            mark.Name = record.TopName;
            AdjustParam adjustPara = new AdjustParam();
            if (depthType == 0)
            {
                mark.Md = record.Value;
                adjustPara = DeviationAdjust.GetMdToTvdData(mark.Md, trackDataList, wellBasic);
                mark.Tvd = adjustPara.Tvd;
                mark.Tvdss = wellBasic.ElevKB - adjustPara.Tvd;
            }
            else if (depthType == 1)
            {
                mark.Tvd = record.Value;
                mark.Tvdss = wellBasic.ElevKB - mark.Tvd;
                adjustPara = DeviationAdjust.GetTvdToMdData(mark.Tvd, trackDataList, wellBasic);
                mark.Md = adjustPara.Depth;
            }
            else if (depthType == 2)
            {
                mark.Tvdss = record.Value;
                mark.Tvd = wellBasic.ElevKB - record.Value;
                adjustPara = DeviationAdjust.GetTvdToMdData(mark.Tvd, trackDataList, wellBasic);
                mark.Md = adjustPara.Depth;
            }

            // 2、计算井顶Md,Tvd,Tvdss,Tvt,Tst数据
            topInfo[0] = mark.Md.ToString("f2");
            topInfo[1] = mark.Tvd.ToString("f2");
            topInfo[2] = mark.Tvdss.ToString("f2");

            double tvt = 0;
            double tst = 0;
            // Slots 5 and 6 are written only when the returned index is above -1. When there is no
            // dip data, or no dip row lies deeper than the trial MD, TVT and TST are computed or
            // skipped but not reported.
            if (CalcCurWellTopTVTTSTData(record.WellCode, record.SuitName, mark.Md, dipAngle, dipAzim, ref tvt, ref tst) > -1)
            {
                topInfo[5] = tvt.ToString("f2");
                topInfo[6] = tst.ToString("f2");
            }

            // 3、计算厚度数据
            //3.1、获取井顶表中所有的（标志层）数据，并按照md,tvt排序
            List<IPoint> points = pointList.getAllPoint().OrderBy(d => d.getDepth()).ToList().Where(d => d.getDepth() > mark.Md).ToList();

            // 3.2、计算下一条的torMd
            if (points.Count > 0)
            {
                MarkData upMark = new MarkData(points[0]);

                // Thickness is the next deeper top minus the trial depth. For example, trial MD
                // 1500 and next MD 1540.5 give "40.50".
                topInfo[3] = (upMark.Md - mark.Md).ToString("f2");
                topInfo[4] = (upMark.Tvd - mark.Tvd).ToString("f2");
            }

            // Restores the values saved above. The method only reports results; nothing here saves
            // the table.
            mark.Name = oldName;
            mark.Md = oldMd;
            mark.Tvd = oldTvd;
            mark.Tvdss = oldTvdss;
            return true;
        }

        /// <summary>
        /// 计算井顶的Tvt/Tst值
        /// </summary>
        /// <param name="wellCode">井编号</param>
        /// <param name="tableName">井顶表名</param>
        /// <param name="depthMd">深度值</param>
        /// <param name="dipAngle">井倾斜</param>
        /// <param name="dipAzim">井方位</param>
        /// <param name="tvt">tvt值</param>
        /// <param name="tst">tst值</param>
        /// <returns>dipDatas层序index</returns>
        private int CalcCurWellTopTVTTSTData(string wellCode, string tableName, double depthMd, double dipAngle, double dipAzim, ref double tvt, ref double tst)
        {
            // Dip data comes from the same well top table. Rows are sorted by depth, and only rows
            // that have both dip angle and dip azimuth are kept.
            List<DataRow> rows = GetMarkDataTable(wellCode, tableName);
            List<DipData> dipDatas = GetDipList(rows);
            if (dipDatas.Count == 0)
            {
                return -1;
            }

            double lastMd = 0, lastTvt = 0, lastTst = 0;
            // index is the first dip row deeper than depthMd, or -1 when none is deeper. In that
            // case lastMd, lastTvt and lastTst stay 0.
            int index = GetTopIndexByMd(dipDatas, depthMd, ref lastMd, ref lastTvt, ref lastTst);

            double curDipAngle = 0;
            double curDipAzim = 0;

            double curTVT = 0;
            double curTST = 0;

            // Interior rows (1 to Count-2) interpolate the formation dip between row index-1 and
            // row index at depthMd. For example, with rows at MD 1000, 1100 and 1200, depthMd 1050
            // gives index 1, and the dip is interpolated between 1100 and 1000.
            if (index > 0 && index < dipDatas.Count - 1)
            {
                curDipAngle = GetLineValue(dipDatas[index].Md, dipDatas[index - 1].Md, dipDatas[index].DipAngle, dipDatas[index - 1].DipAngle, depthMd);
                curDipAzim = GetLineValue(dipDatas[index].Md, dipDatas[index - 1].Md, dipDatas[index].DipAzimuth, dipDatas[index - 1].DipAzimuth, depthMd);
                // The interval length is the distance from depthMd to that deeper row. In the
                // example it is |1100 - 1050| = 50. Its TVT uses both the well's dip passed in and
                // the formation dip found here.
                curTVT = CalculateTvtData.GetTVTValue(GetMDTValue(depthMd, lastMd), dipAngle, dipAzim, curDipAngle, curDipAzim);
                curTST = CalculateTvtData.GetTSTValue(curTVT, curDipAngle);
                // Totals are the deeper row's stored TST/TVT plus this interval's increment.
                tst = lastTst + curTST;
                tvt = lastTvt + curTVT;
            }
            else
            {
                // Index 0 (first row already deeper) and -1 (none deeper) use the first row's dip.
                // Index Count-1 uses the last row's dip, with no interpolation.
                if (index <= 0)
                {
                    curDipAngle = dipDatas.First().DipAngle;
                    curDipAzim = dipDatas.First().DipAzimuth;
                }
                else
                {
                    curDipAngle = dipDatas.Last().DipAngle;
                    curDipAzim = dipDatas.Last().DipAzimuth;
                }

                // With index -1 the baseline MD is 0, so the interval equals depthMd itself.
                curTVT = CalculateTvtData.GetTVTValue(GetMDTValue(depthMd, lastMd), dipAngle, dipAzim, curDipAngle, curDipAzim);
                // In this branch only, the TST increment is rounded to float precision before it
                // is added.
                curTST = (float)CalculateTvtData.GetTSTValue(curTVT, curDipAngle);
                tst = lastTst + curTST;
                tvt = lastTvt + curTVT;
            }

            return index;
        }

        /// <summary>
        /// 按照两点算取插值
        /// </summary>
        /// <param name="md1">点1Md</param>
        /// <param name="md2">点2Md</param>
        /// <param name="v1">点1的倾角或方位角</param>
        /// <param name="v2">点2的倾角或方位角</param>
        /// <param name="md">插值的Md</param>
        /// <returns>插值</returns>
        private double GetLineValue(double md1, double md2, double v1, double v2, double md)
        {
            // Straight-line interpolation. For example, md1=1100, md2=1000, v1=10, v2=12 and
            // md=1050 give 2/-100 × (-50) + 10 = 11.
            double valueDelta = v2 - v1;
            double mdDelta = md2 - md1;

            // An md within 0.001 of md1 returns v1 directly, without using the slope.
            if (Math.Abs(md - md1) < 0.001f)
            {
                return v1;
            }

            return valueDelta / mdDelta * (md - md1) + v1;
        }

        /// <summary>
        /// 计算Md_top，排除导眼并
        /// </summary>
        /// <param name="md1">顶底深度</param>
        /// <param name="md2">目标井深度</param>
        /// <returns>MDT</returns>
        private double GetMDTValue(double md1, double md2)
        {
            // Absolute difference, so the order of the two arguments does not matter.
            return Math.Abs(md2 - md1);
        }

        /// <summary>
        /// 获取单井井倾列表
        /// </summary>
        /// <param name="rows">井数据列</param>
        /// <returns>井井倾列表</returns>
        private List<DipData> GetDipList(List<DataRow> rows)
        {
            List<DipData> dipDatas = new List<DipData>();
            foreach (var row in rows)
            {
                // DBNull.ToString() is empty, so rows missing either dip value are skipped.
                if (!string.IsNullOrEmpty(row[_dipAngle].ToString()) && !string.IsNullOrEmpty(row[_dipAzimuth].ToString()))
                {
                    var angle = Convert.ToDouble(row[_dipAngle]);
                    var azimuth = Convert.ToDouble(row[_dipAzimuth]);
                    var depth = Convert.ToDouble(row[_depthCol]);
                    var tvt = Convert.ToDouble(row[_tvtCol]);
                    var tst = Convert.ToDouble(row[_tstCol]);
                    dipDatas.Add(new DipData() { DipAzimuth = azimuth, DipAngle = angle, Md = depth, Tst = tst, Tvt = tvt });
                } 
            }

            return dipDatas;
        }

        /// <summary>
        /// 获取单口井井顶数据表行数据
        /// </summary>
        /// <param name="wellCode">井编号</param>
        /// <param name="tableName">井顶表名</param>
        /// <returns>单口井井顶数据表行列表</returns>
        private List<DataRow> GetMarkDataTable(string wellCode, string tableName)
        {
            IPointList points = _project.getWellDataPoint(wellCode, tableName);
            // Works on a copy so the filtering and sorting below never change the project's table.
            DataTable table = points.getTable().Copy();

            List<DataRow> rows = new List<DataRow>();
            if (table.Rows.Count == 0)
            {
                // An empty table yields an empty list, which makes GetDipList empty and makes the
                // TVT/TST calculation return -1.
                return rows;
            }

            // Drops rows with no value in the point list's depth column and sorts the rest
            // ascending. Field<double> requires that column to hold doubles.
            EnumerableRowCollection<DataRow> query = table.AsEnumerable().Where(d => !d.IsNull(points.getDepthCol()));
            query = query.OrderBy(d => d.Field<double>(points.getDepthCol()));
            // If every row has a null depth, the filter leaves nothing and table stays as the full
            // unfiltered copy.
            if (query != null && query.Count() != 0)
            {
                table = query.CopyToDataTable();
            }

            for (int i = 0; i < table.Rows.Count; i++)
            {
                rows.Add(table.Rows[i]);
            }

            if (rows.Count > 0)
            {
                // Sorts again by the fixed "depth" column name, which GetDipList also reads.
                rows = rows.OrderBy(d => Convert.ToDouble(d[_depthCol])).ToList();
            }

            return rows;
        }

        /// <summary>
        /// 通过顶深度获取dipData层序索引
        /// </summary>
        /// <param name="dipDatas">井倾数据列表</param>
        /// <param name="topMd">井顶深度</param>
        /// <param name="lastMd">goal的井倾信息</param>
        /// <param name="lastTvt">gaol的tvt</param>
        /// <param name="lastTst">gaol的tst</param>
        /// <returns>index层序</returns>
        private int GetTopIndexByMd(List<DipData> dipDatas, double topMd, ref double lastMd, ref double lastTvt, ref double lastTst)
        {
            // Expects dipDatas in ascending MD, as GetMarkDataTable provides, so the first
            // strictly deeper row is the nearest one below topMd. A row at exactly topMd is not
            // chosen.
            for (int i = 0; i < dipDatas.Count; i++)
            {
                if (dipDatas[i].Md > topMd)
                {
                    lastMd = dipDatas[i].Md;
                    lastTvt = dipDatas[i].Tvt;
                    lastTst = dipDatas[i].Tst;
                    return i;
                }
            }

            // When no row is deeper, the ref values are left as the caller set them.
            return -1;
        }

        /// <summary>
        /// 获取所有小层名称列表
        /// </summary>
        /// <returns>字典key:guid, value:小层名称</returns>
        public Dictionary<string, string> GetAllSmallLayerItemDict()
        {
            return GetPropertyInfo().GetAllSmallLayerItemGuidAndName();
        }

        /// <summary>
        /// 根据guid获取层文件夹属性
        /// </summary>
        /// <param name="layerfolderGuid">层文件夹guid</param>
        /// <returns>层属性</returns>
        public LayerFolderProperty GetLayerFolderProperty(string layerfolderGuid)
        {
            return GetPropertyInfo().GetLayerFolderPropByGUID(layerfolderGuid);
        }

        /// <summary>
        /// 根据井名称得到井顶信息
        /// </summary>
        /// <param name="record">井顶数据</param>
        /// <param name="topInfo">计算后的井顶信息</param>
        /// <returns>true=Success  false=Fail</returns>
        public bool GetWelTopInfoByName(EditWellTopInfo record, ref string[] topInfo)
        {
            // 1、获取井顶点数据
            string wellCode = record.WellCode;
            string suitName = record.SuitName;

            IPointList pointList = _project.getWellDataPoint(wellCode, suitName);
            if (pointList == null)
            {
                return false;
            }

            List<MarkData> markDatas = new List<MarkData>();
            // Tops are ordered by depth, so neighbouring list entries are neighbouring tops in the
            // well.
            foreach (var item in pointList.getAllPoint().OrderBy(d => d.getDepth()))
            {
                MarkData markData = new MarkData(item);
                markDatas.Add(markData);
            }

            // 2、得到当前井顶的数据
            int topIndex = markDatas.FindIndex(d => d.Name == record.TopName);
            if (topIndex < 0)
            {
                return false;
            }
            MarkData curMarkData = markDatas[topIndex];

            // 3、计算井顶Md,Tvd,Tvdss,Tvt,Tst数据，倾角，方位角数据
            topInfo[0] = curMarkData.Md.ToString("f2");
            topInfo[1] = curMarkData.Tvd.ToString("f2");
            topInfo[2] = curMarkData.Tvdss.ToString("f2");

            // Dip angle and azimuth are formatted with the default ToString, not "f2" like the
            // depths.
            topInfo[7] = curMarkData.DipAngle.ToString();
            topInfo[8] = curMarkData.DipAzimuth.ToString();

            // 4、计算厚度数据
            if (topIndex == markDatas.Count - 1)
            {
                topInfo[3] = "";
                topInfo[4] = "";
                topInfo[5] = "";
                topInfo[6] = "";
            }
            else
            {
                int nextIndex = topIndex + 1;
                MarkData downMarkData = markDatas[nextIndex];
                // Thickness is the next deeper top minus this top. For example, MD 1200 and 1235.4
                // give "35.40".
                topInfo[3] = (downMarkData.Md - curMarkData.Md).ToString("f2");
                topInfo[4] = (downMarkData.Tvd - curMarkData.Tvd).ToString("f2");

                // These are the stored TVT/TST of the top itself, not values recalculated here.
                topInfo[5] = curMarkData.Tvt.ToString("f2");
                topInfo[6] = curMarkData.Tst.ToString("f2");
            }

            return true;
        }

        /// <summary>
        /// 计算井标志层其它附加数据
        /// </summary>
        /// <param name="wellCode">井编号</param>
        /// <param name="markPointList">标志点数据列表</param>
        public void CalcWellMarkData(string wellCode, List<IPoint> markPointList)
        {
            // Leaves the points unchanged when the well has no active track property.
            List<WellTrackData> trackDatas = GetActionTrackDatas(wellCode);
            if (trackDatas == null)
            {
                return;
            }

            List<TwtAndTvdss> listTwtVals = RtDataHelper.GetTwtAndTvdss(_project, wellCode);

            // Rewrites TWT on each given point from its TVD, using the well's time–depth pairs. It
            // does not save. Every editing method in this class calls it before saveWellDataTable.
            TwtFormula.UpdateWellTopTwtByTvd(markPointList, listTwtVals);
        }

        /// <summary>
        /// 获取井顶添加顶底的适配信息
        /// </summary>
        /// <param name="tableName">井顶数据表名</param>
        /// <returns>适配添加顶底AddSuitInfo对象</returns>
        public AddSuitInfo GetAddSuitInfo(string tableName)
        {
            var objMarkFolderProperty = GetPropertyInfo().GetMarkFolderPropertyByTableName(tableName);
            string doubleInteprtationGuid = objMarkFolderProperty.Guid;
            // The top names come from the folder guid found through the table name, in the order
            // the tops business returns them.
            List<string> listTopName = _wellTopsBussiness.GetMarkItemPostion(doubleInteprtationGuid);

            AddSuitInfo addSuitInfo = new AddSuitInfo() { TopNames = new StringArray(), SuitName = tableName };
            addSuitInfo.TopNames.Values.AddRange(listTopName);

            return addSuitInfo;
        }

        /// <summary>
        /// 保存项目目前已存在井顶的井位
        /// </summary>
        /// <param name="wellCode">井编码，保存的井位</param>
        /// <param name="tableName">井顶数据表名</param>
        public void SaveWellMark(string wellCode, string tableName)
        {
            // 判断当前井顶的井位是否已经在界面上
            MarkFolderProperty doubleInterpretationProp = GetPropertyInfo().GetMarkFolderPropertyByTableName(tableName);
            // The well code is added only when it is missing, and the property file is saved only
            // in that case. A well already listed causes no write.
            if (!doubleInterpretationProp.WellCodeList.Contains(wellCode))
            {
                // 如果不存在, 保存在界面上
                doubleInterpretationProp.WellCodeList.Add(wellCode);

                // 保存属性到工区
                GetPropertyInfo().SaveData(PropertyType.MarkFolderProp);
            }
        }

        /// <summary>
        /// 根据md值创建对应的顶底数据结构
        /// </summary>
        /// <param name="markGuid">标志层guid</param>
        /// <param name="topName">顶底名称</param>
        /// <param name="did">顶底的guid</param>
        /// <param name="toptype">打底类型Horizon = 0, TopBottom = 1, Faults = 2, Legend = 3</param>
        /// <returns>添加井顶结构的属性</returns>
        public InitWellTop MakeInitWellTop(string markGuid, string topName, string did, uint toptype)
        {
            MarkItemProperty objMarkItemProperty = GetPropertyInfo().GetMarkItemProperty(markGuid, topName);
            // Sets the shared mark item property's MarkType to toptype, so the change is visible
            // to later reads of that property, not just to this result.
            objMarkItemProperty.MarkType = (MarkType)toptype;

            InitWellTop objInitWellTop = new InitWellTop();

            // 2、打底类型，层线类型
            objInitWellTop.TopProp = PropertyWellTopInit.NewPropertyWellTop((uint)objMarkItemProperty.MarkType);

            // 创建井顶时，层位的线类型默认都为None
            objInitWellTop.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
            objInitWellTop.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;

            // 当前层位的类型是TopBottom的情况
            if (objMarkItemProperty.MarkType == MarkType.TopBottom)
            {
                if (objMarkItemProperty.LineType == SurfaceLineType.InvisiblePath)
                {
                    // 不可见线（yes属性都为空）时TopBottom的层线默认为none
                    objInitWellTop.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
                    objInitWellTop.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
                }
                else if (objMarkItemProperty.LineType == SurfaceLineType.VisiblePath)
                {
                    // 可见线（yes属性都为虚线）时TopBottom的层线默认为虚线
                    objInitWellTop.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.Dash;
                    objInitWellTop.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.Dash;
                }
                else
                {
                    // 正常线（yes属性都为实线）时TopBottom的层线默认都为实线
                    objInitWellTop.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.Solid;
                    objInitWellTop.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.Solid;
                }
            }

            // 3、名称，赋值guid
            objInitWellTop.TopProp.Name = objMarkItemProperty.ShowName;
            // The signed ARGB int is reinterpreted as uint. For example, opaque black -16777216
            // becomes 4278190080 (0xFF000000).
            objInitWellTop.TopProp.HorzLine.LineStyle.Color = (uint)objMarkItemProperty.ColorArgb;
            objInitWellTop.TopProp.InterWellLine.LineStyle.Color = (uint)objMarkItemProperty.ColorArgb;
            objInitWellTop.TopProp.PropId = objMarkItemProperty.Guid;
            objInitWellTop.TopProp.ZoomStyle.PureColor = (uint)objMarkItemProperty.ZoneColorArgb;

            // 4、井顶did，段值
            objInitWellTop.Did = did;
            return objInitWellTop;
        }

        /// <summary>
        /// master编辑井顶属性
        /// </summary>
        /// <param name="dataProp">工区中的井树中打底对象属性</param>
        /// <returns>修改后临时存贮的井顶属性结构</returns>
        public UpdatePropertyWellTopInfo MakeUpdateWellTopProp(DataProperty dataProp)
        {
            UpdatePropertyWellTopInfo updateWellInfo = null;
            // Returns null when no property is given or when its mark folder cannot be found. A
            // result is built only when both exist.
            if (dataProp == null)
            {
                return updateWellInfo;
            }

            MarkItemProperty markItemProp = dataProp as MarkItemProperty;

            // 1、获取井顶表三层
            MarkFolderProperty markFolderProperty = GetPropertyInfo().GetMarkFolderProperty(markItemProp.MarkFolderGuid);
            if (markFolderProperty == null)
            {
                return updateWellInfo;
            }

            updateWellInfo = new UpdatePropertyWellTopInfo();
            // Unlike MakeInitWellTop, this also carries the suit table name. It does not change
            // the item's MarkType.
            updateWellInfo.SuitName = markFolderProperty.TableName;

            // 2、打底类型，层线类型
            updateWellInfo.TopProp = PropertyWellTopInit.NewPropertyWellTop((uint)markItemProp.MarkType);

            // 创建井顶时，层位的线类型默认都为None
            updateWellInfo.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
            updateWellInfo.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;

            // 当前层位是TopBottom的情况
            if (markItemProp.MarkType == MarkType.TopBottom)
            {
                if (markItemProp.LineType == SurfaceLineType.InvisiblePath)
                {
                    // 不可见线（yes属性都为空）时TopBottom的层线默认为none
                    updateWellInfo.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
                    updateWellInfo.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
                }
                else if (markItemProp.LineType == SurfaceLineType.VisiblePath)
                {
                    // 可见线（yes属性都为虚线）时TopBottom的层线默认为虚线
                    updateWellInfo.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.Dash;
                    updateWellInfo.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.Dash;
                }
                else
                {
                    // 正常线（yes属性都为实线）时TopBottom的层线默认都为实线
                    updateWellInfo.TopProp.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.Solid;
                    updateWellInfo.TopProp.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.Solid;
                }
            }

            // 3、名称，赋值guid
            updateWellInfo.TopProp.PropId = markItemProp.Guid;
            updateWellInfo.TopProp.Name = markItemProp.ShowName;
            updateWellInfo.TopProp.HorzLine.LineStyle.Color = (uint)markItemProp.ColorArgb;
            updateWellInfo.TopProp.InterWellLine.LineStyle.Color = (uint)markItemProp.ColorArgb;
            updateWellInfo.TopProp.ZoomStyle.PureColor = (uint)markItemProp.ZoneColorArgb;
            return updateWellInfo;
        }

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <returns>模板列表</returns>
        public List<string> GetTemplateList()
        {
            return _project.GetTemplateManager().GetaAllTemplateNames(TemplateModule.WellTemplate);
        }

        /// <summary>
        /// 保存对比剖面的上下线视图
        /// </summary>
        public void SaveContrastSection()
        {
            // Writes out the contrast section properties, including changes made to objects
            // returned by GetSectionPropertyByGuid or GetSectionPropertyByName.
            GetPropertyInfo().SaveData(PropertyType.ContrastSectionProp);
        }

        /// <summary>
        /// Convert wellCode to wellProperty
        /// </summary>
        /// <param name="wellCode">井编号</param>
        /// <returns>井属性</returns>
        public WellProperty GetWellPropertyByWellCode(string wellCode)
        {
            return GetPropertyInfo().GetWellPropertyByWellCode(wellCode);
        }

        /// <summary>
        /// 获取打印图片临时文件
        /// </summary>
        /// <returns>文件途径</returns>
        public string PrintPreviewImagePath()
        {
            // ProjectPath is joined by plain concatenation, so it must already end with a path
            // separator.
            string dir = ProjectPath() + "PrintConfig\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            int fileCount = Directory.GetFiles(dir).Length;
            // The name counts the files already in the folder. For example, two existing files
            // give temp3.png.
            string name = String.Format("temp{0}.png", fileCount + 1);
            return dir + name;
        }

        /// <summary>
        /// 移除打印临时图片文件
        /// </summary>
        public void ClearPrintPreviewTempFile()
        {
            string dir = ProjectPath() + "PrintConfig";
            if (Directory.Exists(dir))
            {
                // Files are removed first because Directory.Delete without the recursive flag
                // requires an empty directory.
                foreach (var item in Directory.GetFiles(dir))
                {
                    File.Delete(item);
                }

                Directory.Delete(dir);
            }
        }

        /// <summary>
        /// 通过GUID在工区中查找地震数据路径
        /// </summary>
        /// <param name="guid">属性guid</param>
        /// <value>地震体数值路径</value>
        public string GetSeismicPath(string guid)
        {
            // Single quotes are doubled so the guid stays inside the quoted filter. For example,
            // a'b becomes guid='a''b'. A null guid becomes an empty one.
            string filter = String.Format("guid='{0}'", (guid ?? string.Empty).Replace("'", "''"));
            List<SesmicEntity> seisVolumes;
            // An empty string is returned both when the query fails and when it finds nothing.
            // Otherwise the first match's path is returned.
            if (!_project.getEntityList<SesmicEntity>(filter, out seisVolumes))
            {
                return "";
            }

            if (seisVolumes.Count == 0)
            {
                return "";
            }

            return seisVolumes[0].FilePath;
        }

        /// <summary>
        /// 获取ColorBarData颜色条信息
        /// </summary>
        /// <param name="sesmicProperty">地震体数据属性</param>
        /// <returns>ColorBarData颜色条信息</returns>
        public ColorBarData GetColorBarData(SesmicProperty sesmicProperty)
        {
            if (sesmicProperty == null || string.IsNullOrEmpty(sesmicProperty.ColorTagName))
            {
                // Without a property or a colour tag name, the default colour file is loaded
                // instead of a template.
                return ColorTemplateConvert.LoadClrFile();
            }

            ColorTagData colorTag = null;
            // A customized tag is read from the seismic config under the project path. Otherwise
            // the shared colour template with that name is used.
            if (sesmicProperty.CustomizeColorTag)
            {
                colorTag =
                    TemplateManagerInstance()
                        .GetColorTemplateManager()
                        .GetColorTagData(sesmicProperty.GetSesmicConfigPath(ProjectPath()), sesmicProperty.GetCustomizeColorName());
            }
            else
            {
                colorTag = TemplateManagerInstance().GetColorTemplateManager().GetColorTagData(sesmicProperty.ColorTagName);
            }

            GradienData gradienData = TemplateManagerInstance().GetGradienProTemplateManager().GetGradienTempData(sesmicProperty.TemplateName);
            // Recomputes the tag axis values for this volume's amplitude range through the
            // gradient template. Because colorTag is passed by ref, the object may be replaced.
            ColorTagData.CalNewAxisValue(ref colorTag, sesmicProperty.AmpMaxVal, sesmicProperty.AmpMinVal, gradienData);

            ColorBarData clrBarData = new ColorBarData();
            // Opacity is the inverse of the percent, scaled to 0–255 and truncated. For example,
            // 0.3 gives 255 - 76.5 = 178.5, which becomes 178.
            int opacity = (int)(255 - colorTag.OpacityPercent * 255);
            IntArray intArray = new IntArray();
            intArray.Values.Add(opacity);
            clrBarData.OpacityBar = Google.Protobuf.WellKnownTypes.Any.Pack(intArray);
            foreach (TagData tagData in colorTag.TagList)
            {
                // Tags without an axis value are skipped entirely, so Pos, Clr and MarkValue stay
                // the same length and index-aligned.
                if (tagData.AxisValue != null)
                {
                    clrBarData.Pos.Add((float)tagData.FPos);
                    clrBarData.Clr.Add((uint)(tagData.NewColorArgb));
                    clrBarData.MarkValue.Add((float)tagData.AxisValue);
                }
            }

            return clrBarData;
        }

        /// <summary>
        /// Convert X_SectionWellList to List SectionWell
        /// </summary>
        /// <param name="x_secWellList">剖面井列表数据</param>
        /// <returns>剖面井列表</returns>
        public List<SectionWell> ConvertSecWellList(X_SectionWellList x_secWellList)
        {
            List<SectionWell> secWells = new List<SectionWell>();
            // A null list gives an empty result instead of null.
            if (x_secWellList == null)
            {
                return secWells;
            }

            foreach (var sectionWell in x_secWellList.XSecWell)
            {
                // Keeps the input order. Each well's display name is looked up by code in the
                // project.
                SectionWell secWell = new SectionWell(sectionWell.WellCode, sectionWell.DefaultTemplate, sectionWell.TemplateName);
                secWell.StartDepth = sectionWell.ShowTop;
                secWell.IsShow = sectionWell.Show;
                secWell.WellName = _project.getWellNameByCode(sectionWell.WellCode);
                secWells.Add(secWell);
            }

            return secWells;
        }

        /// <summary>
        /// 设置是否触发数据库add，delete，modify事件
        /// </summary>
        /// <returns>bool  true:触发DB事件</returns>
        public bool IsInvokeDBModify()
        {
            return _bInvokeDataBaseModify;
        }

        /// <summary>
        /// 设置是否触发数据库add，delete，modify事件
        /// </summary>
        /// <param name="bInvoke">true:触发DB事件，false：不触发</param>
        public void SetInvokeDBModify(bool bInvoke)
        {
            _bInvokeDataBaseModify = bInvoke;
        }

        /// <summary>
        /// 获取井倾属性
        /// </summary>
        /// <param name="wellCode">井编号</param>
        /// <returns>井倾数据</returns>
        private List<AdjustParam> GetTrackDataList(string wellCode)
        {
            List<AdjustParam> trackDataList = new List<AdjustParam>();
            // The table comes from the well's activated track. A missing table gives null, while a
            // table with no points gives an empty list.
            string tableName = GetPropertyInfo().GetActivationTrackTabName(wellCode);
            IPointList pointList = _project.getWellDataPoint(wellCode, tableName);
            if (pointList == null)
            {
                return null;
            }

            foreach (var item in pointList.getAllPoint())
            {
                // Each track point is wrapped and then turned into the AdjustParam form that
                // DeviationAdjust converts with.
                WellTrackData trackData = new WellTrackData(item);
                AdjustParam param = GetAdjustParam(trackData);
                trackDataList.Add(param);
            }

            return trackDataList;
        }

        /// <summary>
        /// 获取单点井倾
        /// </summary>
        /// <param name="trackData">井倾原始数据</param>
        /// <returns>处理后的井倾数据</returns>
        private AdjustParam GetAdjustParam(WellTrackData trackData)
        {
            AdjustParam param = new AdjustParam();
            param.SetData(trackData);
            return param;
        }

        /// <summary>
        /// 获取井倾数据列表
        /// </summary>
        /// <param name="wellCode">计算对应的井编号</param>
        /// <returns>井倾列表</returns>
        private List<WellTrackData> GetActionTrackDatas(string wellCode)
        {
            TrackProperty objActivationWellTrack = null;
            // Returns null when no active track is defined for the well. CalcWellMarkData relies
            // on this to skip its work.
            if (!GetPropertyInfo().GetActivationTrack(wellCode, ref objActivationWellTrack))
            {
                return null;
            }

            List<WellTrackData> trackDatas = new List<WellTrackData>();
            var pointList = _project.getWellDataPoint(wellCode, objActivationWellTrack.TableName);
            foreach (var item in pointList.getAllPoint())
            {
                WellTrackData trackData = new WellTrackData(item);
                trackDatas.Add(trackData);
            }

            return trackDatas;
        }

        /// <summary>
        /// 添加模版绑定的属性
        /// </summary>
        /// <param name="templateInfo">模版数据</param>
        /// <param name="updateTemplate">模版更新数据</param>
        private void AddCfgAttribute(TemplateData templateInfo, UpdateTemplateData updateTemplate)
        {
            // A null argument is replaced by a local ClearType update list. Columns added here are
            // not seen by the caller in that case.
            if (updateTemplate == null)
            {
                updateTemplate = new UpdateTemplateData();
                updateTemplate.ModifyType = TemplateModifyType.ClearType;
                updateTemplate.UpdateItems = new List<TemplateItem>();
            }

            foreach (var tempData in templateInfo.WellTemplateDatas)
            {
                // Only text columns that already have an attribute-name list are rebuilt. Other
                // columns are left untouched.
                if (tempData is TextColumn && ((TextColumn)tempData).AttributeNames != null)
                {
                    ((TextColumn)tempData).AttributeNames.Clear();
                    if (_attributes != null)
                    {
                        foreach (string keyValue in _attributes.Keys)
                        {
                            // A column receives the field name of every bound field whose value
                            // equals its SourceGuid. For example, {f1:s1, f2:s1, f3:s2} gives a
                            // column with source s1 the names of f1 and f2. With no bindings the
                            // list ends up empty.
                            if (_attributes[keyValue].Equals(tempData.SourceGuid))
                            {
                                var dataFieldProp = GetProperty(PropertyType.WellDataFieldProp, keyValue) as BELNEZA.ModuleInterface.PropertyManager.Property.DataFieldProperty;
                                if (dataFieldProp != null)
                                {
                                    ((TextColumn)tempData).AttributeNames.Add(dataFieldProp.FieldName);
                                }
                            }
                        }
                    }

                    // Each column is added to the update list at most once, matched by ColGuid,
                    // and marked as modified.
                    if (!updateTemplate.UpdateItems.Any(d => d.ColGuid == tempData.ColGuid))
                    {
                        tempData.ModifyType = BELNEZA.Template.ModifyType.Modifyed;
                        updateTemplate.UpdateItems.Add(tempData);
                    }
                }
            }
        }
    }
}
