using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PTViewer.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PTViewer.Tests
{
    /// <summary>
    /// Runs a Windows Forms test on its own STA thread (an X display is needed), answers the
    /// program's message boxes and records their texts, and reaches the program's private members.
    /// </summary>
    internal static class Ui
    {
        /// <summary>Texts of the message boxes shown during the test, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Answers for the next message boxes; OK (or the first button) when empty.</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>What to do with the next windows the program opens (file dialogs, its own forms).</summary>
        public static readonly Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();

        private static readonly HashSet<Form> Handled = new HashSet<Form>();
        private static Exception DialogError;

        static Ui()
        {
            // The program builds paths as BaseDirectory + name, as an exe's base folder ends with a
            // separator; the test host's does not, so it is given one here.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
        }

        public static void Run(Action body)
        {
            Exception error = null;
            Messages.Clear();
            Answers.Clear();
            Dialogs.Clear();
            Handled.Clear();
            DialogError = null;
            // The program keeps its settings under HKCU\Software (a folder of files under Mono):
            // every test starts with none.
            using (var software = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software"))
            {
                foreach (string name in software.GetSubKeyNames()) software.DeleteSubKeyTree(name);
            }
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => HandleWindows();
                timer.Start();
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    timer.Dispose();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("the UI did not finish; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text)));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            if (DialogError != null) ExceptionDispatchInfo.Capture(DialogError).Throw();
            if (Dialogs.Count > 0) throw new InvalidOperationException(Dialogs.Count + " expected window(s) did not open");
        }

        /// <summary>Creates and shows the main window as Program.Main does, then lets it load.</summary>
        public static FormMain ShowMain()
        {
            var form = new FormMain();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump(int milliseconds = 200)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        private static void HandleWindows()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is FormMain || !f.Visible || Handled.Contains(f)) continue;
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
                    Messages.Add(text ?? f.Text);
                    f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                }
                else if (Dialogs.Count > 0)
                {
                    Handled.Add(f);
                    var handle = Dialogs.Dequeue();
                    // Run outside the timer's tick, so that the timer goes on answering the
                    // windows that the handler itself opens.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { handle(f); }
                        catch (Exception e) { DialogError = DialogError ?? e; f.Close(); }
                    }));
                }
            }
        }

        /// <summary>Types a full path into Mono's file dialog and confirms it.</summary>
        public static Action<Form> ChooseFile(string path) => f =>
        {
            var all = All(f).ToList();
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
        };

        /// <summary>Cancels Mono's file dialog.</summary>
        public static readonly Action<Form> Cancel = f => All(f).OfType<Button>().First(b => b.Text == "Cancel").PerformClick();

        /// <summary>Confirms a folder dialog as it opens (on the folder it starts in).</summary>
        public static readonly Action<Form> Confirm = f => All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static T Get<T>(object target, string field)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
                var p = t.GetProperty(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null) return (T)p.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, field);
        }
    }
}
