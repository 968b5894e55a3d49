using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace easyTrack.Tests
{
    /// <summary>What a person does on the screens: answer modal dialogs and message boxes, find
    /// controls by name, press buttons.</summary>
    static class Gui
    {
        /// <summary>Runs show, which opens a modal T, and answers it; an exception in answer is
        /// thrown here. A dialog the answer leaves open is closed with Abort.</summary>
        public static void Dialog<T>(Action show, Action<T> answer) where T : Form
        {
            bool answered = false;
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                try { answer(dialog); answered = true; }
                catch (Exception ex) { error = ex; }
                finally { if (dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Abort; }
            };
            timer.Start();
            show();
            if (error != null) throw new Exception("Answering " + typeof(T).Name, error);
            Assert.True(answered, typeof(T).Name + " was not shown");
        }

        /// <summary>Runs action with every message box answered by answer; returns the texts shown.</summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            XtraMessageBox.Responder = (text, caption, buttons) => { shown.Add(text); return answer; };
            try { action(); }
            finally { XtraMessageBox.Responder = null; }
            return shown;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }
    }
}
