using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace GaltaRio.Sidebar.Tests
{
    /// <summary>
    /// A sidebar started as the program starts it, in a folder of its own: the "di Sidebar"
    /// content beside the exe is copied to a temporary folder set as SidebarStartupFolder.
    /// </summary>
    public sealed class Sidebar : IDisposable
    {
        public readonly string Folder;
        public frmSidebar Form;

        public Sidebar(string optionsXml = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "sidebar-test-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "di Sidebar"), Folder);
            if (optionsXml != null) File.WriteAllText(OptionsPath, optionsXml);
        }

        public string OptionsPath { get { return Path.Combine(Folder, "Options.xml"); } }

        public static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(from)) Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        /// <summary>Creates and shows the sidebar and waits until its widgets are loaded.</summary>
        public Sidebar Start()
        {
            frmSidebar.SidebarStartupFolder = Folder;
            Form = new frmSidebar();
            Form.Show();
            Pump(500);
            return this;
        }

        /// <summary>A click at the given point of a control, as the mouse gives it.</summary>
        public static void Click(Control control, int x, int y)
        {
            Call(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        /// <summary>Pumps events until the condition holds or ten seconds pass.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end) Pump(20);
            return condition();
        }

        public T Field<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Chooses the item in a combo box of the form; returns the items it lists.</summary>
        public static object[] Choose(object form, string comboBox, string item)
        {
            ComboBox combo = Field<ComboBox>(form, comboBox);
            object[] items = new object[combo.Items.Count];
            combo.Items.CopyTo(items, 0);
            combo.SelectedItem = item;
            return items;
        }

        /// <summary>An Options.xml holding the given elements.</summary>
        public static string Options(params string[] elements)
        {
            return "<SideBarSettings>" + string.Concat(elements) + "</SideBarSettings>";
        }

        /// <summary>
        /// Runs the action on the first visible form that matches, once, from a timer of the
        /// caller's thread: a modal dialog shown after this call gets it.
        /// </summary>
        public static void WhenShown<T>(Action<T> action, Func<T, bool> match = null) where T : System.Windows.Forms.Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in Application.OpenForms)
                {
                    T found = form as T;
                    if (found != null && found.Visible && (match == null || match(found)))
                    {
                        timer.Dispose();
                        action(found);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public object Call(string name, params object[] args)
        {
            return Call(Form, name, args);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null) return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        public SideBarSettings Settings
        {
            get { return Field<SideBarSettings>("SidebarSetting"); }
        }

        public SideBarSettings SavedSettings()
        {
            return (SideBarSettings)typeof(SideBarSettings).GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { OptionsPath });
        }

        /// <summary>
        /// The sample adaptation install, listed in DIAdaptations.xml where the program looks for
        /// it (the folder of the running executable, here the test host's), until disposed.
        /// </summary>
        public static IDisposable InstallAdaptations()
        {
            string list = Path.Combine(Application.StartupPath, "DIAdaptations.xml");
            string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DIAdaptations.xml"));
            File.WriteAllText(list, xml.Replace(">Sample Adaptation</AdaptationFolder>", ">" + SampleAdaptation + "</AdaptationFolder>"));
            return new Cleanup(() => File.Delete(list));
        }

        public static string SampleAdaptation
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Adaptation"); }
        }

        private sealed class Cleanup : IDisposable
        {
            private readonly Action Action;
            public Cleanup(Action action) { Action = action; }
            public void Dispose() { Action(); }
        }

        public void Close()
        {
            if (Form != null && !Form.IsDisposed) Form.Close();
            Pump(50);
        }

        public void Dispose()
        {
            Close();
            frmPopup.PopupOpened = false;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
