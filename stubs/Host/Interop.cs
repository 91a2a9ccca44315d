// Stand-in for the host platform's interop arguments and the WellControl base of the section views.
using System;
using System.Windows.Forms;

namespace BELNEZA
{
    /// <summary>A request to the engine: its payload, and the engine's answer in ResultData.</summary>
    public class InteropEventArgs : EventArgs
    {
        public InteropEventArgs() { }
        public InteropEventArgs(byte[] data) { Value = data; DataArray = data; }
        public InteropEventArgs(string value) { Value = value; }
        public InteropEventArgs(bool value) { Value = value; }
        public InteropEventArgs(int value) { Value = value; }
        public InteropEventArgs(float value) { Value = value; }
        public InteropEventArgs(long value) { Value = value; }

        public object Value;
        public byte[] DataArray;
        public InteropResultData ResultData = new InteropResultData();
    }

    public class InteropResultData
    {
        public byte[] DataArray = new byte[0];
        public object Value;

        public long ToLong() { return Convert.ToInt64(Value); }
        public float ToFloat() { return Convert.ToSingle(Value); }
        public int ToInt() { return Convert.ToInt32(Value); }
    }
}

namespace BELNEZA.BaseWellUI
{
    /// <summary>A view drawn by the engine: it holds the engine's panel and passes requests to it.</summary>
    public class WellControl : UserControl
    {
        private readonly InteropInterface2D _interop;

        public WellControl(InteropInterface2D interopInterface, Panel2D panel)
        {
            _interop = interopInterface;
            SkiaPane = panel;
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }

        public Panel2D SkiaPane { get; private set; }

        public bool RaiseEvent(int id, InteropEventArgs e)
        {
            return _interop.RaiseEvent(id, e);
        }
    }
}
