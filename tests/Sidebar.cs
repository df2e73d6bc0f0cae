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
            return (T)typeof(frmSidebar).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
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
