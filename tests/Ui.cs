using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test drives windows of its own, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheckFastaQualFiles.Tests
{
    /// <summary> Runs the program's windows on a UI thread of the tests' own, as Program.Main would. </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        /// <summary>
        /// One UI thread serves every test: Mono's WindowsFormsSynchronizationContext posts to the
        /// first thread that made a control, and a BackgroundWorker completes through it.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (var action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs body on the UI thread while this thread hands each window that opens, on its own
        /// thread, to answer: message boxes of the worker thread and dialogs of the UI thread alike.
        /// </summary>
        public static void Run(Action body, Action<Form> answer)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                var answered = new HashSet<Form>();
                var deadline = DateTime.Now.AddMinutes(1);
                while (!done.Wait(50))
                {
                    Assert.True(DateTime.Now < deadline, "the windows did not finish within a minute");
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (var form in open.Where(f => f.IsHandleCreated && answered.Add(f)))
                    {
                        form.BeginInvoke(new Action(() => answer(form)));
                    }
                }
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary> Runs body with a shown Form1, so that Form1Load has created the worker. </summary>
        public static void WithForm1(Action<Form1> body, Action<Form> answer)
        {
            Run(() =>
            {
                using (var form = new Form1())
                {
                    form.Show();
                    body(form);
                }
            }, answer);
        }

        /// <summary> An answer that closes each message box and keeps its text in messages. </summary>
        public static Action<Form> CloseMessageBoxes(List<string> messages)
        {
            return form =>
            {
                if (form.GetType().Name != "MessageBoxForm")
                {
                    return;
                }
                // Mono's message box draws its text itself and keeps it in this field.
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (messages)
                {
                    messages.Add((string)text.GetValue(form));
                }
                form.Close();
            };
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem MenuItem(Form form, string name)
        {
            // Items.Find does not search the drop-downs under Mono, hence the walk over them.
            return Control<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.Cast<ToolStripMenuItem>()).Single(item => item.Name == name);
        }
    }
}
