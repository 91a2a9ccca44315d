// Stand-in for DevExpress XtraSplashScreen, written on System.Windows.Forms.
namespace DevExpress.XtraSplashScreen
{
    // src has `using DevExpress.XtraSplashScreen;` but uses no type from it; this keeps the namespace.
    internal static class NamespaceMarker
    {
    }
}
