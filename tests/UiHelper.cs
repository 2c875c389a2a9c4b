using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CPS;

namespace CPS.Tests
{
    /// <summary>
    /// Runs test code on one STA thread and answers every MessageBox the program shows, keeping
    /// its text, so handlers that report through message boxes can be driven from tests.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The button pressed on each message box (Yes for Yes/No boxes).</summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>The file name typed into the next Open/Save file dialog (null cancels it).</summary>
        public static string FileAnswer = null;
        static readonly object gate = new object();

        static Ui()
        {
            // Mono's file dialogs start in the folder kept here; a folder since removed makes them
            // stop on an error box, so every run starts without it.
            System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
        }

        public static void Run(Action body)
        {
            lock (gate)
            {
                Exception error = null;
                var t = new Thread(() =>
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => CloseMessageBoxes();
                    timer.Start();
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally { timer.Stop(); }
                });
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                if (!t.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI test hung");
                if (error != null) throw new Exception("UI test failed", error);
            }
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "DialogForm" && f.Visible)
                {
                    AnswerFileDialog(f);
                    continue;
                }
                if (f.GetType().Name != "MessageBoxForm") continue;
                var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(field != null ? (string)field.GetValue(f) : f.Text);
                var result = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                MessageBoxButtons buttons = result != null ? (MessageBoxButtons)result.GetValue(f) : MessageBoxButtons.OK;
                f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
                f.Close();
            }
        }

        static void AnswerFileDialog(Form f)
        {
            var dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f) as FileDialog;
            if (dialog == null) return;
            if (FileAnswer == null)
            {
                Call(dialog, "OnClickCancelButton", null, EventArgs.Empty);
                return;
            }
            Field<ComboBox>(dialog, "fileNameComboBox").Text = FileAnswer;
            FileAnswer = null;
            // posted, so a message box the dialog raises is answered by a later tick
            f.BeginInvoke((Action)(() => Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty)));
        }

        /// <summary>Reads a private or public field of an object by name.</summary>
        public static T Field<T>(object o, string name)
        {
            var t = o.GetType();
            var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            while (f == null && (t = t.BaseType) != null)
                f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return (T)f.GetValue(o);
        }

        /// <summary>Calls a private or public method of an object by name.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            var t = o.GetType();
            var m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            while (m == null && (t = t.BaseType) != null)
                m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return m.Invoke(o, args);
        }

        /// <summary>Calls a handler with no sender and empty event arguments, as a click does.</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>A new file name in the temporary folder.</summary>
        public static string Temp(string ext)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cps-" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>Double-clicks the tree node with this name.</summary>
        public static void OpenNode(FormMain main, string name)
        {
            TreeView tree = Field<TreeView>(main, "treeView1");
            tree.SelectedNode = tree.Nodes.Find(name, true)[0];
            Call(main, "treeView1_NodeMouseDoubleClick", null, null);
        }

        /// <summary>File > Save As, File > New, File > Open of the saved file.</summary>
        public static void SaveNewOpen(FormMain main)
        {
            string path = Temp(".xml");
            FileAnswer = path;
            Click(main, "mS_File_SaveAs_Click");
            Answer = DialogResult.Yes;
            Click(main, "mS_File_New_Click");
            FileAnswer = path;
            Click(main, "mS_File_Open_Click");
        }

        /// <summary>Builds the main window the way Program does, in the language given.</summary>
        public static FormMain StartMain(string lang = "Simplified Chinese")
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(Application.StartupPath, "Setting.ini"), "[Config]\nlang=" + lang + "\ncom=COM1\n");
            var main = new FormMain();
            main.Show();
            return main;
        }
    }
}
