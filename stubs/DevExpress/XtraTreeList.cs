// Stand-in for DevExpress XtraTreeList (tree list nodes), written on System.Windows.Forms.
namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        public object Tag { get; set; }
    }
}
