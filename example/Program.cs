using System;
using System.IO;
using System.Windows.Forms;

namespace SectionHost
{
    /// <summary>The example host: builds a sample project and opens the section window. Usage: SectionHost.exe [projectFolder]</summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SectionHostProject");
            Directory.CreateDirectory(folder);
            Application.EnableVisualStyles();
            Application.Run(new MainForm(SampleProject.Build(folder)));
        }
    }
}
