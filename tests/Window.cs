using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Properties.Tests {
    // Drives AppWindow through the handlers that its InitializeComponent joins to the dialogs, the
    // list view and the keyboard, the way the program raises them.
    class Window : IDisposable {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly AppWindow App;

        public Window() {
            // A new process starts with empty shared lists; each test gets the same start.
            typeof(AppWindow).Assembly.GetType("Properties.Propertys").GetMethod("ResetVar").Invoke(null, null);
            AppWindow.classes.Clear();
            App = new AppWindow();
            Answering(App, App.Show);
        }

        public static object Get(object o, string field) {
            return o.GetType().GetField(field, Any).GetValue(o);
        }

        public static object Raise(object o, string method, params object[] args) {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        public ListView List { get { return (ListView)Get(App, "listView1"); } }
        public byte[] Bytes { get { return (byte[])Get(App, "whex"); } }

        // The texts of the rows, each in the order of the columns' display.
        public string[][] Rows {
            get {
                var order = List.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex).Select(c => c.Index).ToArray();
                return List.Items.Cast<ListViewItem>().Select(i => order.Select(c => i.SubItems[c].Text).ToArray()).ToArray();
            }
        }

        // Chooses a file in a dialog: its FileName, then the FileOk event that the dialog raises.
        public List<string> Choose(string dialog, string path) {
            var d = (FileDialog)Get(App, dialog);
            d.FileName = path;
            return Answering(App, () => Raise(d, "OnFileOk", new CancelEventArgs()));
        }

        public List<string> Open(string path) { return Choose("openmsstyle", path); }

        // Types a new value into the Property Value cell of the row and presses Enter.
        public LabelEditEventArgs Edit(int row, string label, out List<string> messages) {
            List.SelectedItems.Clear();
            List.Items[row].Selected = true;
            var e = new LabelEditEventArgs(row, label);
            messages = Answering(App, () => Raise(List, "OnAfterLabelEdit", e));
            return e;
        }

        // Runs act while a timer closes every form but the window (dialogs, message boxes), and
        // returns what they showed.
        public static List<string> Answering(Form window, Action act) {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 50 }) {
                timer.Tick += (s, e) => {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != window).ToList()) {
                        var text = f.GetType().GetField("msgbox_text", Any);
                        shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                act();
                Application.DoEvents();
            }
            return shown;
        }

        public void Dispose() {
            App.Dispose();
        }
    }
}
