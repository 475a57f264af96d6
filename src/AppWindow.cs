/*
 * A Windows Forms window that opens a .msstyles visual-style file, copies three resources out of
 * it, has Propertys decode them, and lists the decoded properties in an editable ListView. Opening
 * reads the whole file into whex, then copies the NORMAL VARIANT, CMAP and RMAP resources in that
 * order. GenProperties turns them into parallel static lists on Propertys, and each index in those
 * lists becomes one row. A label edit goes through Propertys.GenerateNewPropertyValue together
 * with whex. Ctrl+S writes whex out, and Ctrl+O clears all shared state before another file is
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace Properties {
    public class AppWindow : Form {
        private IContainer components = null;
        /// <summary>
        /// Holds the whole theme file as read from disk. Opening sets it, saving writes it
        /// unchanged in length, and each label edit is handed it.
        /// </summary>
        private byte[] whex = null;
        /// <summary>
        /// Holds a copy of the resource named NORMAL of type VARIANT, which is the first input to
        /// GenProperties.
        /// </summary>
        private byte[] vhex = null;
        /// <summary>
        /// Holds a copy of the RMAP resource, which is the third input to GenProperties.
        /// </summary>
        private byte[] rhex = null;
        /// <summary>
        /// Holds the class names from CMAP in the order they appear. The list is static and opening
        /// appends to it, so Ctrl+O must clear it first or the old names would remain.
        /// </summary>
        public static List<string> classes = new List<string>();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);
        [DllImport("kernel32.dll")]
        static extern IntPtr FindResource(IntPtr hModule, string lpID, string lpType);
        [DllImport("kernel32")]
        static extern IntPtr FindResource(IntPtr hModule, int lpID, string lpType);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr LoadResource(IntPtr hModule, IntPtr hResInfo);
        [DllImport("kernel32.dll")]
        public static extern IntPtr LockResource(IntPtr hResData);
        [DllImport("kernel32.dll")]
        public static extern Int32 SizeofResource(IntPtr hModule,IntPtr hResInfo);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool FreeLibrary(IntPtr hModule);
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppWindow));
            this.savemsstyle = new System.Windows.Forms.SaveFileDialog();
            this.listView1 = new System.Windows.Forms.ListView();
            this.propval = new System.Windows.Forms.ColumnHeader();
            this.proptype = new System.Windows.Forms.ColumnHeader();
            this.classname = new System.Windows.Forms.ColumnHeader();
            this.classid = new System.Windows.Forms.ColumnHeader();
            this.pid = new System.Windows.Forms.ColumnHeader();
            this.sid = new System.Windows.Forms.ColumnHeader();
            this.openmsstyle = new System.Windows.Forms.OpenFileDialog();
            this.number = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // savemsstyle
            // 
            this.savemsstyle.Filter = "Visual Styles (*.msstyles)|*.msstyles";
            this.savemsstyle.Title = "Save Visual Style to...";
            this.savemsstyle.FileOk += new System.ComponentModel.CancelEventHandler(this.savemsstyle_FileOk);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.propval,
            this.proptype,
            this.classname,
            this.classid,
            this.pid,
            this.sid,
            this.number});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.ForeColor = System.Drawing.Color.Black;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LabelEdit = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(747, 440);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // propval
            // 
            this.propval.DisplayIndex = 6;
            this.propval.Text = "Property Value";
            this.propval.Width = 120;
            // 
            // proptype
            // 
            this.proptype.DisplayIndex = 5;
            this.proptype.Text = "Property Type";
            this.proptype.Width = 150;
            // 
            // classname
            // 
            this.classname.DisplayIndex = 4;
            this.classname.Text = "Class";
            this.classname.Width = 140;
            // 
            // classid
            // 
            this.classid.DisplayIndex = 1;
            this.classid.Text = "Class ID";
            this.classid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pid
            // 
            this.pid.DisplayIndex = 2;
            this.pid.Text = "Part ID";
            this.pid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pid.Width = 100;
            // 
            // sid
            // 
            this.sid.DisplayIndex = 3;
            this.sid.Text = "State ID";
            this.sid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sid.Width = 100;
            // 
            // openmsstyle
            // 
            this.openmsstyle.Filter = "Visual Styles (*.msstyles)|*.msstyles";
            this.openmsstyle.FileOk += new System.ComponentModel.CancelEventHandler(this.openmsstyle_FileOk);
            // 
            // number
            // 
            this.number.DisplayIndex = 0;
            this.number.Text = "#";
            // 
            // AppWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 440);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "AppWindow";
            this.Text = "MSStyler Properties";
            this.Load += new System.EventHandler(this.AppWindow_Load);
            this.Shown += new System.EventHandler(this.AppWindow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AppWindow_KeyDown);
            this.ResumeLayout(false);

        }
        public AppWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only after the user confirms a path, and replaces any existing file at that path
        /// with the current whex bytes.
        /// </summary>
        private void savemsstyle_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            File.WriteAllBytes(savemsstyle.FileName, whex);
        }
        SaveFileDialog savemsstyle;
        ListView listView1;
        ColumnHeader propval;
        ColumnHeader proptype;
        ColumnHeader classname;
        ColumnHeader pid;
        ColumnHeader sid;
        OpenFileDialog openmsstyle;
        ColumnHeader classid;

        private void AppWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Saving writes whex. That is the raw file read on open, with any edits applied to it
            // by GenerateNewPropertyValue. Before a file is opened there is nothing to save.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.S && whex != null) savemsstyle.ShowDialog();
            // Clearing Propertys, the rows, the class list and the title before the dialog stops
            // the new file's data from being added after the old file's. If the dialog is
            // cancelled, the window stays empty.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O) {
                Propertys.ResetVar();
                listView1.Items.Clear();
                classes.Clear();
                Text = "MSStyler Properties";
                openmsstyle.ShowDialog();
            }
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F) {

            }

        }

        private void AppWindow_Load(object sender, System.EventArgs e) {
            
        }
        ColumnHeader number;
        /// <summary>
        /// Label editing is enabled, so this opens an editor on the row's first column, the
        /// property value.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            listView1.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// A null label means the edit produced no new text, and cancelling keeps the old value
        /// shown. Any other text is handed on with the selected row and whex, so the edit can be
        /// applied to the file bytes.
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
            if (e.Label == null) e.CancelEdit = true;
            else Propertys.GenerateNewPropertyValue(listView1.SelectedItems[0],whex,e);
        }

        private void openmsstyle_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            whex = File.ReadAllBytes(openmsstyle.FileName);
            // 0x00000002 is LOAD_LIBRARY_AS_DATAFILE, so the theme file is mapped only for its
            // resources and none of its code runs. Each mapping is freed once its resource is
            // copied, so the file is not held open. A file that lacks one of the resources is not
            // a theme: a message says so, and nothing is listed.
            IntPtr hmod = LoadLibraryEx(openmsstyle.FileName, IntPtr.Zero, 0x00000002);
            IntPtr hres = FindResource(hmod, "NORMAL", "VARIANT");
            if (hres == IntPtr.Zero) { FreeLibrary(hmod); MessageBox.Show("MSStyle contains errors, cannot proceed."); return; }
            IntPtr DataPtr = LoadResource(hmod, hres);
            IntPtr memres = LockResource(DataPtr);
            int resSize = SizeofResource(hmod, hres);
            // The pointer from LockResource points into the mapped module, so the bytes must be
            // copied into a managed array before FreeLibrary unmaps it.
            byte[] data = new byte[resSize];
            Marshal.Copy(memres, data, 0, resSize);
            FreeLibrary(hmod);
            vhex = data;

            IntPtr hmod2 = LoadLibraryEx(openmsstyle.FileName, IntPtr.Zero, 0x00000002);
            IntPtr hres2 = FindResource(hmod2, "CMAP", "CMAP");
            if (hres2 == IntPtr.Zero) { FreeLibrary(hmod2); MessageBox.Show("MSStyle contains errors, cannot proceed."); return; }
            IntPtr DataPtr2 = LoadResource(hmod2, hres2);
            IntPtr memres2 = LockResource(DataPtr2);
            int resSize2 = SizeofResource(hmod2, hres2);
            byte[] data2 = new byte[resSize2];
            Marshal.Copy(memres2, data2, 0, resSize2);
            FreeLibrary(hmod2);
            // CMAP is read as UTF-16 text of names separated by NUL characters. Empty pieces are
            // dropped, so "A\0B\0\0" gives the two names "A" and "B".
            String names = Encoding.Unicode.GetString(data2);
            foreach (String name in names.Split(new Char[] { '\0' })) {
                if (name.Length > 0) classes.Add(name);
            }
            IntPtr hmodRmap = LoadLibraryEx(openmsstyle.FileName, IntPtr.Zero, 0x00000002);
            IntPtr hresRmap = FindResource(hmodRmap, "RMAP", "RMAP");
            if (hresRmap == IntPtr.Zero) { FreeLibrary(hmodRmap); MessageBox.Show("MSStyle contains errors, cannot proceed."); return; }
            IntPtr DataPtrRmap = LoadResource(hmodRmap, hresRmap);
            IntPtr memresRmap = LockResource(DataPtrRmap);
            int resSizeRmap = SizeofResource(hmodRmap, hresRmap);
            byte[] dataRmap = new byte[resSizeRmap];
            Marshal.Copy(memresRmap, dataRmap, 0, resSizeRmap);
            FreeLibrary(hmodRmap);
            rhex = dataRmap;
            // GenProperties fills the static lists on Propertys that the loop below reads.
            Propertys.GenProperties(vhex, classes, rhex);

            List<ListViewItem> items = new List<ListViewItem>();
            
            // Row i reads index i from each list, so rows are built only when these five lists
            // have the same length.
            if (Propertys.cid.Count == Propertys.pid.Count && Propertys.pid.Count == Propertys.sid.Count
                && Propertys.sid.Count == Propertys.property.Count && Propertys.property.Count == Propertys.pvalue.Count) {

                for(int i = 0; i < Propertys.cid.Count; i++) {
                    var item = new ListViewItem();
                    
                    
                    // The sub-items are added in the same order as the columns. DisplayIndex only
                    // changes where each column is drawn, which puts "#" first. Tag keeps the
                    // row's index into the Propertys lists.
                    item.Text = Propertys.pvalue[i];
                    item.SubItems.Add(Propertys.property[i]);
                    item.SubItems.Add(Propertys.currentclass[i]);
                    item.SubItems.Add(Propertys.cid[i].ToString());
                    item.SubItems.Add(Propertys.pid[i].ToString());
                    item.SubItems.Add(Propertys.sid[i].ToString());
                    item.SubItems.Add(i.ToString());
                    item.Tag = i;
                    items.Add(item);
                }

            } else MessageBox.Show("MSStyle contains errors, cannot proceed.");
            // Redrawing is suspended while the rows are added in one batch. This runs even after
            // the error message, with no rows to add, so the title below is still updated.
            listView1.BeginUpdate();
            listView1.Items.AddRange(items.ToArray());
            listView1.EndUpdate();
            Text = "MSStyler - Properties. Classes: " + classes.Count.ToString() + " Properties: " + Propertys.property.Count.ToString()
                + " Values: " + Propertys.pvalue.Count.ToString();
        }

        /// <summary>
        /// Maps each byte to the character with the same code, from 0 to 255, so 0x41 becomes 'A'.
        /// The result has one character per byte.
        /// </summary>
        private string BytesToString(byte[] b) {
            StringBuilder c = new StringBuilder(b.Length);
            for (int i = 0; i < b.Length; i++) c.Append((char)b[i]);
            return c.ToString();
        }
        /// <summary>
        /// The open dialog appears as soon as the window is first shown, so a theme can be chosen
        /// without pressing Ctrl+O.
        /// </summary>
        private void AppWindow_Shown(object sender, System.EventArgs e) {
            openmsstyle.ShowDialog();
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e) {
        }
    }
}
