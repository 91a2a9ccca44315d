// Stand-in for the host platform's object serializer, window zoom state, check tags and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BELNEZA.Utility.ObjectSerialize;

namespace BELNEZA.Utility.ObjectSerialize
{
    public interface IObjectSerialize
    {
        SerializeItem SerializeData();

        void DeserializeData(SerializeItem item);
    }

    /// <summary>A value, or a list of sub items.</summary>
    [Serializable]
    public class SerializeItem
    {
        public object Value;
        public List<SerializeItem> SubItems;

        public override string ToString() { return Value == null ? null : Value.ToString(); }
        public byte[] ToBytes() { return Value as byte[]; }
        public bool ToBoolean() { return Convert.ToBoolean(Value); }
        public int ToInt32() { return Convert.ToInt32(Value); }
        public float ToSingle() { return Convert.ToSingle(Value); }
        public object ToObject() { return Value; }
        public List<SerializeItem> ToSubItems() { return SubItems; }
    }

    /// <summary>Collects items between BeginAddItem and EndAddItem; saves and loads them as a file with a header.</summary>
    public class SerializeHelper
    {
        private const string Header = "BELNEZA-SERIALIZE-1";
        private List<SerializeItem> _items;

        public void BeginAddItem()
        {
            _items = new List<SerializeItem>();
        }

        public void AddItem(object value)
        {
            SerializeItem sub = value as SerializeItem;
            _items.Add(sub != null ? new SerializeItem { SubItems = new List<SerializeItem> { sub } } : new SerializeItem { Value = value });
        }

        public SerializeItem EndAddItem()
        {
            return new SerializeItem { SubItems = _items };
        }

        public static void SaveConfigFile(IObjectSerialize obj, string path)
        {
            SerializeItem item = obj.SerializeData();
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(Header);
                writer.Flush();
                new BinaryFormatter().Serialize(fs, item);
            }
        }

        public static void LoadConfigFile<T>(string path, T obj) where T : IObjectSerialize
        {
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                BinaryReader reader = new BinaryReader(fs);
                if (reader.ReadString() != Header)
                {
                    throw new InvalidDataException("not a serialized object file: " + path);
                }
                obj.DeserializeData((SerializeItem)new BinaryFormatter().Deserialize(fs));
            }
        }
    }
}

namespace BELNEZA.ModuleInterface.Window
{
    [Serializable]
    public class WindowZoomInfo : IObjectSerialize
    {
        public float Zoom = 100;
        public float ScrollX;
        public float ScrollY;

        public SerializeItem SerializeData()
        {
            SerializeHelper helper = new SerializeHelper();
            helper.BeginAddItem();
            helper.AddItem(Zoom);
            helper.AddItem(ScrollX);
            helper.AddItem(ScrollY);
            return helper.EndAddItem();
        }

        public void DeserializeData(SerializeItem item)
        {
            List<SerializeItem> items = item.ToSubItems();
            Zoom = items[0].ToSingle();
            ScrollX = items[1].ToSingle();
            ScrollY = items[2].ToSingle();
        }
    }
}

namespace BELNEZA.ModuleInterface.ObjectManager.Tag.WellTag
{
    /// <summary>The data guids whose tree nodes show as checked for a window.</summary>
    public class BindTagList
    {
        public BindTagList() : this(0)
        {
        }

        public BindTagList(int capacity)
        {
            CheckTagDataGuidList = new List<string>(capacity);
        }

        public List<string> CheckTagDataGuidList;
    }
}

namespace BELNEZA.Utility
{
    public class LogHelper
    {
        public static readonly LogHelper Instance = new LogHelper();
        public readonly List<string> Errors = new List<string>();

        public void Error(string message, Exception ex = null)
        {
            string line = ex == null ? message : message + " " + ex.Message;
            Errors.Add(line);
            Console.Error.WriteLine("log: " + line);
        }
    }
}
