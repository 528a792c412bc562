using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElbeRel.Tests.Support
{
    /// <summary>
    /// Answers the modal dialogs that the program opens while a test runs: each expected dialog
    /// is a handler that gets the open form (find it, fill it, close it). A WinForms timer on the
    /// test's thread keeps ticking inside the dialogs' own message loops.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Queue<Func<Form, bool>> _expected = new Queue<Func<Form, bool>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly Timer _timer = new Timer();
        private readonly List<string> _texts = new List<string>();

        public Dialogs()
        {
            foreach (Form f in Application.OpenForms)
                _seen.Add(f);
            _timer.Interval = 50;
            _timer.Tick += (s, e) => Tick();
            _timer.Start();
        }

        /// <summary>Every dialog answered so far: its title and the text of its labels.</summary>
        public IList<string> Texts { get { return _texts; } }

        /// <summary>Answers the next dialog of type T with the handler.</summary>
        public Dialogs Then<T>(Action<T> answer) where T : Form
        {
            _expected.Enqueue(f =>
            {
                var form = f as T;
                if (form == null)
                    return false;
                answer(form);
                return true;
            });
            return this;
        }

        /// <summary>Answers the next message box with the button whose text is given ("OK", "Yes", "No"... as Mono labels them).</summary>
        public Dialogs Message(string button)
        {
            _expected.Enqueue(f =>
            {
                if (f.GetType().Name != "MessageBoxForm")
                    return false;
                Click(f, button);
                return true;
            });
            return this;
        }

        /// <summary>Answers any message box with its first button, as many as come.</summary>
        public Dialogs AnyMessages()
        {
            _acceptAllMessages = true;
            return this;
        }

        private bool _acceptAllMessages;

        /// <summary>Answers also the dialogs that are open now, but those of type T.</summary>
        public void AnswerOpenDialogsBut<T>() where T : Form
        {
            _seen.RemoveWhere(f => f.Modal && !(f is T));
        }

        public bool AllAnswered { get { return _expected.Count == 0; } }

        private readonly List<string> _unexpected = new List<string>();

        /// <summary>Dialogs that no handler expected; each was cancelled.</summary>
        public IList<string> Unexpected { get { return _unexpected; } }

        private void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.IsDisposed)
                    continue;
                if (_seen.Contains(f) || !f.Visible || !f.Modal)
                    continue;
                _seen.Add(f);
                _texts.Add(f.Text + ": " + string.Join(" ", AllControls(f).OfType<Label>().Select(l => l.Text)) + MessageText(f));
                if (_expected.Count > 0 && _expected.Peek()(f))
                {
                    _expected.Dequeue();
                    continue;
                }
                if (_acceptAllMessages && f.GetType().Name == "MessageBoxForm")
                {
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                    continue;
                }
                _unexpected.Add(_texts.Last());
                f.DialogResult = DialogResult.Cancel;
                f.Close();
            }
        }

        private static string MessageText(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? "" : " " + field.GetValue(f);
        }

        /// <summary>Clicks the button with the given text on the form.</summary>
        public static void Click(Form f, string buttonText)
        {
            var button = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
            if (button == null)
                throw new InvalidOperationException("No button '" + buttonText + "' on " + f.Text);
            button.PerformClick();
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }

        /// <summary>The control of type T with the given name, anywhere on the form.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return AllControls(parent).OfType<T>().First(c => c.Name == name);
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
