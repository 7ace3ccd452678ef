/*
 * Answers the dialogs that the code under test opens, and lets tests reach private fields and
 * handlers of forms. A WinForms timer, started in the constructor and stopped by Dispose, scans
 * the open forms every 50 ms. Message boxes are recorded in Messages, then answered Yes or closed.
 * A file dialog gets FileToChoose once. Other visible forms go to OnForm. A file dialog that is
 * left unanswered is recorded and closed. Get and Click use reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FRCC.Tests
{
    // Reaches a dialog's controls and handlers as a user would through them, and answers the
    // message boxes that the code shows, recording their text.
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public string FileToChoose;
        // Looks at another form that opens; true closes it.
        public Func<Form, bool> OnForm;
        /// <summary>
        /// A WinForms timer ticks through the message loop on the UI thread, so it still fires
        /// while a modal message box or file dialog is pumping messages.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 50 };

        public Ui()
        {
            m_Timer.Tick += (s, e) =>
            {
                // Copies the open forms first, because closing one during the loop changes
                // Application.OpenForms and would break its enumeration.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Records the title, then the body, such as "Error: Unable to open the
                        // master spreadsheet."; tests match part of it with Contains.
                        Messages.Add(f.Text + ": " + Text(f));
                        // a question is answered Yes, as the user who started the run would
                        Button yes = Buttons(f).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                    else if (f.GetType().Name == "DialogForm" && FileToChoose != null)
                    {
                        // the file dialog: the file name box, then Open
                        f.Controls.OfType<ComboBox>().ElementAt(1).Text = FileToChoose;
                        // Cleared so the name is typed into only one dialog. A later file dialog
                        // falls through to the last branch and is recorded and closed.
                        FileToChoose = null;
                        f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    }
                    else if (OnForm != null && f.Visible && OnForm(f))
                        f.Close();
                    else if (f.GetType().Name == "DialogForm")
                    {
                        Messages.Add("file dialog: " + f.Text);
                        f.Close();
                    }
            };
            m_Timer.Start();
        }

        private static string Text(Control c)
        {
            // Gathers Label text from the control and all its descendants. If the control's type
            // has a private msgbox_text field, that field's value is returned instead.
            string s = c is Label ? c.Text : "";
            foreach (Control child in c.Controls) s += Text(child);
            FieldInfo msg = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return msg != null ? msg.GetValue(c) as string : s;
        }

        private static IEnumerable<Button> Buttons(Control c)
        {
            foreach (Control child in c.Controls)
            {
                // Recurses depth first, so buttons nested inside panels are found too.
                if (child is Button) yield return (Button)child;
                foreach (Button b in Buttons(child)) yield return b;
            }
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Click(object form, string handler)
        {
            // Calls the private handler with a null sender and EventArgs.Empty, so a handler that
            // reads its sender gets null.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Stopping the timer keeps ticks from answering forms after the test has ended.
        /// </summary>
        public void Dispose() { m_Timer.Stop(); m_Timer.Dispose(); }
    }

    static class FormsExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
