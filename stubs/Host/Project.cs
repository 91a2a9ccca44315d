// Stand-in for the host platform's project (BELNEZAProject) and its data tables, kept in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Entity;
using BELNEZA.Template;

namespace BELNEZAProjectManage
{
    public enum ProSubDirType { SubDirTypeCno, SubDirTypeArc }

    /// <summary>A project: wells, per-well point tables, entity tables and templates.</summary>
    public class BELNEZAProject
    {
        private readonly string _path;
        private readonly List<WellBasic> _wells = new List<WellBasic>();
        private readonly Dictionary<string, DataTable> _wellTables = new Dictionary<string, DataTable>();
        private readonly Dictionary<Type, DataTable> _entities = new Dictionary<Type, DataTable>();
        private readonly TemplateManager _templateManager = new TemplateManager();
        public readonly List<string> SavedTables = new List<string>();

        public BELNEZAProject(string path)
        {
            _path = path.EndsWith("\\") || path.EndsWith("/") ? path : path + "\\";
        }

        public string getProjectPath()
        {
            return _path;
        }

        public TemplateManager GetTemplateManager()
        {
            return _templateManager;
        }

        public void AddWell(WellBasic well)
        {
            _wells.Add(well);
        }

        public List<WellBasic> getAllWellBasic()
        {
            return _wells.ToList();
        }

        public WellBasic getWellBasicByCode(string code)
        {
            return _wells.FirstOrDefault(w => w.Code == code);
        }

        public string getWellNameByCode(string code)
        {
            WellBasic well = getWellBasicByCode(code);
            return well == null ? "" : well.Name;
        }

        /// <summary>Creates a well's table; the depth column is the first one given.</summary>
        public DataTable CreateWellTable(string wellCode, string tableName, params string[] doubleColumns)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("type", typeof(string));
            foreach (string col in doubleColumns)
            {
                table.Columns.Add(col, typeof(double));
            }
            table.ExtendedProperties["depthCol"] = doubleColumns.Length > 0 ? doubleColumns[0] : "depth";
            _wellTables[wellCode + "|" + tableName] = table;
            return table;
        }

        public IPointList getWellDataPoint(string wellCode, string tableName)
        {
            DataTable table;
            if (tableName == null || !_wellTables.TryGetValue(wellCode + "|" + tableName, out table))
            {
                return null;
            }
            return new IPointList(table);
        }

        public bool saveWellDataTable(string wellCode, string tableName)
        {
            DataTable table;
            if (!_wellTables.TryGetValue(wellCode + "|" + tableName, out table))
            {
                return false;
            }
            table.AcceptChanges();
            SavedTables.Add(wellCode + "|" + tableName);
            return true;
        }

        /// <summary>The table holding the entities of type T; its columns are T's field names.</summary>
        public DataTable EntityTable<T>()
        {
            DataTable table;
            if (!_entities.TryGetValue(typeof(T), out table))
            {
                table = new DataTable(typeof(T).Name);
                foreach (var field in typeof(T).GetFields())
                {
                    table.Columns.Add(field.Name, field.FieldType);
                }
                _entities[typeof(T)] = table;
            }
            return table;
        }

        /// <summary>Answers the filter text as a DataTable.Select expression over the entity table.</summary>
        public bool getEntityList<T>(string filter, out List<T> list) where T : new()
        {
            list = new List<T>();
            DataRow[] rows;
            try
            {
                rows = EntityTable<T>().Select(filter);
            }
            catch (Exception)
            {
                return false;
            }
            foreach (DataRow row in rows)
            {
                T item = new T();
                foreach (var field in typeof(T).GetFields())
                {
                    if (!row.IsNull(field.Name))
                    {
                        field.SetValue(item, row[field.Name]);
                    }
                }
                list.Add(item);
            }
            return true;
        }

        public string getDataResult(ProSubDirType dataResult)
        {
            return _path + dataResult + "\\";
        }

        /// <summary>Rescans the project folder; false when it is gone.</summary>
        public bool refreshResults(bool isTrigger = false)
        {
            return System.IO.Directory.Exists(_path.TrimEnd('\\'));
        }
    }
}

namespace BELNEZA.DataInterface.DataModel.Entity
{
    public class WellBasic
    {
        public string Code;
        public string Name;
        public double ElevKB;
        public double X;
        public double Y;
    }

    public class SesmicEntity
    {
        public string guid;
        public string FilePath;
    }

    public class SurfaceEntity
    {
        public string guid;
        public string FilePath;
        public int DataType;
    }
}

namespace BELNEZA.DataInterface.DataModel
{
    /// <summary>One row of a well table.</summary>
    public class IPoint
    {
        public IPoint(DataRow row)
        {
            Row = row;
        }

        public DataRow Row { get; private set; }

        public Guid getGuid()
        {
            return new Guid(Row["guid"].ToString());
        }

        public double getDepth()
        {
            object v = Row[Row.Table.ExtendedProperties["depthCol"].ToString()];
            return v == DBNull.Value ? 0 : Convert.ToDouble(v);
        }

        public double Get(string col)
        {
            return Row.Table.Columns.Contains(col) && Row[col] != DBNull.Value ? Convert.ToDouble(Row[col]) : 0;
        }

        public void Set(string col, object value)
        {
            if (Row.Table.Columns.Contains(col))
            {
                Row[col] = value ?? DBNull.Value;
            }
        }
    }

    /// <summary>The points (rows) of one well table.</summary>
    public class IPointList
    {
        private readonly DataTable _table;

        public IPointList(DataTable table)
        {
            _table = table;
        }

        public IPoint createPoint()
        {
            DataRow row = _table.NewRow();
            row["guid"] = Guid.NewGuid().ToString();
            _table.Rows.Add(row);
            return new IPoint(row);
        }

        public List<IPoint> getAllPoint()
        {
            return _table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => new IPoint(r)).ToList();
        }

        public void deleteData(string did)
        {
            foreach (DataRow row in _table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r["guid"].ToString() == did).ToList())
            {
                row.Delete();
            }
        }

        public DataTable getTable()
        {
            return _table;
        }

        public string getDepthCol()
        {
            return _table.ExtendedProperties["depthCol"].ToString();
        }
    }
}

namespace BELNEZA.DataInterface.DataModel.Wrapper
{
    /// <summary>A well top row: depth is its MD.</summary>
    public class MarkData
    {
        private readonly IPoint _point;

        public MarkData(IPoint point)
        {
            _point = point;
        }

        public string Name { get { return _point.Row["name"].ToString(); } set { _point.Set("name", value); } }
        public string Type { get { return _point.Row["type"].ToString(); } set { _point.Set("type", value); } }
        public double Md { get { return _point.Get("depth"); } set { _point.Set("depth", value); } }
        public double Tvd { get { return _point.Get("tvd"); } set { _point.Set("tvd", value); } }
        public double Tvdss { get { return _point.Get("tvdss"); } set { _point.Set("tvdss", value); } }
        public double X { get { return _point.Get("x"); } set { _point.Set("x", value); } }
        public double Y { get { return _point.Get("y"); } set { _point.Set("y", value); } }
        public double DipAngle { get { return _point.Get("dip_angle"); } }
        public double DipAzimuth { get { return _point.Get("dip_azimuth"); } }
        public double Tvt { get { return _point.Get("TVT"); } }
        public double Tst { get { return _point.Get("TST"); } }
    }

    /// <summary>A survey row: MD, TVD, X, Y.</summary>
    public class WellTrackData
    {
        public WellTrackData(IPoint point)
        {
            Md = point.getDepth();
            Tvd = point.Get("tvd");
            X = point.Get("x");
            Y = point.Get("y");
        }

        public double Md;
        public double Tvd;
        public double X;
        public double Y;
    }
}
