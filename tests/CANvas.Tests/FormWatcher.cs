using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CANvas.Tests
{
    /// <summary>
    /// Answers the windows the program opens: while a message loop runs on this thread, each
    /// newly shown form is handed once to the answer, like a user acting on it (again when it is
    /// shown again after being hidden).
    /// </summary>
    internal sealed class FormWatcher : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// The texts of the message boxes shown, in order.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public FormWatcher(Action<Form> answer)
        {
            timer.Tick += (sender, e) =>
            {
                seen.RemoveWhere(form => !form.Visible);
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    Shown.Add(form.GetType().Name);
                    if (IsMessageBox(form))
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    }
                    // Answered from the message queue, not inside the tick, so the timer goes on
                    // ticking in the modal loops that the answer opens.
                    form.BeginInvoke(new Action(() => Answer(Error == null ? answer : CloseAfterFailure, form)));
                }
            };
            timer.Start();
            Application.ThreadException += Fail;
        }

        /// <summary>
        /// A failing answer closes the windows, so the test ends and reports the failure.
        /// </summary>
        public Exception Error { get; private set; }

        private void Answer(Action<Form> answer, Form form)
        {
            try
            {
                answer(form);
            }
            catch (Exception exception) when (Error == null)
            {
                Fail(this, new System.Threading.ThreadExceptionEventArgs(exception));
            }
        }

        /// <summary>
        /// An exception in an answer or in the program's own handlers ends the test's windows.
        /// </summary>
        private void Fail(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Error = Error ?? e.Exception;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
            {
                form.BeginInvoke(new Action(() => CloseAfterFailure(form)));
            }
        }

        private static void CloseAfterFailure(Form form)
        {
            if (IsMessageBox(form))
            {
                ClickText(form, "Yes");
            }
            else
            {
                form.Close();
            }
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        public static void Click(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true).Single()).PerformClick();
        }

        /// <summary>
        /// Clicks the button with this text, or the first button when none has it.
        /// </summary>
        public static void ClickText(Form form, string text)
        {
            List<Button> buttons = All(form).OfType<Button>().ToList();
            (buttons.FirstOrDefault(button => button.Text == text) ?? buttons.First()).PerformClick();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                {
                    yield return child;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Application.ThreadException -= Fail;
            if (Error != null)
            {
                throw new Exception("A window's answer failed", Error);
            }
        }
    }
}
