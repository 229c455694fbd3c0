/*
 * Tests the custom input controls, partly through protected members reached by reflection. It
 * covers character filtering in the number, DTMF and hex text boxes, and restoring the previous
 * text when a code of the wrong length is validated. It also covers wrapping and step rounding in
 * the numeric up-down, and how a tone column cell adds newly formatted tones to its list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VALDANO.Tests
{
    public class ControlTests
    {
        private static object Call(Control control, string method, params object[] args)
        {
            MethodInfo info = control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            return info.Invoke(control, args);
        }

        /// <summary>
        /// Sends one character key; true when the box consumes it, with the key it lets through.
        /// </summary>
        private static bool Key(TextBox box, char key, out char passed)
        {
            // The character travels in WParam. ProcessKeyEventArgs takes the Message by reference,
            // so args holds the message as the box left it. This lets a replaced key, such as 'b'
            // turned into 'B', be read back.
            Message m = Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
            object[] args = { m };
            bool consumed = (bool)Call(box, "ProcessKeyEventArgs", args);
            passed = (char)((Message)args[0]).WParam.ToInt32();
            return consumed;
        }

        [Fact]
        public void TextBoxesFilterTheirKeys()
        {
            char passed;
            var number = new ZalriLinControl.ZalriLinNumberTextBox();
            Assert.False(Key(number, '7', out passed));
            Assert.False(Key(number, '.', out passed));
            // Digits and the decimal point pass, while letters and symbols are consumed.
            Assert.True(Key(number, 'a', out passed));
            Assert.True(Key(number, '$', out passed));

            var dtmf = new ZalriLinControl.ZalriLinDTMFCodeTextBox();
            Assert.False(Key(dtmf, '*', out passed));
            // The DTMF box accepts '*' and letters that it turns to upper case, but rejects 'e'
            // and an apostrophe.
            Assert.False(Key(dtmf, 'b', out passed));
            Assert.Equal('B', passed);
            Assert.True(Key(dtmf, 'e', out passed));
            Assert.True(Key(dtmf, '\'', out passed));

            var hex = new ZalriLinControl.ZalriLinHexTextBox();
            // Hex digits are upper-cased, and any other character is consumed.
            Assert.False(Key(hex, 'f', out passed));
            Assert.Equal('F', passed);
            Assert.True(Key(hex, 'g', out passed));
            Assert.True(Key(hex, '*', out passed));
            Assert.True(Key(hex, '\'', out passed));
        }

        [Fact]
        public void CodeBoxesPutBackATextOfTheWrongLength()
        {
            var dtmf = new ZalriLinControl.ZalriLinDTMFCodeTextBox { Text = "123" };
            // OnEnter records the current text as the value to restore.
            Call(dtmf, "OnEnter", EventArgs.Empty);
            dtmf.Text = "12";
            Call(dtmf, "OnValidating", new CancelEventArgs());
            Assert.Equal("123", dtmf.Text);
            // An empty text is accepted rather than restored.
            dtmf.Text = "";
            Call(dtmf, "OnValidating", new CancelEventArgs());
            Assert.Equal("", dtmf.Text);

            var hex = new ZalriLinControl.ZalriLinHexTextBox { Text = "ABCDE" };
            Call(hex, "OnEnter", EventArgs.Empty);
            // Nine characters is also a wrong length here, so the text recorded by OnEnter comes
            // back.
            hex.Text = "ABCDEF123";
            Call(hex, "OnValidating", new CancelEventArgs());
            Assert.Equal("ABCDE", hex.Text);
        }

        [Fact]
        public void NumericUpDownWrapsRoundsAndNamesItsMinimum()
        {
            var updown = new ZalriLinControl.ZalriLinNumericUpDown { Minimum = 0, Maximum = 10, Increment = 2.5m, MinText = "OFF" };
            // Stepping down from the minimum wraps to the maximum, and stepping up from the
            // maximum wraps back to the minimum, where MinText is shown.
            updown.DownButton();
            Assert.Equal(10m, updown.Value);
            updown.UpButton();
            Assert.Equal(0m, updown.Value);
            Assert.Equal("OFF", updown.Text);

            // Typed values snap to the nearest step. 6 / 2.5 = 2.4 rounds to 2, giving 5, and 6.3
            // / 2.5 = 2.52 rounds to 3, giving 7.5.
            updown.Text = "6";
            Call(updown, "OnValidating", new CancelEventArgs());
            Assert.Equal(5m, updown.Value);
            updown.Text = "6.3";
            Call(updown, "OnValidating", new CancelEventArgs());
            Assert.Equal(7.5m, updown.Value);
            // The MinText itself parses as the minimum.
            updown.Text = "OFF";
            Call(updown, "OnValidating", new CancelEventArgs());
            Assert.Equal(0m, updown.Value);
            // A typed number is where a step starts from.
            updown.Text = "5";
            updown.UpButton();
            Assert.Equal(7.5m, updown.Value);
            // A step past the end of an uneven range rounds to the last step inside it.
            updown.Maximum = 11;
            updown.Increment = 3;
            // 11 / 3 rounds to 4 steps, which is 12 and past the maximum, so the value drops back
            // to 3 steps, which is 9.
            updown.Text = "11";
            Call(updown, "OnValidating", new CancelEventArgs());
            Assert.Equal(9m, updown.Value);
        }

        [Fact]
        public void ToneCellsLearnEachNewToneInItsNormalForm()
        {
            var grid = new DataGridView();
            var column = new ZalriLinControl.DataGridViewComboEditBoxColumn();
            grid.Columns.Add(column);
            grid.RowCount = 1;
            // The list starts with OFF, a CTCSS tone and a DCS code, and other spellings of these
            // must not be added again.
            column.Items.AddRange("OFF", "67.0", "D023N");
            DataGridViewCell cell = grid[0, 0];
            MethodInfo format = cell.GetType().GetMethod("GetFormattedValue", BindingFlags.NonPublic | BindingFlags.Instance);

            // Formatting a value adds its normal form to the list when the list lacks it.
            foreach (string typed in new[] { "d23n", "67", "300", "d5i", "D12X", "d19n" })
            {
                // Per the expected list, d5i adds D005I and 300 adds 260.0, while d23n, 67, D12X
                // and d19n add nothing new.
                format.Invoke(cell, new object[] { typed, 0, cell.InheritedStyle, null, null, DataGridViewDataErrorContexts.Formatting });
            }
            Assert.Equal(new[] { "OFF", "67.0", "D023N", "260.0", "D005I" }, column.Items.Cast<string>());
        }
    }
}
