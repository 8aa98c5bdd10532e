using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoConverter.Tests
{
    // Starts the program through its Main, on a thread of its own, in the folder that holds
    // the stand-ins (where the program looks for avutil-50.exe), and works its main window.
    public class MainScreenUi : IDisposable
    {
        public static readonly String StubsDirectory = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        public MainScreen Screen;
        private Thread m_thr_main;

        public MainScreenUi()
        {
            Directory.SetCurrentDirectory(StubsDirectory);
            MethodInfo main = typeof(MainScreen).Assembly.GetType("VideoConverter.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            m_thr_main = new Thread(() => main.Invoke(null, null));
            m_thr_main.SetApartmentState(ApartmentState.STA);
            m_thr_main.Start();
            // The window is ready once it has been shown, its Load done (Mono notes that in shown_raised).
            for (int i = 0; i < 200 && (Screen == null || !Private<bool>(typeof(Form), Screen, "shown_raised")); i++)
            {
                Thread.Sleep(50);
                Screen = Application.OpenForms.OfType<MainScreen>().FirstOrDefault();
            }
        }

        public static String MakeFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public T Field<T>(String name)
        {
            return Private<T>(typeof(MainScreen), Screen, name);
        }

        public T Do<T>(Func<T> f)
        {
            return (T)Screen.Invoke(f);
        }

        public void Do(Action a)
        {
            Screen.Invoke(a);
        }

        // Clicks without waiting, for a click that opens a modal window; EndInvoke waits for the click.
        public IAsyncResult Click(String button)
        {
            return Screen.BeginInvoke(new Action(() => Field<Button>(button).PerformClick()));
        }

        public bool WaitForExit(int int_milliseconds)
        {
            return m_thr_main.Join(int_milliseconds);
        }

        // Waits for a window other than the main one and hands it to the test, on the window's thread.
        public T WithDialog<T>(Func<Form, T> f)
        {
            for (int i = 0; i < 1200; i++)
            {
                Form dlg = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(w => w != Screen && w.Visible));
                if (dlg != null)
                {
                    T result = Do(() => f(dlg));
                    // Until the dialog's own message loop has ended, what the test sends next runs inside it.
                    while (Do(() => dlg.Modal))
                        Thread.Sleep(10);
                    return result;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("No dialog opened.");
        }

        public String CloseMessageBox()
        {
            return WithDialog(dlg =>
            {
                dlg.Close();
                return Private<String>(dlg.GetType(), dlg, "msgbox_text");
            });
        }

        // Add File(s), with the given files typed into the dialog as a user would and Open pressed.
        public void AddFiles(params String[] files)
        {
            IAsyncResult click = Click("btnAddFiles");
            WithDialog(dlg =>
            {
                CommonDialog ofd = Private<CommonDialog>(dlg.GetType(), dlg, "owner");
                Private<ComboBox>(typeof(FileDialog), ofd, "fileNameComboBox").Text = "\"" + String.Join("\" \"", files) + "\"";
                Private<Button>(typeof(FileDialog), ofd, "openSaveButton").PerformClick();
                return 0;
            });
            Screen.EndInvoke(click);
        }

        // Browse, with the given folder chosen and OK pressed.
        public void Browse(String str_folder)
        {
            IAsyncResult click = Click("btnOutputFolderBrowse");
            WithDialog(dlg =>
            {
                FolderBrowserDialog fbd = Private<FolderBrowserDialog>(dlg.GetType(), dlg, "owner");
                fbd.SelectedPath = str_folder;
                Private<Button>(typeof(FolderBrowserDialog), fbd, "okButton").PerformClick();
                return 0;
            });
            Screen.EndInvoke(click);
        }

        public String[] Rows()
        {
            return Do(() => Field<ListView>("lstFileList").Items.Cast<ListViewItem>()
                .Select(lvi => lvi.SubItems[0].Text + " | " + lvi.SubItems[1].Text + " | " + lvi.SubItems[2].Text).ToArray());
        }

        public void Dispose()
        {
            if (m_thr_main.IsAlive)
                Screen.BeginInvoke(new Action(() => Screen.Close()));
            m_thr_main.Join(30000);
            // Main's Mutex is released but stays until collected; the next start in this process needs it gone.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static T Private<T>(Type type, Object obj, String name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static String FindStubs(String str_dir)
        {
            while (!Directory.Exists(Path.Combine(str_dir, "stubs")))
                str_dir = Path.GetDirectoryName(str_dir.TrimEnd('/'));
            return Path.Combine(str_dir, "stubs");
        }
    }
}
