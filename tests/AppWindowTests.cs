/*
 * Tests AppWindow through the Window helper and through files built by Msstyles. The tests cover
 * starting the program, opening theme files, how each record's value is shown, and how edits in
 * the Property Value column are checked, written into the loaded bytes and saved. Each test builds
 * its own temporary .msstyles file with Write and Record and opens it by raising the Open dialog's
 * FileOk event. It then reads the rows back in column display order. A timer closes any dialog or
 * message box the window shows and returns its text, so tests can assert on them without anyone
 * clicking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Properties.Tests.Msstyles;

namespace Properties.Tests {
    public class AppWindowTests {
        /// <summary>
        /// Expected headers in display order, since the start test sorts the columns by
        /// DisplayIndex before comparing.
        /// </summary>
        static readonly string[] Columns = { "#", "Class ID", "Part ID", "State ID", "Class", "Property Type", "Property Value" };

        [Fact]
        public void StartShowsTheWindowWithTitleIconColumnsAndTheOpenDialog() {
            AppWindow window = null;
            string title = null;
            Icon icon = null;
            string[] columns = null;
            var dialogs = new List<string>();
            // Application.Run inside the entry point blocks this thread, so every check while the
            // program runs happens on ticks that its own message loop pumps.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                window = Application.OpenForms.OfType<AppWindow>().FirstOrDefault();
                var others = Application.OpenForms.Cast<Form>().Where(f => f != window).ToList();
                if (window == null) return;
                // With no other form open, the tick closes the window once a dialog has been seen,
                // which ends Application.Run; before the Open dialog appears it just waits for the
                // next tick.
                if (others.Count == 0) {
                    if (dialogs.Count > 0) { timer.Stop(); window.Close(); }
                    return;
                }
                title = window.Text;
                icon = window.Icon;
                columns = ((ListView)Window.Get(window, "listView1")).Columns.Cast<ColumnHeader>()
                    .OrderBy(c => c.DisplayIndex).Select(c => c.Text).ToArray();
                // Records the captions of the open dialogs and closes them, so a later tick finds
                // only the window and can finish.
                dialogs.AddRange(others.Select(f => f.Text));
                others.ForEach(f => f.Close());
            };
            timer.Start();
            // Calls Main directly, which returns only after the tick above closes the window.
            typeof(AppWindow).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.Equal("MSStyler Properties", title);
            Assert.Equal(new Size(16, 16), icon.Size);
            Assert.Equal(Columns, columns);
            Assert.Equal(new[] { "Open" }, dialogs);
        }

        static readonly string[] TwoClasses = { "BUTTON", "WINDOW" };
        /// <summary>
        /// These records are not written in class, part and state order, so the expected rows below
        /// show the order the window lists them in.
        /// </summary>
        static readonly byte[][] FourRecords = {
            Record(2403, INT, 0, 1, 2, 7),
            Record(3802, COLOR, 1, 3, 4, 0x302010),
            Record(2201, BOOL, 1, 0, 0, 1),
            Record(4001, ENUM, 0, 0, 0, 1),
        };

        [Fact]
        public void OpenListsOneRowPerRecordAndCountsInTheTitle() {
            using (var w = new Window()) {
                Assert.Empty(w.Open(Write(TwoClasses, FourRecords)));

                // Rows follow class id, then part, then state, not file order: BGTYPE at 0,0,0
                // comes before BORDERSIZE at 0,1,2. The colour 0x302010 shows red from the low
                // byte first, giving 16, 32, 48.
                Assert.Equal(new[] {
                    new[] { "0", "0", "0", "0", "BUTTON", "BGTYPE:ENUM", "BORDERFILL" },
                    new[] { "1", "0", "1", "2", "BUTTON", "BORDERSIZE:INT", "7" },
                    new[] { "2", "1", "0", "0", "WINDOW", "TRANSPARENT:BOOL", "TRUE" },
                    new[] { "3", "1", "3", "4", "WINDOW", "FILLCOLOR:COLOR", "16, 32, 48" },
                }, w.Rows);
                // The title counts match the two class names and the four records.
                Assert.Equal("MSStyler - Properties. Classes: 2 Properties: 4 Values: 4", w.App.Text);
            }
        }

        [Fact]
        public void CtrlOClearsTheFirstFileAndOpensAnother() {
            using (var w = new Window()) {
                w.Open(Write(TwoClasses, FourRecords));

                // Ctrl+O with a file loaded shows the Open dialog, which the helper closes, and
                // the list, the title and the class list are already reset before the next file is
                // chosen.
                var dialogs = Window.Answering(w.App, () => Window.Raise(w.App, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.O)));
                Assert.Equal(new[] { "Open" }, dialogs);
                Assert.Empty(w.List.Items);
                Assert.Equal("MSStyler Properties", w.App.Text);
                w.Open(Write(new[] { "EDIT" }, Record(1202, SIZE, 0, 5, 6, 21)));

                Assert.Equal(new[] { new[] { "0", "0", "5", "6", "EDIT", "SCROLLBARWIDTH:SIZE", "21" } }, w.Rows);
                // The classes list holds only the second file's name, so nothing from the first
                // file survives the reopen.
                Assert.Equal(new[] { "EDIT" }, AppWindow.classes);
                Assert.Equal("MSStyler - Properties. Classes: 1 Properties: 1 Values: 1", w.App.Text);
            }
        }

        [Fact]
        public void AFileThatIsNotAThemeSaysSoAndListsNothing() {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a theme");
            using (var w = new Window()) {
                // Opening yields exactly this one message and leaves the list and the title as
                // they were at start.
                Assert.Equal(new[] { "MSStyle contains errors, cannot proceed." }, w.Open(path));
                Assert.Empty(w.List.Items);
                Assert.Equal("MSStyler Properties", w.App.Text);
            }
        }

        [Fact]
        public void CtrlSBeforeAFileIsOpenShowsNoSaveDialog() {
            using (var w = new Window()) {
                // With nothing loaded, Ctrl+S shows neither a Save dialog nor a message box.
                Assert.Empty(Window.Answering(w.App, () => Window.Raise(w.App, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S))));
            }
        }

        /// <summary>
        /// Each value is written at offset 32, or 20 for FILENAME, and read back as text. For
        /// example, 0x8000FF shows as 255, 0, 128 because red is the low byte, and POSITION keeps
        /// the sign of -3.
        /// </summary>
        [Theory]
        [InlineData(3001, FILENAME, "5", 5)]
        [InlineData(2431, INT, "1802811644", 0x6B74B8FC)]
        [InlineData(1202, SIZE, "17", 17)]
        [InlineData(2201, BOOL, "FALSE", 0)]
        [InlineData(3803, COLOR, "255, 0, 128", 0x8000FF)]
        [InlineData(5002, RECT, "1, 2, 3, 4", 1, 2, 3, 4)]
        [InlineData(3601, MARGINS, "5, 6, 7, 8", 5, 6, 7, 8)]
        [InlineData(3401, POSITION, "9, -3", 9, -3)]
        public void EachValueTypeIsShownFromItsOffset(int name, int type, string shown, params int[] value) {
            using (var w = new Window()) {
                w.Open(Write(TwoClasses, Record(name, type, 1, 0, 0, value)));

                Assert.Equal(shown, w.Rows.Single()[6]);
            }
        }

        [Theory]
        [InlineData(4001, 2, "NONE")]
        [InlineData(4002, 2, "ELLIPSE")]
        [InlineData(4003, 4, "TILEIMAGE")]
        [InlineData(4004, 2, "TILE")]
        [InlineData(4005, 1, "CENTER")]
        [InlineData(4008, 13, "BELOWLASTBUTTON")]
        [InlineData(4009, 4, "ALPHA")]
        [InlineData(4010, 2, "CONTINUOUS")]
        [InlineData(4011, 1, "HORIZONTAL")]
        [InlineData(4012, 2, "FONTGLYPH")]
        [InlineData(4013, 2, "DPI")]
        public void EachEnumShowsItsKeywordAndAnUnknownNumberEmpty(int name, int number, string keyword) {
            using (var w = new Window()) {
                // The first record carries the name's known number. The second carries 14, whose
                // cell the test expects to be empty for every one of these names.
                w.Open(Write(TwoClasses, Record(name, ENUM, 0, 0, 1, number), Record(name, ENUM, 0, 0, 2, 14)));

                Assert.Equal(new[] { keyword, "" }, w.Rows.Select(r => r[6]));
            }
        }

        [Fact]
        public void ClassIdsCountOnlyTheNamesThatAreNotEmpty() {
            using (var w = new Window()) {
                // Empty CMAP names take no class id, so class id 1 picks WINDOW, the second
                // non-empty name, rather than the empty third entry.
                w.Open(Write(new[] { "", "BUTTON", "", "WINDOW" }, Record(2403, INT, 1, 0, 0, 3)));

                Assert.Equal("WINDOW", w.Rows.Single()[4]);
                Assert.Equal(new[] { "BUTTON", "WINDOW" }, AppWindow.classes);
            }
        }

        [Fact]
        public void EditedValuesAreSavedAndOnlyTheirBytesChange() {
            string path = Write(TwoClasses, FourRecords), saved = Path.GetTempFileName();
            using (var w = new Window()) {
                w.Open(path);
                // Selects row 1 and raises the double click the list view gets before a cell is
                // edited.
                w.List.Items[1].Selected = true;
                Window.Raise(w.List, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                List<string> messages;
                // Row 1 is edited twice; only the later value, 300, is expected in the saved file.
                Assert.False(w.Edit(1, "30", out messages).CancelEdit);
                Assert.False(w.Edit(1, "300", out messages).CancelEdit);
                Assert.False(w.Edit(3, "1, 2, 3", out messages).CancelEdit);
                // Every Edit call reassigns messages, so this checks only the third edit; the
                // first two are checked through CancelEdit alone.
                Assert.Empty(messages);
                // An accepted edit marks its row LightBlue, while the rejection test expects an
                // untouched row to stay White.
                Assert.Equal(Color.LightBlue, w.List.Items[3].BackColor);
                w.Choose("savemsstyle", saved);
            }
            using (var w = new Window()) {
                w.Open(saved);

                Assert.Equal(new[] { "BORDERFILL", "300", "TRUE", "1, 2, 3" }, w.Rows.Select(r => r[6]));
            }
            // Only the two edited records may differ: 300 replaces 7 in BORDERSIZE, and "1, 2, 3"
            // becomes 0x030201, with red in the low byte.
            byte[] expected = Replace(Replace(File.ReadAllBytes(path), FourRecords[0], Record(2403, INT, 0, 1, 2, 300)),
                FourRecords[1], Record(3802, COLOR, 1, 3, 4, 0x030201));
            Assert.Equal(expected, File.ReadAllBytes(saved));
        }

        static byte[] Replace(byte[] file, byte[] record, byte[] with) {
            // Finds the single offset where record starts, where Single throws on none or several
            // matches, then writes the replacement over a copy so the array passed in stays as
            // read.
            int at = Enumerable.Range(0, file.Length - record.Length).Single(i => file.Skip(i).Take(record.Length).SequenceEqual(record));
            byte[] copy = (byte[])file.Clone();
            with.CopyTo(copy, at);
            return copy;
        }

        /// <summary>
        /// These cases expect labels to match regardless of case, as "true" and "radialgardient"
        /// show, and spaces after the commas to be optional.
        /// </summary>
        [Theory]
        [InlineData(3001, FILENAME, "12", 12)]
        [InlineData(2403, INT, "-40000", -40000)]
        [InlineData(1202, SIZE, "-7", -7)]
        [InlineData(2201, BOOL, "true", 1)]
        [InlineData(3802, COLOR, "1, 2, 3", 0x030201)]
        [InlineData(5002, RECT, "1, 2, 3, 4", 1, 2, 3, 4)]
        [InlineData(3601, MARGINS, "5,6,7,8", 5, 6, 7, 8)]
        [InlineData(3401, POSITION, "10, 20", 10, 20)]
        [InlineData(4003, ENUM, "radialgardient", 3)]
        [InlineData(4010, ENUM, "CONTINUOUS", 2)]
        public void AnAcceptedValueWritesItsBytes(int name, int type, string label, params int[] value) {
            // The starting value is all 9s of the same length, so every int of the new value has
            // to be written for the bytes to match.
            byte[] before = Record(name, type, 0, 1, 1, Enumerable.Repeat(9, value.Length).ToArray());
            string path = Write(TwoClasses, before);
            using (var w = new Window()) {
                w.Open(path);
                List<string> messages;
                var e = w.Edit(0, label, out messages);

                Assert.False(e.CancelEdit);
                Assert.Empty(messages);
                Assert.Equal(Color.LightBlue, w.List.Items[0].BackColor);
                // Accepted edits change the loaded bytes in whex without saving. The expected
                // bytes are the original file with only this record replaced.
                Assert.Equal(Replace(File.ReadAllBytes(path), before, Record(name, type, 0, 1, 1, value)), w.Bytes);
            }
        }

        [Theory]
        [InlineData(2403, INT, "abc", "INT type can only take number")]
        [InlineData(3802, COLOR, "1, 2", "COLOR: 0-255, 0-255, 0-255")]
        [InlineData(3802, COLOR, "300, 0, 0", "COLOR: 0-255, 0-255, 0-255")]
        [InlineData(4001, ENUM, "FOO", "BGTYPE:ENUM: IMAGEFILE, BORDERFILL or NONE")]
        [InlineData(1202, SIZE, "40000", "SIZE type can only take number")]
        [InlineData(4010, ENUM, "CONTINIOUS", "NONE, SINGLE or CONTINUOUS")]
        public void ARejectedValueChangesNothingAndSaysWhy(int name, int type, string label, string message) {
            // Every record starts with value 1, so unchanged bytes show that the rejected label
            // wrote nothing.
            string path = Write(TwoClasses, Record(name, type, 0, 1, 1, 1));
            using (var w = new Window()) {
                w.Open(path);
                List<string> messages;
                var e = w.Edit(0, label, out messages);

                Assert.True(e.CancelEdit);
                // Each rejection gives one message naming the rule for the type. SIZE rejects
                // 40000, while the accepted-value test lets INT take -40000.
                Assert.Contains(message, Assert.Single(messages));
                Assert.Equal(Color.White, w.List.Items[0].BackColor);
                Assert.Equal(File.ReadAllBytes(path), w.Bytes);
            }
        }
    }
}
