/*
 * Exercises the UI20 control library: typed text boxes, binding values from objects and data rows,
 * drop-down list helpers, validation helpers, message boxes, the wait-progress wrapper and
 * retitling from string resources. Every test body runs inside Ui.Run, so all window work happens
 * on that one message-pumping STA thread, and a failed assertion comes back to xUnit as an
 * exception rethrown by Run. The message-box test arms a WinForms timer before each modal call;
 * the timer ticks inside the box's own message loop and clicks a button to close it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.BaseClass;
using Ellatro.Common20.QueryData;
using Ellatro.UI20;
using Ellatro.UI20.BindUIData;
using Ellatro.UI20.FormCtrlLib.Buttons;
using Ellatro.UI20.FormCtrlLib.ComboBoxs;
using Ellatro.UI20.FormCtrlLib.Labels;
using Ellatro.UI20.FormCtrlLib.TextBoxs;
using Ellatro.UI20.Forms;
using Ellatro.UI20.Forms.ProgressWindows;
using Ellatro.UI20.MessageBox;
using Ellatro.UI20.Validate;
using Xunit;

namespace Tests
{
    public class UI20Tests
    {
        [Fact]
        public void TypedTextBoxes_AcceptRefuseReadBackAndRaiseTextChanged()
        {
            Ui.Run(() =>
            {
                // The box refuses text that is not a whole number within Min..Max, so "4x" and
                // "500" leave "42" in place, and TextChanged fires only for the accepted change,
                // which is why changes ends at 1.
                var number = new FormTextBoxInt32 { Min = 0, Max = 100 };
                int changes = 0;
                number.TextChanged += (s, e) => changes++;
                number.Text = "42";
                number.Text = "4x";
                number.Text = "500";
                Assert.Equal("42", number.Text);
                Assert.Equal(42, number.Int32Value);
                Assert.Equal(1, changes);
                var level = new FormTextBoxInt32 { Min = -50, Max = 100 };
                var hour = new FormTextBoxInt32 { Min = 10, Max = 23 };
                var offset = new FormTextBoxDouble { Min = -1 };
                // A lone "-" is kept when Min allows negatives, and hour keeps "1" although 1 is
                // below its Min of 10, because it can still grow into a value from 10 to 23.
                level.Text = hour.Text = offset.Text = "-"; // typed key by key: "-5", "15" and "-0.5" can be entered
                hour.Text = "1";
                Assert.Equal(new[] { "-", "1", "-" }, new[] { level.Text, hour.Text, offset.Text });
                Assert.Equal(0, level.Int32Value + offset.DoubleValue);

                // Only Max is set here, so "1.5" is refused for being above 1 and the earlier
                // "0.25" stays.
                var ratio = new FormTextBoxDouble { Max = 1 };
                ratio.Text = "0.25";
                ratio.Text = "1.5";
                Assert.Equal(0.25, ratio.DoubleValue);

                // ValidateTextHandler decides which text is accepted: "ab1" fails the all-letters
                // check, so TextValue stays "abc".
                var code = new FormTextBox { ValidateTextHandler = t => t.All(char.IsLetter) };
                code.Text = "abc";
                code.Text = "ab1";
                Assert.Equal("abc", code.TextValue);
                code.Dispose();
            });
        }

        [Fact]
        public void BindControlUtils_FillsControlsFromAnObjectAndANameValueRow()
        {
            Ui.Run(() =>
            {
                var name = new FormTextBox();
                var count = new FormTextBoxInt32();
                var ratio = new FormTextBoxDouble { Text = "9" };
                // Keys pair with controls by position: name gets "name", count gets "Count" and
                // ratio gets "Missing". The lowercase "name" still picks up the Name property,
                // while ratio, whose key matches nothing, keeps its 9.0.
                BindControlUtils.SetValueControlKey(new IValueControl[] { name, count, ratio }, new[] { "name", "Count", "Missing" });

                BindControlUtils.BindValues(new { Name = "Lamp", Count = 3 }, name, count, ratio);
                Assert.Equal(new object[] { "Lamp", 3, 9.0 }, new object[] { name.TextValue, count.Int32Value, ratio.DoubleValue });

                // The second source is a NameValueRow over a data reader, and Read must come first
                // so the reader sits on the one row.
                var table = new DataTable();
                table.Columns.Add("Name");
                table.Columns.Add("Count", typeof(int));
                table.Rows.Add("Fan", 7);
                using (var reader = table.CreateDataReader())
                {
                    reader.Read();
                    BindControlUtils.BindValues(new NameValueRow(reader), name, count, ratio);
                }
                Assert.Equal(new object[] { "Fan", 7, 9.0 }, new object[] { name.TextValue, count.Int32Value, ratio.DoubleValue });
                name.Dispose();
            });
        }

        [Fact]
        public void DropDownListUtils_BindsWithDefaultItemAndReadsSelection()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var list = new FormComboBox();
                    form.Controls.Add(list);

                    // With the flag set, a default item showing ConditionDesc_Full is put first,
                    // so two values give three items, and while it is selected the value reads
                    // "-1".
                    DropDownListUtils.BindQueryDropDownList(list, new[] { "A", "B" }, new[] { 1, 2 }, true);
                    Assert.Equal(3, list.Items.Count);
                    Assert.Equal(DropDownListUtils.ConditionDesc_Full, ((FormComboBoxItem)list.Items[0]).Text);
                    Assert.Equal("-1", DropDownListUtils.GetSelectedValue(list));
                    // SelecteByValue takes the int 2, yet GetSelectedValue hands the value back as
                    // the string "2".
                    DropDownListUtils.SelecteByValue(list, 2);
                    Assert.Equal("2", DropDownListUtils.GetSelectedValue(list));

                    // The set variant's default item shows ConditionDesc_None instead.
                    // SelecteByText finds "X" by its display text and yields its paired value "x".
                    DropDownListUtils.BindSetDropDownList(list, new[] { "X" }, new[] { "x" }, true);
                    Assert.Equal(DropDownListUtils.ConditionDesc_None, list.Text);
                    DropDownListUtils.SelecteByText(list, "X");
                    Assert.Equal("x", DropDownListUtils.GetSelectedValue(list));
                }
            });
        }

        [Fact]
        public void ValidateUtils_ReturnsNullWithAMessageOnBadInput()
        {
            Ui.Run(() =>
            {
                var messages = new List<string>();
                var count = new FormTextBoxInt32 { Min = 1, Max = 10, Text = "5" };
                // A value inside 1..10 comes back as an int and adds no message.
                Assert.Equal(5, ValidateUtils.GetInt32Value(count, "Count", messages));
                Assert.Empty(messages);

                // Lowering Max to 4 puts the existing "5" out of range. The out-of-range box and
                // the two empty boxes each return null and add one message that starts with the
                // field name passed in, so the count reaches 3.
                count.Max = 4;
                Assert.Null(ValidateUtils.GetNullInt32Value(count, "Count", messages));
                count.Text = "";
                Assert.Null(ValidateUtils.GetNullInt32Value(count, "Count", messages));
                Assert.Null(ValidateUtils.GetNullDoubleValue(new FormTextBoxDouble { Text = "" }, "Ratio", messages));
                Assert.Equal(3, messages.Count);
                Assert.All(messages, m => Assert.True(m.StartsWith("Count") || m.StartsWith("Ratio")));
            });
        }

        /// <summary>Once a message box shows, paints it, records its caption and icon index, and clicks the named button.</summary>
        private static void PressWhenShown(string button, List<string> captions, List<int> icons)
        {
            // Ticks arrive on the UI thread even while a modal box runs its own loop, and the
            // check repeats every 50 ms until a visible MessageBoxBase exists.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<MessageBoxBase>().FirstOrDefault(f => f.Visible);
                if (box == null) return;
                // Stopping before the click means each armed timer presses only one box.
                timer.Stop();
                box.Refresh();
                Application.DoEvents();
                captions.Add(box.Text);
                // The icon is read from the box's child label named "lbl_Image".
                icons.Add(((Label)box.Controls["lbl_Image"]).ImageIndex);
                ((Button)box.Controls[button]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void MessageBoxes_OfEachTypeOpenAndReturnTheirResult()
        {
            Ui.Run(() =>
            {
                var errors = new List<Exception>();
                ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
                // Exceptions raised in handlers while the boxes run their own loops surface
                // through ThreadException rather than in the test, so they are collected and
                // expected to be empty at the end.
                Application.ThreadException += record;
                var captions = new List<string>();
                var icons = new List<int>();

                // Each modal call blocks until its box closes, so a fresh timer is armed just
                // before every call.
                PressWhenShown("btn_OK", captions, icons);
                // The "TYPE|text" argument picks the box type. Pressing OK yields InfoResult for
                // INFO, Yes for WARNING and ErrResult for ERROR, while Cancel on WARNING yields
                // Cancel. The icon indices recorded are 0, 1, 1 and 2.
                Assert.Equal(ResultType.InfoResult, ECSMessage.ShowMessage("", "INFO|Saved"));
                PressWhenShown("btn_OK", captions, icons);
                Assert.Equal(ResultType.Yes, ECSMessage.ShowMessage("", "WARNING|Go on?"));
                PressWhenShown("btn_Cancel", captions, icons);
                Assert.Equal(ResultType.Cancel, ECSMessage.ShowMessage("", "WARNING|Go on?"));
                PressWhenShown("btn_OK", captions, icons);
                Assert.Equal(ResultType.ErrResult, ECSMessage.ShowMessage("", "ERROR|Failed"));

                PressWhenShown("btn_OK", captions, icons);
                ECSMessage.Show("Own title", MessageType.Warning, "Careful");
                PressWhenShown("btn_OK", captions, icons);
                // Pressing OK on ShowAsk yields ResultType.Yes, checked after the handler is
                // removed.
                var asked = ECSMessage.ShowAsk("Ask title", MessageType.Error, "Retry?");
                PressWhenShown("btn_Cancel", captions, icons);
                Assert.Equal(DialogResult.Cancel, AskForm.ShowAsk("Form title", "Go on?", false));
                Application.ThreadException -= record;

                Assert.Equal(ResultType.Yes, asked);
                Assert.Empty(errors);
                Assert.Equal(new[] { 0, 1, 1, 2, 1, 2 }, icons.Take(6));
                // The first four boxes were given an empty title and their captions are not
                // checked; the last three show the titles passed in.
                Assert.Equal(new[] { "Own title", "Ask title", "Form title" }, captions.Skip(4));
            });
        }

        [Fact]
        public void WaitProgressWrapper_ReportsSuccessAndException()
        {
            Ui.Run(() =>
            {
                using (var parent = new Form())
                {
                    var handle = parent.Handle; // the worker marshals onto the parent, which needs a handle
                    bool finished = false;
                    Exception caught = null;
                    // Work that ends normally makes StartProgress return true, and the success
                    // action then sets finished.
                    Assert.True(WaitProgressWrapper.StartProgress(parent, () => Thread.Sleep(50), () => finished = true, ex => caught = ex, () => new GifProgressWindow()));

                    var boom = new InvalidOperationException("boom");
                    // Work that throws makes StartProgress return false and passes the thrown
                    // object to the error action, which Assert.Same checks by reference.
                    Assert.False(WaitProgressWrapper.StartProgress(parent, () => { throw boom; }, null, ex => caught = ex, () => new GifProgressWindow()));
                    // Callbacks marshaled onto the parent run only when this thread pumps
                    // messages, so DoEvents loops until caught is set or 5 seconds pass.
                    var clock = Stopwatch.StartNew();
                    while (caught == null && clock.ElapsedMilliseconds < 5000) Application.DoEvents();
                    Assert.True(finished);
                    Assert.Same(boom, caught);
                }
            });
        }

        [Fact]
        public void TitleControlManager_RetitlesControlsFromStringResources()
        {
            Ui.Run(() =>
            {
                EnvironmentUtils.StringResource["UI20Tests.Save"] = "Save";
                using (var form = new Form())
                {
                    var button = new FormButton();
                    var label = new FormLabel { Text = "kept" };
                    var panel = new Panel();
                    panel.Controls.Add(button);
                    form.Controls.Add(panel);
                    form.Controls.Add(label);
                    var manager = new TitleControlManager();
                    // Setting a key applies its text at once, which is why the button reads
                    // "Save". A key with no entry leaves the label's "kept".
                    manager.SetStringResourceKey(button, "UI20Tests.Save");
                    manager.SetStringResourceKey(label, "UI20Tests.Missing");
                    Assert.Equal("Save", button.Text);

                    EnvironmentUtils.StringResource["UI20Tests.Save"] = "Speichern";
                    // The update reaches the button through the panel it is nested in, so it takes
                    // the new "Speichern", while the label with the missing key stays "kept".
                    manager.UpdateStringResource(form);
                    Assert.Equal(new[] { "Speichern", "kept" }, new[] { button.Text, label.Text });
                }
            });
        }
    }
}
