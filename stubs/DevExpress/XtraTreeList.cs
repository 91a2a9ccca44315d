// Stand-in for DevExpress XtraTreeList (tree list nodes), written on System.Windows.Forms.
namespace DevExpress.XtraTreeList
{
    // src has `using DevExpress.XtraTreeList;` but uses no type from it; this keeps the namespace.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        public object Tag { get; set; }
    }
}
