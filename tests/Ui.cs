using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: answers the dialogs that open while an action
    /// runs, clicks buttons, finds controls.
    /// </summary>
    internal static class Ui
    {
        public static void SignIn(string login = "admin")
        {
            ServerSession.CurrentSession.SignIn(login);
        }

        /// <summary>
        /// Runs the action; each step handles the next modal dialog that comes on top, in order.
        /// </summary>
        public static void WithDialogs(Action action, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var timers = new List<Timer>();
            Form last = null;
            EventHandler tick = null;
            Action watch = () =>
            {
                // A step may open a nested modal loop, in which a busy timer doesn't tick again.
                timers.Add(new Timer { Interval = 50 });
                timers.Last().Tick += tick;
                timers.Last().Start();
            };
            tick = (sender, args) =>
            {
                var form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Modal && f.Visible);
                if (form != null && form != last && queue.Count > 0)
                {
                    last = form;
                    ((Timer)sender).Stop();
                    watch();
                    queue.Dequeue()(form);
                }
            };
            watch();
            try
            {
                action();
            }
            finally
            {
                timers.ForEach(t => t.Dispose());
            }
            Assert.Empty(queue);
        }

        /// <summary>
        /// A step that checks the dialog's text holds the words, then presses its button of that caption.
        /// </summary>
        public static Action<Form> Press(string button, string textHolds = null)
        {
            return form =>
            {
                if (textHolds != null)
                {
                    var fields = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string));
                    Assert.Contains(textHolds, string.Join(" ", All<Control>(form).Select(c => c.Text).Concat(fields.Select(f => (string)f.GetValue(form)))));
                }
                All<Button>(form).First(b => b.Text == button).PerformClick();
            };
        }

        public static IEnumerable<T> All<T>(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                {
                    yield return found;
                }
                foreach (var inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static Form Show(Control control)
        {
            var form = new Form { Width = 800, Height = 600 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
