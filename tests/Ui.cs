using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALBETIX.CALMEZA81.Tests
{
    /// <summary>
    /// Runs a test's steps on a UI thread of their own and answers the modal dialogs they open,
    /// as a user would: a timer looks at the open forms and answers the next expected one.
    /// </summary>
    static class Ui
    {
        public class Answer
        {
            public Func<Form, bool> Match;
            public Action<Form> Act;
        }

        /// <summary>What each answered message box said, in order.</summary>
        public static List<string> Messages = new List<string>();
        static Queue<Answer> answers = new Queue<Answer>();
        static System.Windows.Forms.Timer timer;
        static bool pending;
        static Control invoker;

        public static void Run(Action body)
        {
            // Mono's WinForms posts a BackgroundWorker's completion to the first UI thread, so all
            // tests share one UI thread with its message loop.
            if (invoker == null)
            {
                // Mono's file dialogs reopen the folder they last used, which an earlier run may
                // have removed; they then open on a warning. Forget it, as on a new machine.
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    invoker = new Control();
                    invoker.CreateControl();
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 100;
                    timer.Tick += Tick;
                    timer.Start();
                    ready.Set();
                    // Application.Exit ends a loop; the next test gets a new one.
                    while (true) { Application.Run(); }
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            invoker.BeginInvoke((MethodInvoker)delegate
            {
                Messages.Clear();
                answers.Clear();
                pending = false;
                try { body(); }
                catch (Exception ex) { error = ex; }
                try
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) { form.Dispose(); }
                }
                catch (Exception ex) { error = error ?? ex; }
                done.Set();
            });
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(2)), "the UI steps did not end");
            if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
        }

        /// <summary>Starts the program as Program.Main does once its checks pass.</summary>
        public static MainForm Start()
        {
            Assert.True(ZalriLinUITextLib.InitUITextLab(), "Lang.txt not read under " + Application.StartupPath);
            ZalriLinDataLib.model = null;
            ZalriLinDataLib.band = null;
            ZalriLinDataLib.portName = null;
            ZalriLinDataLib.InitData();
            ZalriLinDataLib.saveflg = true;
            MainForm mf = new MainForm();
            mf.Show();
            Application.DoEvents();
            return mf;
        }

        /// <summary>Queues answers for the dialogs that the next step opens.</summary>
        public static void Expect(params Answer[] next)
        {
            foreach (Answer answer in next) { answers.Enqueue(answer); }
        }

        /// <summary>Every expected dialog has been answered.</summary>
        public static void AllAnswered()
        {
            Assert.Empty(answers);
        }

        static void Tick(object sender, EventArgs e)
        {
            if (pending || answers.Count == 0) { return; }
            Answer answer = answers.Peek();
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null || !answer.Match(form)) { return; }
            answers.Dequeue();
            if (form.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)Field(form, "msgbox_text"));
            }
            // The answer runs from the message queue, so a dialog it opens is answered in turn.
            pending = true;
            form.BeginInvoke((MethodInvoker)delegate
            {
                pending = false;
                answer.Act(form);
            });
        }

        /// <summary>A message box, answered with the button of that text.</summary>
        public static Answer Message(string button)
        {
            return new Answer { Match = f => f.GetType().Name == "MessageBoxForm", Act = f => Click(f, button) };
        }

        /// <summary>An open or save file dialog, answered with that path.</summary>
        public static Answer FileDialog(string path)
        {
            return new Answer
            {
                Match = f => f.GetType().Name == "DialogForm",
                Act = f =>
                {
                    Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox)
                        && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    Click(f, f.Text == "Open" ? "Open" : "Save");
                }
            };
        }

        /// <summary>A form of type T for which ready holds, answered by act.</summary>
        public static Answer Dialog<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            return new Answer { Match = f => f is T && ready((T)f), Act = f => act((T)f) };
        }

        public static void Click(Form form, string text)
        {
            Controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child)) { yield return grandchild; }
            }
        }

        /// <summary>Steps the message loop until done holds, at most for the given seconds.</summary>
        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)Field(owner, name);
        }

        public static void Press(object owner, string itemName)
        {
            ((ToolStripItem)Field(owner, itemName)).PerformClick();
        }
    }
}
