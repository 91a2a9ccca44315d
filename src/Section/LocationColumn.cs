/*
 * Immutable pair of a column name and a TmpId, both set once in the constructor.
 */
namespace WellSectionUI.Section
{
    public class LocationColumn
    {
        public LocationColumn(string colName, string tmpId)
        {
            ColumnName = colName;
            TmpId = tmpId;
        }

        public string ColumnName { get; }

        public string TmpId { get;}
    }
}
