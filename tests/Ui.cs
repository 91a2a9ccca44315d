/*
 * Test helpers that act on WinForms and DevExpress ribbon controls as a user would. Raise finds an
 * event's private backing field by reflection and invokes its delegate, and Click and Drop build
 * on it. Item and Find look controls up by name, Show puts a control in a visible form, and Modal
 * runs an action while a timer catches the windows it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace WellSectionUI.Tests
{
    /// <summary>Drives the controls as a user would: raises item events, finds controls, answers modal windows.</summary>
    public static class Ui
    {
        public static void Raise(object target, string eventName, EventArgs e)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared by a base class.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    ((Delegate)field.GetValue(target))?.DynamicInvoke(target, e);
                    return;
                }
            }
            // Reached when no type in the chain has a field with that name.
            throw new ArgumentException(eventName);
        }

        public static void Click(BarItem item)
        {
            Raise(item, "ItemClick", new ItemClickEventArgs(item));
        }

        /// <summary>Opens the drop-down list of an edit item.</summary>
        public static void Drop(BarEditItem item)
        {
            Raise(item, "ShowingEditor", new ItemCancelEventArgs(item));
        }

        public static T Item<T>(RibbonControl ribbon, string name) where T : BarItem
        {
            // First throws if no item matches.
            return ribbon.Items.OfType<T>().First(i => i.Name == name);
        }

        public static T Find<T>(System.Windows.Forms.Control root, string name) where T : System.Windows.Forms.Control
        {
            // Searches all descendants, and Single throws on zero or several matches.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static Form Show(System.Windows.Forms.Control control)
        {
            // A Form is shown as it is, and any other control is docked into a new 900x600 form.
            Form form = control as Form ?? new Form { Width = 900, Height = 600 };
            if (form != control)
            {
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
            }
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs the action; each window it opens modally is handed to answer (which must close it). Returns the windows' captions.</summary>
        public static List<string> Modal(Action action, Action<Form> answer = null)
        {
            List<string> captions = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms Timer ticks through the message loop, which a modal window's own loop
            // keeps pumping while action waits.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                {
                    // Marking the form seen stops a later tick from handling it again while it
                    // closes.
                    before.Add(form);
                    captions.Add(form.Text);
                    // Message boxes are closed and never passed to answer.
                    if (answer != null && !form.GetType().Name.Contains("MessageBox"))
                    {
                        answer(form);
                    }
                    else
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping even when action throws keeps ticks from touching later windows.
                timer.Stop();
            }
            return captions;
        }
    }
}
