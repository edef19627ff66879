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
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseMessageBoxes();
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
            if (!thread.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("the UI did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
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

        private static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.GetType().Name.Contains("MessageBox")) continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
                Messages.Add(text ?? f.Text);
                f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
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
