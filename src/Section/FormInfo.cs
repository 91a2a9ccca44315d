/*
 * Holds the saved state of a section comparison window and reads and writes it to a file. Fields
 * are written in a fixed order by AddItem and read back by index in SetItem; items 0 to 8 must be
 * present, and items 9 to 17 are read only when the list is long enough, so shorter lists leave
 * later fields at their constructor values. SaveData and LoadData first use SerializeHelper's
 * config-file format and, if that throws, use BinaryFormatter with a binder that limits the types
 * it will create. After loading, a FormInfoAdapater holds the section's ContrastSectionProperty,
 * most well and template operations are forwarded to it, and UpdateCheckTags collects the tag
 * GUIDs the window depends on into BindTagList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BELNEZA.ModuleInterface.Window;
using BELNEZA.Profile;
using System.Windows.Forms;
using BELNEZA.XSection;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Template;
using System.Xml.Serialization;
using BELNEZA.BaseWellUI;
using WellSectionUI.Interface;
using BELNEZA.Utility.ObjectSerialize;
using WellSectionUI.ProtoAdapter;
using BELNEZA.ModuleInterface;
using BELNEZA.Utility;
using BELNEZA.ModuleInterface.ObjectManager;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.ObjectManager.Tag.WellTag;
using BELNEZA.Controls.Tree;
using BELNEZA.BaseWellUI.TemplageConvert;
using BELNEZA.ModuleInterface.EventCenter;

namespace WellSectionUI.Section
{
    /// <summary>
    /// Marked Serializable for the BinaryFormatter path; fields marked NonSerialized are skipped by
    /// it and must be recreated after loading.
    /// </summary>
    [Serializable]
    public class FormInfo : IObjectSerialize
    {
        #region field

        /// <summary>
        /// Not written by AddItem or the binary formatter; the load methods replace it with a new
        /// list and UpdateCheckTags refills its CheckTagDataGuidList.
        /// </summary>
        [NonSerialized]
        public BindTagList BindTagList;
        public string FormGuid;
        public string SectionGuid;
        public byte[] SecWndSetting;
        public bool ShowToolBar;
        public bool HasWellHeadView;
        public WindowZoomInfo WndZoom;
        public List<string> MarkItemList;
        public Dictionary<string, string> AttributeList;
        public List<string> LayerMarkItemList;
        /// <summary>
        /// Defaults to 105 in the constructor; stored as item 8, the last item every list must
        /// contain.
        /// </summary>
        public int WellHeadViewHeight;
        /// <summary>
        /// 是否存在批注窗体
        /// </summary>
        public bool hasAnno;
        /// <summary>
        /// 批注窗体信息
        /// </summary>
        public byte[] annoInfo;
        /// <summary>
        /// 图例标记
        /// </summary>
        public List<string> ImageExplainLst;
        /// <summary>
        /// 记录是否显示空列
        /// </summary>
        public bool showEmptyCol;
        /// <summary>
        /// 记录比对线请求对象
        /// </summary>
        public byte[] suitsLineData;
        /// <summary>
        /// Stores a HorzContraMode.Types.HorzShowType value as an int; the constructor sets
        /// SingleWellSameLength.
        /// </summary>
        public int horzionType;
        /// <summary>
        /// 水平比例
        /// </summary>
        public float horziScale;
        /// <summary>
        /// Saved as item 17; a list of 17 items or fewer leaves it at 0 from the constructor.
        /// </summary>
        public float horz_scrollPostion;

        /// <summary>
        /// Skipped by binary serialization, so the binary load path in LoadData creates a new one;
        /// SerializeData needs it to be non-null.
        /// </summary>
        [NonSerialized]
        protected SerializeHelper _serializeHelper;
        #endregion

        #region public function

        #region  load and save

        /// <summary>
        /// Positions must match the order in AddItem. Items 0 to 8 are read unconditionally, so a
        /// list shorter than 9 throws; later items are optional. For example a list of 12 items
        /// restores fields up to AttributeList, while ImageExplainLst, showEmptyCol, suitsLineData
        /// and the three horizontal fields keep their current values.
        /// </summary>
        protected virtual void SetItem(List<SerializeItem> items)
        {
            FormGuid = items[0].ToString();
            SectionGuid = items[1].ToString();
            SecWndSetting = items[2].ToBytes();
            ShowToolBar = items[3].ToBoolean();
            HasWellHeadView = items[4].ToBoolean();
            // WndZoom is stored as a nested item, so its data is the first sub-item of item 5.
            WndZoom.DeserializeData(items[5].ToSubItems()[0]);
            // An item that is not the expected list type yields null here; LoadData replaces null
            // lists with empty ones.
            MarkItemList = items[6].ToObject() as List<string>;
            LayerMarkItemList = items[7].ToObject() as List<string>;
            WellHeadViewHeight = items[8].ToInt32();
            if (items.Count > 9)
            {
                hasAnno = items[9].ToBoolean();
            }
            if (items.Count > 10)
            {
                annoInfo = items[10].ToBytes();
            }
            if (items.Count > 11)
            {
                AttributeList = items[11].ToObject() as Dictionary<string, string>;
            }
            if (items.Count > 12)
            {
                ImageExplainLst = items[12].ToObject() as List<string>;
            }
            if (items.Count > 13)
            {
                showEmptyCol = items[13].ToBoolean();
            }
            if (items.Count > 14)
            {
                suitsLineData = items[14].ToBytes();
            }
            if (items.Count > 15)
            {
                horzionType = items[15].ToInt32();
            }
            if (items.Count > 16)
            {
                horziScale = items[16].ToSingle();
            }
            if (items.Count > 17)
            {
                horz_scrollPostion = items[17].ToSingle();
            }
        }

        public virtual void DeserializeData(SerializeItem item)
        {
            List<SerializeItem> itemLst = item.ToSubItems();
            SetItem(itemLst);
        }

        /// <summary>
        /// This order is the file layout: each call's position is the index SetItem reads, so a new
        /// field goes at the end with a matching Count check in SetItem.
        /// </summary>
        protected virtual void AddItem()
        {
            _serializeHelper.AddItem(FormGuid);
            _serializeHelper.AddItem(SectionGuid);
            _serializeHelper.AddItem(SecWndSetting);
            _serializeHelper.AddItem(ShowToolBar);
            _serializeHelper.AddItem(HasWellHeadView);
            _serializeHelper.AddItem(WndZoom.SerializeData());
            _serializeHelper.AddItem(MarkItemList);
            _serializeHelper.AddItem(LayerMarkItemList);
            _serializeHelper.AddItem(WellHeadViewHeight);
            _serializeHelper.AddItem(hasAnno);
            _serializeHelper.AddItem(annoInfo);
            _serializeHelper.AddItem(AttributeList);
            _serializeHelper.AddItem(ImageExplainLst);
            _serializeHelper.AddItem(showEmptyCol);
            _serializeHelper.AddItem(suitsLineData);
            _serializeHelper.AddItem(horzionType);
            _serializeHelper.AddItem(horziScale);
            _serializeHelper.AddItem(horz_scrollPostion);
        }

        /// <summary>
        /// BeginAddItem, AddItem and EndAddItem must run in that order on the shared helper;
        /// overrides of AddItem add their items inside this sequence and must be read back at
        /// matching positions in SetItem.
        /// </summary>
        public virtual SerializeItem SerializeData()
        {
            
            _serializeHelper.BeginAddItem();
            AddItem();
            return _serializeHelper.EndAddItem();
        }

        /// <summary>
        /// LoadData and GetSectionGuid build an instance with this constructor before loading and
        /// use a new one when loading fails, so these values are the defaults for anything a file
        /// does not restore.
        /// </summary>
        public FormInfo()
        {
            _serializeHelper = new SerializeHelper();
            BindTagList = new BindTagList(2);
            _formInfoAdapter = new FormInfoAdapater();
            ShowToolBar = false;
            HasWellHeadView = false;
            WndZoom = new WindowZoomInfo();
            MarkItemList = new List<string>();
            AttributeList = new Dictionary<string, string>();
            LayerMarkItemList = new List<string>();
            WellHeadViewHeight = 105;
            hasAnno = false;
            annoInfo = null;
            ImageExplainLst = new List<string>();
            showEmptyCol = true;
            suitsLineData = null;
            horzionType = (int)HorzContraMode.Types.HorzShowType.SingleWellSameLength;
            horziScale = 25;
            horz_scrollPostion = 0;
        }
        /// <summary>
        /// Any exception from the config-file save sends the whole object through BinaryFormatter
        /// instead; FileMode.Create overwrites an existing file.
        /// </summary>
        public void SaveData(string saveFormPath)
        {

            try
            {
                SerializeHelper.SaveConfigFile(this, saveFormPath);
            }
            catch
            {
                FileStream fileStream = new FileStream(saveFormPath, FileMode.Create);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); //序列化  
                formatter.Serialize(fileStream, this);
                fileStream.Close();
            }
        }

        /// <summary>
        /// Both load paths recreate the non-serialized BindTagList and adapter; if both fail, an
        /// error is logged and a fresh FormInfo is used. Afterwards null lists become empty, and
        /// the adapter receives whatever GetSectionPropertyByGuid returns for SectionGuid.
        /// </summary>
        public static FormInfo LoadData(string saveFormPath, WellSectionProjectInterface projectInterface)
        {
            FormInfo fInfo = new FormInfo();
            try
            {
                SerializeHelper.LoadConfigFile<FormInfo>(saveFormPath, fInfo);
                fInfo.BindTagList = new BindTagList();
                fInfo._formInfoAdapter = new FormInfoAdapater();
            }
            catch
            {
                FileStream fs = new FileStream(saveFormPath, FileMode.Open);
                try
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter =
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new FormInfoBinder() };
                    // If the stream holds something other than a FormInfo, the as cast gives null
                    // and the next line throws, which the catch below turns into a fresh FormInfo.
                    fInfo = binaryFormatter.Deserialize(fs) as FormInfo;
                    fInfo.BindTagList = new BindTagList();
                    fInfo._formInfoAdapter = new FormInfoAdapater();
                    fInfo._serializeHelper = new SerializeHelper();
                }
                catch (Exception ex)
                {
                    fInfo = new FormInfo();
                    LogHelper.Instance.Error("打开地层对比窗体序列化文件-" + ex);
                }
                // Reached after both outcomes, because the inner catch handles any deserialization
                // error.
                fs.Close();
            }
            if (fInfo.MarkItemList == null)
            {
                fInfo.MarkItemList = new List<string>();
            }
            if (fInfo.LayerMarkItemList == null)
            {
                fInfo.LayerMarkItemList = new List<string>();
            }
            if (fInfo.AttributeList == null)
            {
                fInfo.AttributeList = new Dictionary<string, string>();
            }
            if (fInfo.ImageExplainLst == null)
            {
                fInfo.ImageExplainLst = new List<string>();
            }
            fInfo.SetContrastSectionProperty(projectInterface.GetSectionPropertyByGuid(fInfo.SectionGuid));

            return fInfo;
        }

        /// <summary>
        /// Loads the file the same way as LoadData but only to read SectionGuid; if both paths fail
        /// the result is the SectionGuid of a new FormInfo, which is null.
        /// </summary>
        public static string GetSectionGuid(string saveFormPath)
        {
            FormInfo fInfo = new FormInfo();
            try
            {
                SerializeHelper.LoadConfigFile<FormInfo>(saveFormPath, fInfo);
                fInfo.BindTagList = new BindTagList();
                fInfo._formInfoAdapter = new FormInfoAdapater();
            }
            catch
            {
                FileStream fs = new FileStream(saveFormPath, FileMode.Open);
                try
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter =
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new FormInfoBinder() };
                    fInfo = binaryFormatter.Deserialize(fs) as FormInfo;
                    fInfo.BindTagList = new BindTagList();
                    fInfo._formInfoAdapter = new FormInfoAdapater();
                }
                catch (Exception ex)
                {
                    fInfo = new FormInfo();
                    LogHelper.Instance.Error("打开地层对比窗体序列化文件-" + ex);
                }
                fs.Close();
            }

            return fInfo.SectionGuid;
        }

        /// <summary>
        /// 旧版二进制窗体文件只允许还原窗体信息及其字段的类型
        /// </summary>
        private sealed class FormInfoBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Types are matched by full name only and the assembly name is ignored; the string
            /// comparer is listed because a serialized Dictionary&lt;string,string&gt; stores its
            /// comparer.
            /// </summary>
            private static readonly Type[] AllowedTypes =
            {
                typeof(FormInfo), typeof(WindowZoomInfo), typeof(List<string>), typeof(Dictionary<string, string>),
                typeof(KeyValuePair<string, string>), EqualityComparer<string>.Default.GetType()
            };

            /// <summary>
            /// Any type name not in the list throws SerializationException, which makes Deserialize
            /// fail and LoadData fall back to a new FormInfo.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Array.Find(AllowedTypes, t => t.FullName == typeName);
                if (type == null)
                {
                    throw new System.Runtime.Serialization.SerializationException("窗体文件中有不允许的类型: " + typeName);
                }
                return type;
            }
        }
        #endregion

       

        #endregion

        #region SectionPropertyAdapter

        /// <summary>
        /// Recreated on every load; all property operations below go through it, so it must exist
        /// before they are called.
        /// </summary>
        [NonSerialized]
        public FormInfoAdapater _formInfoAdapter;
        /// <summary>
        /// Assigned only through SetProjectInterface, which must run before
        /// ChangeWellSectionTemplate, SaveContrastSectionProperty or UpdateCheckTags use it.
        /// </summary>
        [NonSerialized]
        public WellSectionProjectInterface _projectInterface;

        public void ChangeWellSectionTemplate(string templateName)
        {
            _formInfoAdapter.ChangeWellSectionTemplate(templateName, _projectInterface);
        }

        public string SectionTemplate
        {
            get { return _formInfoAdapter.SectionTemplate; }
        }

        public ContrastSectionProperty WellSectionProperty
        {
            get { return _formInfoAdapter.WellSectionProperty; }
        }

        public void ShowSectionWell(string wellCode, string wellName)
        {
            _formInfoAdapter.ShowSectionWell(wellCode, wellName);
            
        }

        public void HideSectionWell(string wellCode)
        {
            _formInfoAdapter.HideSectionWell(wellCode);
        }

        public void DeleteSectionWell(string wellCode)
        {
            _formInfoAdapter.DeleteSectionWell(wellCode);
        }

        public void SaveContrastSectionProperty(ContrastSectionProperty prop)
        {
            SetContrastSectionProperty(prop);
            _projectInterface.SaveContrastSection();
        }

        public void SetContrastSectionProperty(ContrastSectionProperty prop)
        {
            _formInfoAdapter.SetContrastSectionProperty(prop);
        }

        public void SetProjectInterface(WellSectionProjectInterface projectInterface)
        {
            _projectInterface = projectInterface;
        }

        public List<string> GetWellCodeList(string templateName)
        {
            return _formInfoAdapter.GetWellCodeList(templateName);
        }

        public List<string> GetShowWellCodeList(string templateName)
        {
            return _formInfoAdapter.GetShowWellCodeList(templateName);
        }
        public BELNEZA.Profile.X_SectionWellList GetSectionWellList()
        {
            return _formInfoAdapter.GetSectionWellList();
        }

        /// <summary>
        /// Rebuilds the check list from scratch; it is cleared first so repeated calls do not pile
        /// up GUIDs. Each template in use adds tags for its shown wells through
        /// WellTemplateConvert, then the window's mark, attribute, layer-mark and image-explain
        /// lists and the section property GUID are appended, and finally the SaveFormInfo event is
        /// raised.
        /// </summary>
        public void UpdateCheckTags()
        {
            List<string> templateNames = SectionUseTemlateNames();
            BindTagList.CheckTagDataGuidList.Clear();
            WellTemplateConvert convert = new WellTemplateConvert(_projectInterface.Project(), WellType.Section);
            foreach (string tpl in templateNames)
            {
                TemplateData tmpData = _projectInterface.TemplateManagerInstance().GeTemplateData(tpl);
                var showWells = GetShowWellCodeList(tpl);
                convert.UpdateCheckTags(tmpData, showWells,ref BindTagList);
            }
            BindTagList.CheckTagDataGuidList.AddRange(MarkItemList);
            BindTagList.CheckTagDataGuidList.AddRange(AttributeList.Keys);
            BindTagList.CheckTagDataGuidList.AddRange(LayerMarkItemList);
            BindTagList.CheckTagDataGuidList.AddRange(ImageExplainLst);
            if (WellSectionProperty != null)
                BindTagList.CheckTagDataGuidList.Add(WellSectionProperty.Guid);

            EventHelper.Instance.Invoke((int)EventDefine.SaveFormInfo, null);
        }

        public List<string> SectionUseTemlateNames()
        {
            return _formInfoAdapter.SectionUseTemlateNames();
        }
        #endregion
    }
}
