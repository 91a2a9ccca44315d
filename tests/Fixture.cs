/*
 * Builds a fresh sample project in its own temporary folder and joins the section project, 2D
 * panel, engine, view, tree invoker and form state around it in a fixed order. Test classes create
 * one fixture per instance, so every test gets its own project. The helpers read properties back
 * from the project, or read the requests the engine recorded.
 */
using System;
using System.IO;
using System.Linq;
using BELNEZA;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZAProjectManage;
using Google.Protobuf;
using SectionHost;
using WellSectionUI.BussinessWrapper;
using WellSectionUI.PanelWrapper;
using WellSectionUI.ProtoAdapter;
using WellSectionUI.Section;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WellSectionUI.Tests
{
    /// <summary>The sample project with the section view, tree invoker and form state joined as the example host joins them.</summary>
    public class Fixture
    {
        /// <summary>
        /// A new GUID folder for each fixture keeps tests from reading each other's project files.
        /// Field initializers run before the constructor, so Project is ready when SectionProject
        /// is built from it.
        /// </summary>
        public readonly BELNEZAProject Project = SampleProject.Build(Path.Combine(Path.GetTempPath(), "wst-" + Guid.NewGuid().ToString("N")));
        public readonly WellSectionProject SectionProject;
        public readonly Panel2D Panel = new Panel2D();
        public readonly InteropInterface2D Engine;
        public readonly WellSectionSkiaControl View;
        public readonly WellSectionTreeInvoker Invoker;
        public FormInfo Form = new FormInfo();

        public Fixture()
        {
            // The view is bound to the section project before the invoker is built from both. The
            // form state receives the project interface before its section guid and section
            // property are set.
            SectionProject = new WellSectionProject(Project);
            Engine = new InteropInterface2D(Panel);
            View = new WellSectionSkiaControl(Engine, Panel);
            View.BindProjectInterface(SectionProject);
            Invoker = new WellSectionTreeInvoker(SectionProject, View, ProSubDirType.SubDirTypeCno);
            Form.SetProjectInterface(SectionProject);
            Form.SectionGuid = Section.Guid;
            Form.SetContrastSectionProperty(Section);
        }

        /// <summary>
        /// Fetched anew on each access.
        /// </summary>
        public PropertyInfo Props { get { return SectionProject.GetPropertyInfo(); } }

        public ContrastSectionProperty Section { get { return Props.GetPropertyList<ContrastSectionProperty>(PropertyType.ContrastSectionProp)[0]; } }

        public T Prop<T>(string showName) where T : DataProperty, new()
        {
            // A throwaway T is built only to read its property type; First throws when no property
            // has that show name.
            return Props.GetPropertyList<T>(new T().Type).First(p => p.ShowName == showName);
        }

        public void Open()
        {
            View.OpenContrastSection(new OpenSectionWndMessage { GlobalInfo = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo() });
            View.ApplySectionTemplate(Form.SectionTemplate, Form.GetShowWellCodeList(Form.SectionTemplate));
            // Clears what opening sent, so Sent and Last see only the requests that follow.
            Engine.Requests.Clear();
        }

        /// <summary>The payloads the engine got for a request id.</summary>
        public object[] Sent(int id)
        {
            return Engine.Requests.Where(r => r.Key == id).Select(r => r.Value).ToArray();
        }

        public T Last<T>(int id) where T : class, IMessage
        {
            // Gives null when the last payload is of another type, and throws when nothing was
            // sent for the id.
            return Sent(id).Last() as T;
        }
    }
}
