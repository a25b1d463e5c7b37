using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BouquetEditorSuite.My;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BouquetEditorSuite.Tests
{
    // Runs the program's forms on one thread with a message loop, as the program does, with a
    // data folder of the tests' own. FormMain is the program's default instance; closing it would
    // end the process, so the tests never close it.
    internal static class Ui
    {
        private static Control invoker;
        private static FormMain main;
        public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "bes-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string TestData = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "data");

        static Ui()
        {
            // The thread must not touch this class's statics before this constructor ends.
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            invoker = control;
        }

        public static T Run<T>(Func<T> f) { return (T)invoker.Invoke(f); }
        public static void Run(Action a) { invoker.Invoke(a); }

        // For a step that opens a modal window: it runs on the form thread while the test goes on.
        public static void Post(Action a) { invoker.BeginInvoke(a); }

        public static void WaitUntil(Func<bool> condition, int seconds = 60)
        {
            for (int n = 0; n < seconds * 10; n++)
            {
                if (Run(condition)) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("condition not met in " + seconds + " s");
        }

        // The main window, started once with Load run on an empty data folder.
        public static FormMain Main
        {
            get
            {
                return Run(() =>
                {
                    if (main == null)
                    {
                        MySettingsProperty.Settings.bouqueteditorpath = DataPath;
                        main = MyProject.Forms.FormMain;
                        main.Show();
                    }
                    return main;
                });
            }
        }

        // The open windows of a type, such as FormLog, or mono's message box ("MessageBoxForm"). A
        // dialog counts until its ShowDialog has returned, so the next step never runs inside it.
        public static List<Form> Windows(string typeName)
        {
            return Run(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == typeName && (f.Visible || f.Modal)).ToList());
        }

        // Waits for a message box, closes it and returns its text.
        public static string DismissMessage(int seconds = 30)
        {
            WaitUntil(() => Windows("MessageBoxForm").Count > 0, seconds);
            return Run(() =>
            {
                Form box = Windows("MessageBoxForm")[0];
                object message = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                string text = message + " " + box.Text;
                // Answered with its first button, as a user would: a box closed without an answer comes back.
                var buttons = (Button[])box.GetType().GetField("buttons", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                buttons[0].PerformClick();
                return text;
            });
        }
    }
}
