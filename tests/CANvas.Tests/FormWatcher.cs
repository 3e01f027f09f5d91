using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CANvas.Tests
{
    /// <summary>
    /// Answers the windows the program opens: while a message loop runs on this thread, each
    /// newly shown form is handed once to the answer, like a user acting on it.
    /// </summary>
    internal sealed class FormWatcher : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public List<string> Shown { get; } = new List<string>();

        public FormWatcher(Action<Form> answer)
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    Shown.Add(form.GetType().Name);
                    answer(form);
                }
            };
            timer.Start();
        }

        public static void Click(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true).Single()).PerformClick();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
