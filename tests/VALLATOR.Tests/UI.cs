using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALLATOR.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, as Program does, with
    /// the tests' own ApplicationData folder, and reaches the form's private members by name.
    /// </summary>
    static class UI
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "VALLATOR.Tests." + Process.GetCurrentProcess().Id);
        static Control invoker;

        // Not a static constructor: the UI thread sets invoker, which a running type initializer would block.
        static void Init()
        {
            if (invoker != null) return;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALLATOR"); }
        }

        /// <summary>A fresh database and a fresh folder for the test's media, then the main window.</summary>
        public static frm_main Start(out string media)
        {
            Init();
            File.Delete(Path.Combine(DataFolder, "VALLATOR.db"));
            media = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(media);
            return Restart(null);
        }

        /// <summary>Closes the window (if any) and opens a new one on the same database.</summary>
        public static frm_main Restart(frm_main old)
        {
            return Run(() =>
            {
                if (old != null) old.Dispose();
                frm_main f = new frm_main();
                f.Show();
                return f;
            });
        }

        public static T Run<T>(Func<T> f) { return (T)invoker.Invoke(f); }
        public static void Run(Action a) { invoker.Invoke(a); }
        /// <summary>Starts a click whose handler shows a modal dialog, without waiting for it.</summary>
        public static void Post(Action a) { invoker.BeginInvoke(a); }

        public static void WaitFor(Func<bool> condition, int ms = 60000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Run(condition))
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("waited " + ms + " ms");
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for a form of the type to show, lets the action fill it, on the UI thread.</summary>
        public static void Answer<T>(Action<T> action) where T : Form
        {
            T dialog = null;
            WaitFor(() =>
            {
                foreach (Form f in Application.OpenForms) if (f is T && f.Visible) dialog = (T)f;
                return dialog != null;
            });
            Run(() => action(dialog));
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(this frm_main f, string name)
        {
            return (T)typeof(frm_main).GetField(name, Any).GetValue(f);
        }

        public static void Set(this frm_main f, string name, object value)
        {
            typeof(frm_main).GetField(name, Any).SetValue(f, value);
        }

        /// <summary>Calls a handler or method of the form on the UI thread.</summary>
        public static object Call(this frm_main f, string name, params object[] args)
        {
            return Run(() => typeof(frm_main).GetMethod(name, Any).Invoke(f, args));
        }

        /// <summary>Calls an event handler of the form with EventArgs.Empty, as a click does.</summary>
        public static void Click(this frm_main f, string handler)
        {
            f.Call(handler, f, EventArgs.Empty);
        }
    }
}

namespace VALLATOR.Tests
{
    /// <summary>Each test starts the main window on a fresh database and closes it at the end.</summary>
    public abstract class FormTest : IDisposable
    {
        internal frm_main f;
        internal string media;

        protected FormTest()
        {
            f = UI.Start(out media);
        }

        public void Dispose()
        {
            UI.Run(() => f.Dispose());
        }
    }
}
