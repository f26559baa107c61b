using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TouchWinConfig.Tests
{
    /// <summary>
    /// A fresh copy of the program's folder for one test: the stand-in service with its
    /// Device.xml, the browser and updater stand-ins, data/Message.xml and data/Config.xml. It
    /// becomes the current directory, as Program.Main makes the program's folder.
    /// </summary>
    sealed class Workdir : IDisposable
    {
        public const string CONFIG = "data/Config.xml";
        static readonly string Origin = AppDomain.CurrentDomain.BaseDirectory;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "twc-" + Guid.NewGuid().ToString("N"));

        public Workdir(bool withService = true)
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "data"));
            string[] files = { "data/Message.xml", "data/Config.xml", "TouchWinService.exe", "Device.xml", "iexplore.exe", "TouchWinUpdate.exe" };
            foreach (string file in files.Take(withService ? files.Length : 2))
            {
                File.Copy(Path.Combine(Origin, file), Path.Combine(m_dir, file));
            }
            Directory.SetCurrentDirectory(m_dir);
            Common_Ctrl.Language.Initial();
        }

        public string Get(string file, string path)
        {
            return Load(file).SelectSingleNode(path).InnerText;
        }

        public void Set(string file, string path, string value)
        {
            XmlDocument doc = Load(file);
            doc.SelectSingleNode(path).InnerText = value;
            doc.Save(Path.Combine(m_dir, file));
        }

        XmlDocument Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(m_dir, file));
            return doc;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Origin);
            Directory.Delete(m_dir, true);
        }
    }

    static class Ui
    {
        static Exception s_error;
        static readonly List<System.Windows.Forms.Timer> s_timers = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Runs body on a thread of its own, the UI thread, within the time bound, and rethrows
        /// what it or an action of When threw. Waits of When that never acted end with it, so
        /// that they act on no later test's windows.
        /// </summary>
        public static void Run(Action body, int seconds = 90)
        {
            s_error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    s_error = s_error ?? e;
                }
                finally
                {
                    s_timers.ForEach(timer => timer.Dispose());
                    s_timers.Clear();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(seconds * 1000), "the UI did not finish in time");
            if (s_error != null)
            {
                ExceptionDispatchInfo.Capture(s_error).Throw();
            }
        }

        /// <summary>
        /// Polls on the UI thread, modal loops included, until ready holds, then runs act once.
        /// A failure of act, or ready not holding within the bound, is kept for Run and closes
        /// every open window, so that the test ends.
        /// </summary>
        public static void When(Func<bool> ready, Action act, int seconds = 30)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            s_timers.Add(timer);
            DateTime end = DateTime.Now.AddSeconds(seconds);
            timer.Tick += (sender, e) =>
            {
                bool bReady = ready();
                if (!bReady && DateTime.Now < end)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                try
                {
                    Assert.True(bReady, "nothing to act on within " + seconds + " s");
                    act();
                }
                catch (Exception excp)
                {
                    s_error = s_error ?? excp;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        public static void WhenForm<T>(Action<T> act) where T : Form
        {
            When(() => Open<T>() != null, () => act(Open<T>()));
        }

        /// <summary>
        /// Once a message box is open, hands its text to seen and presses the button that gives
        /// result.
        /// </summary>
        public static void Message(Action<string> seen, DialogResult result = DialogResult.OK)
        {
            Func<Form> box = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
            When(() => box() != null, () =>
            {
                Form form = box();
                seen((string)Field(form, "msgbox_text"));
                form.Controls.OfType<Button>().First(b => b.Text == result.ToString()).PerformClick();
            });
        }

        /// <summary>
        /// Handles the UI thread's messages until done holds, within the bound.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "not done within " + seconds + " s");
        }

        /// <summary>
        /// Starts Frame as Program.Main does; once it shows the device's information, runs body on
        /// the UI thread and closes the window if body left it open. Its worker thread is stopped
        /// before the test goes on.
        /// </summary>
        public static void RunFrame(Action<Frame> body)
        {
            Run(() =>
            {
                Frame frm = new Frame("1.0.0.0");
                When(() => Find<TextBox>(frm, "Txb_Active").Text != "", () =>
                {
                    body(frm);
                    if (!frm.IsDisposed)
                    {
                        frm.Close();
                    }
                });
                Application.Run(frm);
                Thread worker = (Thread)Field(frm, "m_infoQuery");
                if (worker != null)
                {
                    typeof(Frame).GetField("m_closeSyn", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, true);
                    worker.Join(20000);
                }
                frm.Dispose();
            });
        }

        /// <summary>
        /// Starts Frame as Program.Main does, expecting it to fail: returns the message it shows
        /// before it closes, or null when it closes without one.
        /// </summary>
        public static string FailedStart(int seconds = 90)
        {
            string text = null;
            Run(() =>
            {
                Message(t => text = t);
                Frame frm = new Frame("1.0.0.0");
                Application.Run(frm);
                frm.Dispose();
            }, seconds);
            return text;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [DllImport("libc")]
        static extern int dup(int fd);

        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);

        /// <summary>
        /// Runs body with this process's standard output, which child processes inherit, sent to
        /// a file, and returns what was written there once it holds expected or the bound ends.
        /// </summary>
        public static string CaptureStdout(Action body, string expected)
        {
            string path = Path.GetTempFileName();
            string text = "";
            int saved = dup(1);
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                try
                {
                    body();
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (!(text = File.ReadAllText(path)).Contains(expected) && DateTime.Now < end)
                    {
                        Thread.Sleep(50);
                    }
                }
                finally
                {
                    dup2(saved, 1);
                }
            }
            File.Delete(path);
            return text;
        }
    }
}
