/*
 * Answers modal windows during a test from a WinForms timer. The timer keeps ticking on the UI
 * thread while a dialog runs its own message loop. Each tick looks at the most recently opened
 * form: message boxes and save dialogs are handled right away, and any other form runs the next
 * queued step once its type matches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace RoboSearchR.Tests
{
    /// <summary>
    /// 試験用: モーダル表示中の画面を操作するタイマー（Monoの WinForms の内部名に依存）。
    /// メッセージボックスは本文を記録して「はい」で閉じ、保存ダイアログには SavePath を入れて保存し、
    /// それ以外は最前面の画面が指定の型になったときに手順を一つずつ実行します。
    /// </summary>
    class ModalDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public string SavePath = "";
        private readonly Queue<KeyValuePair<Type, Action<Form>>> steps = new Queue<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// A 200 ms timer on the UI thread, so each tick can touch the forms directly.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 200 };
        /// <summary>
        /// Stays true from the start of a step until the step returns. This stops a second step
        /// from starting while the first one still waits inside a modal loop that it opened.
        /// </summary>
        private bool busy = false;

        public ModalDriver()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public ModalDriver Step<T>(Action<T> step) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
            return this;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and returns the first match. It throws if no control
            // has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private void Tick(object sender, EventArgs e)
        {
            if (Application.OpenForms.Count == 0) return;
            // The last entry of OpenForms is taken as the form currently on top.
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            if (top.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)Field(top, "msgbox_text"));
                // Records the message text, then setting DialogResult closes the box. Because this
                // check comes before the busy test, message boxes are answered even while a step
                // is running.
                top.DialogResult = DialogResult.Yes;
            }
            else if (top.GetType().Name == "DialogForm")
            {
                // Fills the save dialog's file name box with SavePath and clicks its save button.
                object dialog = Field(top, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = SavePath;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            }
            else if (!busy && steps.Count > 0 && steps.Peek().Key == top.GetType())
            {
                Action<Form> step = steps.Dequeue().Value;
                busy = true;
                // BeginInvoke lets Tick return first and runs the step later on the form's own
                // thread.
                top.BeginInvoke((Action)(() => { step(top); busy = false; }));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
