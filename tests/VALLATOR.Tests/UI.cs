using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            File.WriteAllText(Path.Combine(Root, "config", "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + Path.Combine(Root, "Desktop") + "\"\n");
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

        /// <summary>Runs on the UI thread and waits; a UI thread that no longer answers fails the test.</summary>
        public static T Run<T>(Func<T> f)
        {
            if (!invoker.InvokeRequired) return f();
            IAsyncResult done = invoker.BeginInvoke(f);
            if (!done.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("the UI thread does not answer");
            return (T)invoker.EndInvoke(done);
        }

        public static void Run(Action a) { Run(() => { a(); return 0; }); }

        public static void WaitFor(Func<bool> condition, int ms = 60000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Run(condition))
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("waited " + ms + " ms");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Clicks (the click's handler shows a modal dialog), waits for the dialog (a shown form other
        /// than the main window), answers it on the UI thread, and waits for the click's handler to end.
        /// </summary>
        public static void Answer(Action click, Action<Form> action)
        {
            IAsyncResult clicked = invoker.BeginInvoke(click);
            Form dialog = null;
            WaitFor(() =>
            {
                foreach (Form f in Application.OpenForms) if (!(f is frm_main) && f.Visible) dialog = f;
                return dialog != null;
            });
            Run(() => action(dialog));
            if (!clicked.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("the click does not end");
            invoker.EndInvoke(clicked);
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>Types the text into the dialog's text box (an OpenFileDialog's file name box) and presses the button.</summary>
        public static void Answer(Action click, string text, string button)
        {
            Answer(click, d =>
            {
                if (text != null)
                {
                    Control box = All(d).OfType<TextBox>().Cast<Control>().Concat(All(d).OfType<ComboBox>()
                        .Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.GetType() == typeof(ComboBox))).First();
                    box.Text = text;
                }
                All(d).OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(this frm_main f, string name)
        {
            return (T)typeof(frm_main).GetField(name, Any).GetValue(f);
        }

        /// <summary>Calls a handler or method of the form on the UI thread.</summary>
        public static object Call(this frm_main f, string name, params object[] args)
        {
            return Run(() => typeof(frm_main).GetMethod(name, Any).Invoke(f, args));
        }

        /// <summary>Calls an event handler of the form with EventArgs.Empty, as a click on the sender does.</summary>
        public static void Handle(this frm_main f, string handler, string sender = null)
        {
            f.Call(handler, sender == null ? f : f.Get<object>(sender), EventArgs.Empty);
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

        internal ListView List(string name)
        {
            return f.Get<ListView>(name);
        }

        /// <summary>Playlists saved as a user would have left them, then the program started again.</summary>
        internal void Seed(params string[] names)
        {
            List<cls_Basic> saved = new List<cls_Basic>();
            for (int i = 0; i < names.Length; i++) saved.Add(new cls_Basic("p" + i, "", names[i], 255, 0, 0, 0, 0, i));
            new cls_DB_playlists().追加(saved);
            f = UI.Restart(f);
        }

        /// <summary>One saved playlist holding the files, opened.</summary>
        internal void OpenWith(params string[] paths)
        {
            Seed("再生");
            new cls_DB_items().アイテムの追加(paths.Select((p, i) => new cls_Basic("p0", p, Path.GetFileNameWithoutExtension(p), 255, 0, 0, 0, 0, i)).ToList(), "p0");
            Open(0);
        }

        /// <summary>Selects an item and double-clicks it.</summary>
        internal void DoubleClickItem(int index)
        {
            UI.Run(() => List("lsv_items").Items[index].Selected = true);
            f.Handle("lsv_items_DoubleClick", "lsv_items");
        }

        /// <summary>Selects a playlist and presses Play on the status strip, as the user opens it.</summary>
        internal void Open(int playlist)
        {
            UI.Run(() => List("lsv_playlists").Items[playlist].Selected = true);
            f.Handle("tsb_再生_ButtonClick");
            WaitIdle();
        }

        /// <summary>Waits until the thumbnail run has ended.</summary>
        internal void WaitIdle()
        {
            UI.WaitFor(() => f.Get<CancellationTokenSource>("cts") == null);
        }

        /// <summary>Drops data on a list through its DragDrop handler, as a drop from outside reaches it.</summary>
        internal void Drop(string handler, string format, object data)
        {
            f.Call(handler, f, new DragEventArgs(new DataObject(format, data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            WaitIdle();
        }

        /// <summary>The file the player stand-in holds, or null.</summary>
        internal string Playing()
        {
            Implementation.DiskPlayer player = f.Get<Implementation.DiskPlayer>("m_player");
            return player.IsPlaying ? ((Implementation.MediaFromFile)player.Media).Input : null;
        }

        /// <summary>Opens the folder's nodes in the folder pane down to it and selects it.</summary>
        internal void SelectFolder(string path)
        {
            UI.Run(() =>
            {
                TreeView tree = f.Get<TreeView>("etv_Folders");
                TreeNode node = tree.Nodes[0];
                foreach (string part in path.Split('/').Where(p => p != ""))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
                }
                tree.SelectedNode = node;
            });
        }

        internal List<string> Texts(string list)
        {
            return UI.Run(() => List(list).Items.Cast<ListViewItem>().Select(li => li.Text).ToList());
        }
    }
}
