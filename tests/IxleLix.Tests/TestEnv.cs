using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxleLix.Tests
{
    /// <summary>
    /// The program's world for the tests: a fresh work folder (HOME comes from test.runsettings), the
    /// stand-in servers in this process, and one thread on which every form is made and driven, with
    /// message boxes answered and their texts kept.
    /// </summary>
    public static class TestEnv
    {
        public static readonly List<string> Messages = new List<string>();
        public static string RepoFolder;
        public static string DataFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static bool started;

        /// <summary>Runs action on the forms' thread and waits for it, passing on its failure.</summary>
        public static void Run(Action action)
        {
            Start();
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() => { try { action(); } catch (Exception ex) { failure = ex; } finally { done.Set(); } });
                done.Wait();
            }
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        private static void Start()
        {
            lock (work)
            {
                if (started) return;
                started = true;
                string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Assert.Contains("IxleLix.Tests.home", home);
                Directory.CreateDirectory(home);
                foreach (string folder in Directory.GetDirectories(home)) Directory.Delete(folder, true);
                foreach (string file in Directory.GetFiles(home)) File.Delete(file);
                RepoFolder = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(RepoFolder, "stubs"))) RepoFolder = Path.GetDirectoryName(RepoFolder);
                // Started from a thread of its own, so that the services don't dispatch through the
                // test runner's synchronisation context.
                Thread servers = new Thread(() => Servers.Program.Start(Path.Combine(RepoFolder, "stubs")));
                servers.Start();
                servers.Join();
                Thread thread = new Thread(() =>
                {
                    // As Program.Main has it.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                    answer.Tick += (s, e) => AnswerMessageBoxes();
                    answer.Start();
                    foreach (Action a in work.GetConsumingEnumerable()) a();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        }

        private static void AnswerMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(form.Text + ": " + text?.GetValue(form));
                form.Close();
            }
        }

        /// <summary>The initialisation StartForm_Load does, without its form.</summary>
        public static void InitLikeStartForm()
        {
            Hlp.Init();
            Hlp.InitParameters();
            Hlp.Mailsort = new Mailsort();
            Hlp.Mailsort.SystemData = new SystemData();
            Hlp.Mailsort.SystemData.LoadData();
            Hlp.Mailmark = new Mailmark();
        }

        /// <summary>Keeps the message loop going until done says so, or fails after seconds.</summary>
        public static void WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("Timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object form, string name)
        {
            FieldInfo field = form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            Assert.True(field != null, form.GetType().Name + " has no " + name);
            return (T)field.GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }
    }
}
