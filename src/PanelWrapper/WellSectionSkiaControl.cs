/*
 * Wraps a well-section view as a set of typed calls. Each call packs its arguments into an
 * InteropEventArgs and passes it to RaiseEvent with a WellSectionToolType code. A payload is
 * usually a protobuf message serialized with ToByteArray, a StringArray whose fields sit in a
 * fixed order, or a plain value. Query methods read the reply from ResultData, mostly only when
 * RaiseEvent returns true, and return null or a default otherwise. Most changing calls first call
 * StoreCurSuitLinesData, so the layer lines drawn on the view are stored before the change is
 * sent. Calls that build data from the project use _projectInterface, which only
 * BindProjectInterface sets.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Google.Protobuf;
using WellSectionUI.Interface;
using BELNEZA.Profile;
using BELNEZA.Template;
using WellSectionUI.Section;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.BaseWellUI;

namespace WellSectionUI.PanelWrapper
{
	/// <summary>
	/// Description of WellSectionControl.
	/// </summary>
	public class WellSectionSkiaControl : BELNEZA.BaseWellUI.WellControl, WellSectionEventInterface
	{
		/// <summary>
		/// Null until BindProjectInterface runs. Every method that reads it dereferences it
		/// directly, so those methods throw NullReferenceException if called before binding.
		/// </summary>
		private WellSectionProjectInterface _projectInterface;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Construction does not bind the project interface; BindProjectInterface must follow
		/// before any project-backed call.
		/// </summary>
		public WellSectionSkiaControl(BELNEZA.InteropInterface2D interopInterface, BELNEZA.Panel2D panel)
            : base(interopInterface, panel)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
            InitializeComponent();
		}
        public void BindProjectInterface(WellSectionProjectInterface projectInterface)
        {
            _projectInterface = projectInterface;
        }

        /// <summary>
        /// Returns null when RaiseEvent reports false; otherwise the whole reply byte array is
        /// parsed as one ProfileGlobalInfo.
        /// </summary>
        public BELNEZA.Profile.ProfileGlobalInfo GetProfileGlobalInfo()
        {
            BELNEZA.Profile.ProfileGlobalInfo ProfileInfo = null;
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs();
            if (RaiseEvent(WellSectionToolType.SK_GetProfileGlobalInfo, e))
            {
                ProfileInfo = BELNEZA.Profile.ProfileGlobalInfo.Parser.ParseFrom(e.ResultData.DataArray);
            }
            return ProfileInfo;
        }

        public void ModifyGlobalInfo(BELNEZA.Profile.ProfileGlobalInfo profileInfo)
        {
            StoreCurSuitLinesData();
            // Callers such as SetDepthLineVisible and UpdateWellHeadSetting pass a freshly created
            // ProfileGlobalInfo with a single field assigned, so the message carries that one
            // change and defaults elsewhere.
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs(profileInfo.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_ModifyGlobalInfo, e);
        }

        public bool SetDepthLineVisible(bool isVisible)
        {
            // This stores lines once here and again inside ModifyGlobalInfo, so the store event is
            // raised twice per call.
            StoreCurSuitLinesData();
            BELNEZA.Profile.ProfileGlobalInfo profileInfo = new BELNEZA.Profile.ProfileGlobalInfo();

            profileInfo.ShowDepthLine = isVisible;
            ModifyGlobalInfo(profileInfo);

            //剖面重绘
            UpdateShowDepthLine();
            // Returns true whatever the outcome of the events raised above.
            return true;
        }
        //控制深度单位是否隐藏
        public bool SetShowRepeatMDDepthUnit(bool isVisible)
        {
            // The flag is sent as a plain bool. This call does not store lines first, and it
            // returns true regardless of RaiseEvent's result.
            RaiseEvent(WellSectionToolType.SK_Section_ShowRepeatMDDepthUnit, new BELNEZA.InteropEventArgs(isVisible));
            return true;
        }

        /// <summary>
        /// 修改保存关联线的模式
        /// </summary>
        /// <param name="connectLineMode"></param>
        public void ModifyConnectLineMode(BELNEZA.Profile.ConnectLineMode connectLineMode)
        {
            StoreCurSuitLinesData();
            BELNEZA.Profile.ProfileGlobalInfo profileInfo = new ProfileGlobalInfo();
            // Only ConnectMode is assigned. The args are then built inline rather than through
            // ModifyGlobalInfo, so lines are stored once.
            profileInfo.ConnectMode = connectLineMode;

            BELNEZA.InteropEventArgs newData = new BELNEZA.InteropEventArgs(profileInfo.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_ModifyGlobalInfo, newData);
        }

        public BELNEZA.Profile.SectionWndSetting GetSectionWndSetting()
        {
            BELNEZA.Profile.SectionWndSetting SectionWndSetting = null;
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs();
            // Null is returned when RaiseEvent reports false.
            if (RaiseEvent(WellSectionToolType.SK_GetSectionWndSetting, e))
            {
                SectionWndSetting = BELNEZA.Profile.SectionWndSetting.Parser.ParseFrom(e.ResultData.DataArray);
            }
            return SectionWndSetting;
        }

        public BELNEZA.Profile.X_SectionSetting GetXSectionSetting()
        {
            BELNEZA.Profile.X_SectionSetting msg = null;
            BELNEZA.InteropEventArgs res = new BELNEZA.InteropEventArgs();
            // Null is returned when RaiseEvent reports false; otherwise the reply is parsed as one
            // X_SectionSetting.
            if (RaiseEvent(WellSectionToolType.SK_GetXSectionSetting, res))
            {
                msg = BELNEZA.Profile.X_SectionSetting.Parser.ParseFrom(res.ResultData.DataArray);
            }

            return msg;
        }

        /// <summary>
        /// 根据子剖面信息，更新剖面显示效果
        /// </summary>
        public void SetAttributeList(Dictionary<string, string> props)
        {
            StoreCurSuitLinesData();
            // No event is raised here; after the lines are stored, the attribute map goes to the
            // bound project interface.
            _projectInterface.UpdateAttributes(props);
        }
        public void ApplySectionWndSetting(SectionWndSetting sectionWndSetting)
        {
            StoreCurSuitLinesData();
            // The whole setting is serialized and sent in one event.
            BELNEZA.InteropEventArgs newData = new BELNEZA.InteropEventArgs(sectionWndSetting.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_UpdateSecWndSetting, newData);
        }

        public void ApplyXSection(BELNEZA.Profile.X_SectionSetting xsecSetting)
        {
            StoreCurSuitLinesData();

            RaiseEvent(WellSectionToolType.SK_XSection_UpdateX_SectionSetting, new BELNEZA.InteropEventArgs(xsecSetting.ToByteArray()));

        }

      public bool OpenContrastSection(OpenSectionWndMessage contrastMessage)
        {
            // Returns RaiseEvent's result directly. Unlike most calls here, it stores no lines
            // first.
            return RaiseEvent(WellSectionToolType.SK_Section_OpenContrastSectionWnd, new BELNEZA.InteropEventArgs(contrastMessage.ToByteArray()));
          
        }

      //加载井头视图
      public void OpenWellHeadView(OpenSectionWndMessage contrastMessage)
      {
          // The event's result is ignored, and no lines are stored before opening.
          RaiseEvent(WellSectionToolType.SK_Section_OpenWellHeadView, new BELNEZA.InteropEventArgs(contrastMessage.ToByteArray()));
          return;
      }
      //更新井头视图
      public void UpdateWellHeadView()
      {
          StoreCurSuitLinesData();
          // Sent with null args because the update needs no payload.
          RaiseEvent(WellSectionToolType.SK_Section_UpdateWellHeadView, null);
      }


       /// <summary>
        ///  设置是否立刻更新视图
        /// </summary>
        public void SetUpdateViewState(bool bUpdate)
       {
           StoreCurSuitLinesData();
           // The flag travels as a plain bool payload.
           RaiseEvent(WellSectionToolType.SK_SetUpdateViewState, new BELNEZA.InteropEventArgs(bUpdate));
       }

        /// <summary>
        /// 应用剖面模式
        /// </summary>
        /// <param name="templateName"></param>
        public void ApplySectionTemplate(string templateName, List<string> wellCodeList, bool hasHeadView = true, bool isRefresh = true, UpdateTemplateData updateTemplate = null)
        {
            //删除和添加井
            BELNEZA.WellTemplate.WellTemplateInfo info = _projectInterface.ConvertTemplateData(templateName, wellCodeList, hasHeadView, isRefresh, updateTemplate);

            // Order matters: lines are stored before the template built from the project is sent.
            // ApplyWellTemplate then picks which event receives it based on isRefresh.
            BeforeApplyWellTemplate(info, isRefresh);
            ApplyWellTemplate(info, isRefresh);
           
        }



      
        public void RefreshColorBarTemplate(string colorTagName)
        {
            StoreCurSuitLinesData();
            // The colour-bar data is looked up by tag name through the bound project interface and
            // forwarded whole.
            BELNEZA.Rendering.ColorBarData colorBarData = _projectInterface.GetColorBarData(colorTagName);
            RaiseEvent(WellSectionToolType.SK_RefreshColorBarTemplate, new BELNEZA.InteropEventArgs(colorBarData.ToByteArray()));
        }
        
        public void ChangeWellTemplate(string templateName, string wellCode)
        {
            StoreCurSuitLinesData();
            // The template data for one well is built by the project interface from the template
            // name and well code.
            BELNEZA.WellTemplate.WellTemplateInfo data = _projectInterface.GetWellTemplateData(templateName, wellCode);
            RaiseEvent(WellSectionToolType.SK_ChangeWellTemplate, new BELNEZA.InteropEventArgs(data.ToByteArray()));
        }
        /// <summary>
        /// 更改井名
        /// </summary>
        public void ChangeWellName(string wellCode, string wellName)
        {
            StoreCurSuitLinesData();
            // Well code goes at index 0 and new well name at index 1; this position order is the
            // layout the event carries.
            BELNEZA.BasePB.StringArray strArray = new BELNEZA.BasePB.StringArray();
            strArray.Values.Add(wellCode);
            strArray.Values.Add(wellName);
            RaiseEvent(WellSectionToolType.SnRefreshWellName, new BELNEZA.InteropEventArgs(strArray.ToByteArray()));
        }
        /// <summary>
        /// 获取井信息，轨迹信息
        /// </summary>
        /// <returns></returns>
        public BELNEZA.WellData.SingleWellInfo GetWellInfo(string wellCode)
        {
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs(wellCode);
            BELNEZA.WellData.SingleWellInfo wellInfo = null;
            // Read-only, so no lines are stored. Returns null when RaiseEvent reports false;
            // otherwise the reply is merged into a new message.
            if (RaiseEvent(WellSectionToolType.BG_ReadWellInfo, e))
            {
                wellInfo =new BELNEZA.WellData.SingleWellInfo();
                wellInfo.MergeFrom(e.ResultData.DataArray);
            }
            return wellInfo;
        }
        public void CheckWell(string wellCode)
        {
            // CheckWell, HideWell and DeleteWell share one shape: store lines, then send the well
            // code as a plain string under their own event code.
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_CheckWell, new BELNEZA.InteropEventArgs(wellCode));
        }
        public void HideWell(string wellCode)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_HideWell, new BELNEZA.InteropEventArgs(wellCode));
        }

        public void DeleteWell(string wellCode)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_DelWell, new BELNEZA.InteropEventArgs(wellCode));
        }

        /// <summary>
        /// 刷新某口井的轨迹曲线，设置角度和轨迹标识
        /// </summary>
        public void UpdateWellTrajectory(BELNEZA.WellData.SingleWellInfo wellInfo )
        {
            StoreCurSuitLinesData();
            // The whole well info, including its trajectory fields, is serialized as the payload.
            RaiseEvent(WellSectionToolType.BG_UpdateWellTraj, new BELNEZA.InteropEventArgs(wellInfo.ToByteArray()));
        }
        public void RefreshWellTrajectoryFromDB(string wellCode)
        {
            StoreCurSuitLinesData();
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs(wellCode);
            // Only the well code is sent; the event's result is not read back.
            RaiseEvent(WellSectionToolType.BG_RefreshWellTrajFromDB, e);

        }

        public void RefreshWellData()
        {
            StoreCurSuitLinesData();
            // The payload is the integer 0.
            RaiseEvent(WellSectionToolType.SK_RefreshWellData, new BELNEZA.InteropEventArgs(0));
        }
        public void RefreshWellColumnData(string wellCode, string tableName)
        {
            StoreCurSuitLinesData();
            // Well code at index 0, table name at index 1.
            BELNEZA.BasePB.StringArray strArray = new BELNEZA.BasePB.StringArray();
            strArray.Values.Add(wellCode);
            strArray.Values.Add(tableName);
            RaiseEvent(WellSectionToolType.IM_RefreshWellColumnData, new BELNEZA.InteropEventArgs(strArray.ToByteArray()));
        }
        public void RefreshColState(bool showEmptyCol)
        {
            // Sends the flag without storing lines first.
            RaiseEvent(WellSectionToolType.SK_RefreshColState, new BELNEZA.InteropEventArgs(showEmptyCol));
        }

        public void RefreshWellMark(string markfolderGuid)
        {
            MarkFolderProperty markFolder = _projectInterface.GetMarkFolderProperty(markfolderGuid);
            // Nothing is sent when the GUID resolves to no mark-folder property. Otherwise the
            // folder's table name is the payload.
            if(markFolder != null)
            {
                RaiseEvent(WellSectionToolType.SK_RefreshWellMarkByTableName, new BELNEZA.InteropEventArgs(markFolder.TableName));   
            }
        }

        /// <summary>
        /// 检查模式中列是否有倾角，如果有则增量发送给客户端
        /// </summary>
        /// <param name="baseProp"></param>

        public void CheckDipExplain(BELNEZA.ColumnProperty.ColumnPropertyBase baseProp)
        {
            // The whole column property is serialized; the event's result is not used.
            BELNEZA.InteropEventArgs args = new BELNEZA.InteropEventArgs(baseProp.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_CheckDipExplain, args);
            return;
        }
        //添加地震背景
        public void AddSeismicBackgroud(BELNEZA.SegyProc.SegySliceParamData SegySliceParam)
        {
          
            RaiseEvent(WellSectionToolType.SK_Section_AddSeismic, new BELNEZA.InteropEventArgs(SegySliceParam.ToByteArray()));
        }

        /// <summary>
        /// 获取连接线上可用于连接的列
        /// </summary>
        public List<WellSectionUI.Section.LocationColumn> GetLocationLineColumnNames()
        {
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs();
            // The reply is read from ResultData after this call without checking the returned
            // flag.
            RaiseEvent(WellSectionToolType.SK_GetLocationLineColumnNames, e);

            BELNEZA.WellTemplate.ColumnNameDic pairs = new BELNEZA.WellTemplate.ColumnNameDic();
            pairs.MergeFrom(e.ResultData.DataArray);

            List<WellSectionUI.Section.LocationColumn> columns = new List<WellSectionUI.Section.LocationColumn>();

            // Each ColumnNamePair becomes one LocationColumn holding its display name and column
            // template id, in reply order.
            foreach (BELNEZA.WellTemplate.ColumnNamePair p in pairs.ColNameDic)
            {
                columns.Add(new WellSectionUI.Section.LocationColumn(p.ShowName, p.ColumnTempId));
            }
            return columns;
        }

        public BELNEZA.Profile.MulitiSectionsLineData GetMulSecsLineData()
        {
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs();
            BELNEZA.Profile.MulitiSectionsLineData mulSecsLineData = null;
            // Returns null when RaiseEvent reports false.
            if (RaiseEvent(WellSectionToolType.SK_Section_GetMulSecsLineData, e))
            {
                mulSecsLineData = new BELNEZA.Profile.MulitiSectionsLineData();
                mulSecsLineData.MergeFrom(e.ResultData.DataArray);
            }
            return mulSecsLineData;
            
        }

        /// <summary>
        /// 创建地层套
        /// </summary>
        public void CreateStratum(string suitName)
        {
            BELNEZA.WellData.ColumnDataSource s = new BELNEZA.WellData.ColumnDataSource();
            // The suit name is used as the table name, and the field name is always "name".
            s.TableName = suitName;
            s.FieldName = "name";
            RaiseEvent(WellSectionToolType.IM_SWDPLG_AddTraceInterval, new BELNEZA.InteropEventArgs(s.ToByteArray()));
        }

        public void UpdateWellHeadSetting(BELNEZA.WellProperty.PropertyTemplate prop)
        {
            ProfileGlobalInfo profileInfo = new ProfileGlobalInfo();
            WellHeadSetting headSetting = new WellHeadSetting();
            // Only HeadSetting is assigned, with height and style copied from the template
            // property. ModifyGlobalInfo stores lines before sending.
            headSetting.HeadHeight = prop.HeadHeight;
            headSetting.HeadStyle = prop.HeadStyle;
            profileInfo.HeadSetting = headSetting;

            this.ModifyGlobalInfo(profileInfo);
        }



        //创建依附曲线
        public void CreateGhostCurve(BELNEZA.Ghost.CreateGhostCurveMsg ghostCreate)
        {
            BELNEZA.InteropEventArgs s = new BELNEZA.InteropEventArgs(ghostCreate.ToByteArray());
            RaiseEvent(WellSectionToolType.BG_SWDPLG_CreateGhostCurve, s);
        }

        
        public void ModifyWellTopName(string layerName, uint topType)
        {
            // Nothing is sent for a null or empty layer name.
            if (!string.IsNullOrEmpty(layerName))
            {
                BELNEZA.BasePB.StringArray strArray = new BELNEZA.BasePB.StringArray();
                strArray.Values.Add(layerName);
                // topType is cast to int before formatting, so 3 becomes "3", while values above
                // int.MaxValue wrap negative; for example, 4294967295 becomes "-1".
                strArray.Values.Add(((int)topType).ToString());
                RaiseEvent(WellSectionToolType.SK_ModifyWellTopTableName, new BELNEZA.InteropEventArgs(strArray.ToByteArray()));
                    }
        }

        public void HandleAddWellTop(string tableName , string layerName, uint topType)
        {
            // A null or empty layer name returns without sending anything.
            if(string.IsNullOrEmpty(layerName))
                return;

            BELNEZA.WellTopWrapper.CreateTopInfo topInfo = new BELNEZA.WellTopWrapper.CreateTopInfo();
            // Null becomes "" because the Google.Protobuf string setters reject null with
            // ArgumentNullException.
            topInfo.SuitName = tableName == null ? "" :   tableName;
            topInfo.TopName = layerName;
            topInfo.TopType = topType;
            RaiseEvent(WellSectionToolType.SK_AddWellTop, new BELNEZA.InteropEventArgs(topInfo.ToByteArray()));
        }

        // 获得修改后的新的位置信息，更新到地层数据表后再生成地层数据
        public BELNEZA.WellTopWrapper.EditWellTopResult UpdateWellTopDepth(BELNEZA.WellTopWrapper.EditWellTopInfo record)
        {
            BELNEZA.InteropEventArgs e = new BELNEZA.InteropEventArgs(record.ToByteArray());
            // The reply is merged from ResultData without checking RaiseEvent's return value, so
            // the result reflects whatever bytes the handler left there.
            RaiseEvent(WellSectionToolType.SK_UpdateWellTopDepth, e);
            BELNEZA.WellTopWrapper.EditWellTopResult result = new BELNEZA.WellTopWrapper.EditWellTopResult();
            result.MergeFrom(e.ResultData.DataArray);
            
            return result;
        }

        public void UpdateWellTopName(BELNEZA.WellTopWrapper.EditWellTopInfo record)
        {
            // 更新层名
            RaiseEvent(WellSectionToolType.SK_UpdateWellTopData, new BELNEZA.InteropEventArgs(record.ToByteArray()));
            // After the rename is sent, UpdateLayerList rebuilds the suit's layer index from
            // record.SuitName, which also stores lines again.
            UpdateLayerList(record.SuitName);
        }

        public void StopTracker()
        {
            // Sent with null args; no lines are stored.
            RaiseEvent(WellSectionToolType.SK_StopTracker, null);
        }

        public void StopGhostCurveTracker()
        {
            RaiseEvent(WellSectionToolType.IDC_StopGhostCurveTracker, null);
        }
        /// <summary>
        /// 连接地层套 
        /// </summary>
        /// <param name="folderGuid"></param>
        public void ConnectSuitWellTops(string folderGuid)
        {
            StoreCurSuitLinesData();
            // Both the suit table name and the list of top positions are resolved from the same
            // folder GUID through the project interface.
            string suitLayerTableName = _projectInterface.GetSuitName(folderGuid);
            List<string> wellTopsPos = _projectInterface.WellTopsBussinessInstance().GetMarkItemPostion(folderGuid);

            BELNEZA.WellTopWrapper.AddSuitInfo addSuitInfo = new BELNEZA.WellTopWrapper.AddSuitInfo();
            addSuitInfo.SuitName = suitLayerTableName;
            // TopNames must be created before AddRange, since the list is copied into its Values.
            addSuitInfo.TopNames = new BELNEZA.BasePB.StringArray();
            addSuitInfo.TopNames.Values.AddRange(wellTopsPos);
            RaiseEvent(WellSectionToolType.SK_ConnectWellTop, new BELNEZA.InteropEventArgs(addSuitInfo.ToByteArray()));
        }

        public void RemoveWellTopList(string suitName)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_RemoveWellTopsBySuit, new BELNEZA.InteropEventArgs(suitName));
        }

        public void UpdateLayerList(string suitName)
        {
            StoreCurSuitLinesData();
            // The suit info is rebuilt by the project interface each time and sent whole.
            BELNEZA.WellTopWrapper.AddSuitInfo addSuitInfo = _projectInterface.GetAddSuitInfo(suitName);
            RaiseEvent(WellSectionToolType.SK_UpdateWellTopIndex, new BELNEZA.InteropEventArgs(addSuitInfo.ToByteArray()));
        }        

        public void InitCreateWellTop(BELNEZA.WellTopWrapper.InitWellTop initTop)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_InitCreateWellTop, new BELNEZA.InteropEventArgs(initTop.ToByteArray()));
        }

        public void UpdateWellTopProp(BELNEZA.WellTopWrapper.UpdatePropertyWellTopInfo updateWellTopinfo)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_UpdateWellTopProp, new BELNEZA.InteropEventArgs(updateWellTopinfo.ToByteArray()));
        }

        public void RemoveWellTop(DataProperty dataProp)
        {
            StoreCurSuitLinesData();
            BELNEZA.WellTopWrapper.UpdatePropertyWellTopInfo ret = _projectInterface.MakeUpdateWellTopProp(dataProp);
            // Nothing is sent when MakeUpdateWellTopProp returns null.
            if (ret != null)
            {
                RaiseEvent(WellSectionToolType.SK_RemoveWellTop, new BELNEZA.InteropEventArgs(ret.ToByteArray()));
            }
        }

        public void RefreshWellTopProperty(BELNEZA.ModuleInterface.PropertyManager.DataProperty dataProp, WellSectionUI.Section.FormInfo formInfo)
        {
            StoreCurSuitLinesData();
            BELNEZA.WellTopWrapper.UpdatePropertyWellTopInfo info = _projectInterface.MakeUpdateWellTopProp(dataProp);

            // dataProp must be a MarkItemProperty; any other type makes mProp null, and the next
            // line throws.
            MarkItemProperty mProp = dataProp as MarkItemProperty;
            MarkFolderProperty folderProp = _projectInterface.GetMarkFolderProperty(mProp.MarkFolderGuid);

            // A new WellTopsBussiness is created from the bound project on every call.
            BELNEZA.BaseWellUI.WellTops.WellTopsBussiness wtBussiness = new BELNEZA.BaseWellUI.WellTops.WellTopsBussiness(_projectInterface.Project());
            string propGuid = wtBussiness.GetPropGuidByTableName(folderProp.TableName);
            // Stops without sending when the folder's table name has no property GUID. The update
            // info built above is then discarded.
            if (propGuid == null)
            {
                return;
            }
          // TopProp is filled from the GUID, the form's mark items, the item's display name and
          // the section template. The info is then sent, and the suit's layer index is refreshed.
          info.TopProp = wtBussiness.GetWellTopProperty(propGuid, formInfo.MarkItemList, mProp.ShowName, formInfo.SectionTemplate);
          RaiseEvent(WellSectionToolType.SK_UpdateWellTopProp, new BELNEZA.InteropEventArgs(info.ToByteArray()));
          UpdateLayerList(info.SuitName);
        }
        public void ModfiyWellTopsProp(BELNEZA.InteropEventArgs e)
        {
            StoreCurSuitLinesData();
            // The caller's args are passed through unchanged after lines are stored.
            RaiseEvent(WellSectionToolType.SK_ModfiyWellTopsProp, e);
        }
        public void SetCurSuit(string suitName)
        {
           RaiseEvent(WellSectionToolType.SK_SetCurSuit, new BELNEZA.InteropEventArgs(suitName));
        }

        /// <summary>
        /// 存储画在剖面视图上的层线数据
        /// </summary>
        public void StoreCurSuitLinesData()
        {
            // Called first by most methods in this class so that drawn layer lines are saved
            // before the view changes. It sends empty args.
            RaiseEvent(WellSectionToolType.BG_State_StoreCurSuitLinesData, new BELNEZA.InteropEventArgs());
        }
        
        public float AdaptView(int type)
        {
            StoreCurSuitLinesData();
            float zoomScale = 100;
            BELNEZA.InteropEventArgs iea = new BELNEZA.InteropEventArgs(type);

            // The reply is a scale factor turned into a percentage; for example, 0.75 gives 75.
            // When RaiseEvent reports false, 100 is returned.
            if (RaiseEvent(WellSectionToolType.BG_ZommAdapt, iea))
            {
                zoomScale = iea.ResultData.ToFloat()  * 100;
            }
            return  zoomScale;
        }
        public void ZoomView(float zoomScale)
        {
            StoreCurSuitLinesData();
            // This is the reverse of AdaptView: 150 percent becomes a factor of 1.5.
            float dataScale = zoomScale / 100;
            RaiseEvent(WellSectionToolType.BG_ZoomPan, new BELNEZA.InteropEventArgs(dataScale));
        }
        public void UpdateShowDepthLine()
        {
            RaiseEvent(WellSectionToolType.IM_SWDPLG_UpdateShowDepthLine,null);
        }
        public void ChangeMapDominType(int depthType)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_Map_ChangeDomainType, new BELNEZA.InteropEventArgs(depthType));
        }
        public void ChangeMapYScale(float yScale)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_Map_ChandeYScale, new BELNEZA.InteropEventArgs(yScale));
        }
        public void SetSyncScrolling(bool sync)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_Map_SyncScrolling, new BELNEZA.InteropEventArgs(sync));
        }
        public void SetSyncScaling(bool sync)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_Map_SyncScaling, new BELNEZA.InteropEventArgs(sync));
        }
        public void PrintViewWellSection(float top, float bottom)
        {
            // Top goes first and bottom second. Lines are stored after the array is built but
            // before the event is sent.
            BELNEZA.BasePB.FloatArray arr = new BELNEZA.BasePB.FloatArray();
            arr.Values.Add(top);
            arr.Values.Add(bottom);
            StoreCurSuitLinesData();
           RaiseEvent(WellSectionToolType.SK_Section_Print, new BELNEZA.InteropEventArgs(arr.ToByteArray()));
        }
        public void PrintViewRestore()
        {
            RaiseEvent(WellSectionToolType.SK_Section_Restore, new BELNEZA.InteropEventArgs());
        }
        public bool ExportFile(string filePath)
        {
            // Returns whether the export event succeeded; no lines are stored.
            return RaiseEvent(WellSectionToolType.BG_ExportImage , new BELNEZA.InteropEventArgs(filePath));
        }
        public  bool ExportPDF(string filePath, float width, float height)
        {
            BELNEZA.BasePB.StringArray strArray = new BELNEZA.BasePB.StringArray();
            strArray.Values.Add(filePath);
            // Invariant culture keeps '.' as the decimal separator in every locale, so 12.5 stays
            // "12.5" rather than "12,5".
            strArray.Values.Add(width.ToString(System.Globalization.CultureInfo.InvariantCulture));
            strArray.Values.Add(height.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // s evaluates to 12.7. The four next fields all carry "12.7", followed by the
                // literal "1.0", giving nine fields in fixed order after path, width and height.
                float s = 0.5f * (25.4f );
            strArray.Values.Add(s.ToString(System.Globalization.CultureInfo.InvariantCulture));
            strArray.Values.Add(s.ToString(System.Globalization.CultureInfo.InvariantCulture));
            strArray.Values.Add(s.ToString(System.Globalization.CultureInfo.InvariantCulture));
            strArray.Values.Add(s.ToString(System.Globalization.CultureInfo.InvariantCulture));
            strArray.Values.Add("1.0");
            return RaiseEvent(WellSectionToolType.BG_ExportPDF, new BELNEZA.InteropEventArgs(strArray.ToByteArray()));
            
        }
        public void PanSizeChanged()
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_Section_PanSizeChanged, new BELNEZA.InteropEventArgs());
        }

        /// <summary>
        /// 向视图传入与主窗口的连接handle
        /// </summary>
        /// <param name="handle">主窗口的handle</param>
        public void SetViewHandle(long handle)
        {

            // The handle is passed as a long value payload.
            RaiseEvent(WellSectionToolType.BG_SendMainFormHandle , new BELNEZA.InteropEventArgs(handle));
        }

        public long GetViewHandle()
        {
            BELNEZA.InteropEventArgs iea = new BELNEZA.InteropEventArgs();
            if (RaiseEvent(WellSectionToolType.SK_Section_GetHandle, iea))
            {
                // Returns 0 when RaiseEvent reports false.
                return iea.ResultData.ToLong();
            }
            return 0;
        }

        /// <summary>
        /// 删除被框选选中的元素
        /// </summary>
        /// <returns>被删除的元素个数</returns>
        public int DeleteSeclectElem()
        {
            // A value of -1 means the event failed, which keeps it apart from a real count of 0.
            int deletedCount = -1;
            BELNEZA.InteropEventArgs iea = new BELNEZA.InteropEventArgs();
            if (RaiseEvent(WellSectionToolType.SK_DeleteSeclectElem, iea))
            {
                deletedCount = iea.ResultData.ToInt();
            }
            return deletedCount;
        }

        public void UpdateRTCurve(BELNEZA.WellData.ColumnDatasCurve curveDatas)
        {
            StoreCurSuitLinesData();
            RaiseEvent(WellSectionToolType.SK_UpdateRealTimeCurve, new BELNEZA.InteropEventArgs(curveDatas.ToByteArray()));
        }
        #region private
        private void ApplyWellTemplate(BELNEZA.WellTemplate.WellTemplateInfo info, bool isRefresh = true)//刷新整个剖面模式
        {
            BELNEZA.InteropEventArgs args = new BELNEZA.InteropEventArgs(info.ToByteArray());

            // The same serialized template goes to SK_RefreshWellTemplate when isRefresh is true,
            // and to SK_AddWellColumns when false.
            if (isRefresh)
            {
                RaiseEvent(WellSectionToolType.SK_RefreshWellTemplate, args);

            }
            else
            {
                RaiseEvent(WellSectionToolType.SK_AddWellColumns, args);
            }

        }

        private void BeforeApplyWellTemplate(BELNEZA.WellTemplate.WellTemplateInfo info, bool isRefresh = true)//刷新整个剖面模式
        {         
            // Both parameters are ignored; the only effect is storing the current lines.
            StoreCurSuitLinesData();
        }

        #endregion
        #region protected
        public void EditDipType()//启动颜色对话框进行编辑DipType
        {
            BELNEZA.ColumnProperty.DipSinProp colorInfo = new BELNEZA.ColumnProperty.DipSinProp();
            // Name, Color and Width are parallel lists filled in the same order, so index i in
            // each describes one dip-type item.
            foreach (BELNEZA.Config.SysConfig.DipTypeItem ditItem in BELNEZA.Config.SysConfig.DipTypeConfig.Instance.GetAllDipTypeItems())
            {  
                colorInfo.Name.Add(ditItem.DipType);
                // ToArgb returns a signed int that is cast to uint; for example, opaque red,
                // -65536, becomes 4294901760.
                colorInfo.Color.Add((uint)ditItem.TypeColor.ToArgb());
                colorInfo.Width.Add((float)ditItem.LineWidth);
            }
            BELNEZA.InteropEventArgs args = new BELNEZA.InteropEventArgs(colorInfo.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_EditDipType, args);
        }
        public void RefreshDipDataEvent(string wellCode, string explainGuid)//当倾角数据发生变动时更新剖面中的数据
        {
            StoreCurSuitLinesData();
            BELNEZA.BasePB.StringArray arry = new BELNEZA.BasePB.StringArray();
            // Well code at index 0, explain GUID at index 1.
            arry.Values.Add(wellCode);
            arry.Values.Add(explainGuid);

            BELNEZA.InteropEventArgs args = new BELNEZA.InteropEventArgs(arry.ToByteArray());
            RaiseEvent(WellSectionToolType.SK_RefreshDipData, args);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only components created by InitializeComponent are disposed here before the base
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
