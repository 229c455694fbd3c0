/*
 * Restricts what the user can type or pick in WinForms input controls, all nested in one holder
 * class. Three text boxes read each raw key message and swallow any key outside an allowed set:
 * numbers, DTMF codes, or hex codes. The DTMF and hex boxes also keep the text they had on entry
 * and put it back when the length is out of range on leaving. A grid combo-box column turns
 * sub-audio text into a fixed form and adds values it hasn't seen to the item lists. A numeric
 * up-down wraps when stepped, snaps to Increment on leaving, and can show a text in place of
 * Minimum.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace VALDANO
{
    /// <summary>
    /// Holds only the nested control types and has no state of its own.
    /// </summary>
    public class ZalriLinControl
    {
        //define special textbox
        #region ZalriLinNumberTextBox
        public class ZalriLinNumberTextBox : System.Windows.Forms.TextBox
        {
            /// <summary>
            /// WinForms runs this for each key message the box gets (key down, character, key up),
            /// so one keystroke is checked more than once and each message can be kept or
            /// swallowed.
            /// </summary>
            protected override bool ProcessKeyEventArgs(ref System.Windows.Forms.Message m)
            {
                // WParam holds the virtual-key code on key-down and key-up messages and the
                // character code on WM_CHAR, so the same number can mean different keys depending
                // on m.Msg.
                int keyAscII = m.WParam.ToInt32();
                // Lets through only the digits 0-9 (codes 48-57), code 46 (the '.' character), the
                // codes 35-40 outside a character message (0x0102, WM_CHAR), where they are the
                // edit keys End to Down and not "#$%&'(", and backspace (8). Any other key returns
                // true, which marks the message handled so the box never receives it.
                if ((keyAscII > 47 && keyAscII < 58) || keyAscII == 46//0-9 and "."
                    || (m.Msg != 0x0102 && keyAscII > 34 && keyAscII < 41) || ( keyAscII == 8))//edit key
                {
                    return base.ProcessKeyPreview(ref m);
                }
                else
                {
                    if (m.Msg == 0x0100 && keyAscII == 46)//WM_KEYDOWN
                    { 
                        return base.ProcessKeyPreview(ref m);
                    }
                }
                return true;
            }

        }
        #endregion

        #region ZalriLinDTMFCodeTextBox
        /// <summary>
        /// Accepts DTMF code characters: 0-9, '*', '#' and A-D, with a-d turned into upper case.
        /// The text must be empty or 3 to 8 characters long.
        /// </summary>
        public class ZalriLinDTMFCodeTextBox : System.Windows.Forms.TextBox
        {
            /// <summary>
            /// Text as it was when focus entered; OnValidating puts it back when the new length is
            /// out of range.
            /// </summary>
            private string codecache;
            protected override void OnEnter(EventArgs e)
            {
                this.codecache = this.Text;
                base.OnEnter(e);
            }
            protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
            {
                // An empty box is left as it is. A length of 2 or 9, for example, brings back the
                // text cached on entry; Cancel is not set, so focus still leaves.
                if(!string.IsNullOrEmpty(this.Text))
                    if (this.TextLength > 8 || this.TextLength < 3)
                    {
                        this.Text = this.codecache;
                    }
                base.OnValidating(e);
            }
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                int keyAscII = m.WParam.ToInt32();
                // Applies only when Shift alone is held, since Shift with another modifier is not
                // equal to Keys.Shift. Codes 35 ('#') and 42 ('*') pass, and so do 65-68
                // ('A'-'D'); every other code is consumed.
                if (Control.ModifierKeys == Keys.Shift)
                {
                    switch (keyAscII)
                    {
                        case 35:
                        case 42:
                            return base.ProcessKeyPreview(ref m);
                        default:
                          if (keyAscII > 64 && keyAscII < 69)
                            {
                                //大写A-D
                                return base.ProcessKeyPreview(ref m);

                            }
                            else
                            { return true; }
                    }
                }
                else
                if (keyAscII < 48 || keyAscII > 57)//main
                {
                    // Outside the digit range, only '*', backspace, '#', the codes 35-40 outside a
                    // character message (the edit keys), and a-d or A-D get through. Everything
                    // else is consumed.
                    if (keyAscII == 42 || keyAscII == 8 //"*" & Back
                        ||
                       (keyAscII > 34 && keyAscII < 41 && (m.Msg != 0x0102 || keyAscII == 35))//edit key, "#"
                        ||
                        (keyAscII > 96 && keyAscII < 101)
                       || (keyAscII > 64 && keyAscII < 69)
                        )
                    {
                        //do nothing
                    }
                    else
                    {
                        return true;
                    }
                }
                // Reached by digits and by the non-digit codes allowed above. For example 'b' (98)
                // minus 32 gives 66 ('B').
                if (keyAscII > 96 && keyAscII < 101)//a-d to A-D
                {
                    // m is passed by ref, so the base processing and the box get the changed
                    // upper-case code.
                    m.WParam = (IntPtr)(keyAscII - 32);
                }
                
                return base.ProcessKeyPreview(ref m);
            }
        }
        #endregion

        #region ZalriLinHexTextBox
        /// <summary>
        /// Accepts hex digits 0-9 and A-F, with a-f turned into upper case. The text must be empty
        /// or 5 to 8 characters long.
        /// </summary>
        public class ZalriLinHexTextBox : System.Windows.Forms.TextBox
        {
            /// <summary>
            /// Text as it was when focus entered, used to undo an entry of the wrong length.
            /// </summary>
            private string codecache;
            protected override void OnEnter(EventArgs e)
            {
                this.codecache = this.Text;
                base.OnEnter(e);
            }
            protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
            {
                // A length of 4 or 9, for example, brings back the cached text. Empty text is
                // kept, and validation is never cancelled.
                if (!string.IsNullOrEmpty(this.Text))
                    if (this.TextLength > 8 || this.TextLength < 5)
                    {
                        this.Text = this.codecache;
                    }
                base.OnValidating(e);
            }
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                int keyAscII = m.WParam.ToInt32();
                // With Shift alone held, only 65-70 ('A'-'F') pass; digits and every other code
                // are consumed.
                if (Control.ModifierKeys == Keys.Shift)
                {
                    if (keyAscII > 64 && keyAscII < 71)
                    {
                        //大写A-F
                        return base.ProcessKeyPreview(ref m);
                    }
                    else
                    { return true; }
                }
                else
                if (keyAscII < 48 || keyAscII > 57)//main
                {
                    // Codes 35-40 pass only outside a character message, as the edit keys.
                    if (keyAscII == 8 //Back
                        ||
                       (m.Msg != 0x0102 && keyAscII > 34 && keyAscII < 41)//edit key
                        ||
                        (keyAscII > 96 && keyAscII < 103)
                       || (keyAscII > 64 && keyAscII < 71)
                        )
                    {
                        //do nothing
                    }
                    else
                    {
                        return true;
                    }
                }
                // For example 'e' (101) becomes 69 ('E').
                if (keyAscII > 96 && keyAscII < 103)//a-f to A-F
                {
                    m.WParam = (IntPtr)(keyAscII - 32);
                }

                return base.ProcessKeyPreview(ref m);
            }
        }
        #endregion

        #region DataGridViewComboEditBoxColumn

        /// <summary>
        /// Each cell of this column is cloned from this template, so every cell gets the editable
        /// drop-down and the sub-audio handling.
        /// </summary>
        public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
        {
            public DataGridViewComboEditBoxColumn()
            {
                CellTemplate = new DataGridViewComboEditBoxCell();
            }
        }

        public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// Returns one of four forms: "D" plus three digits plus "N", the same with "I", a
            /// number clamped to 60.0-260.0 with one decimal, or "OFF". Null, empty, or text longer
            /// than 5 characters gives "OFF".
            /// </summary>
            private string CheckSubAudio(string subAudios)
            {
                if(string.IsNullOrEmpty(subAudios) || subAudios.Length > 5)
                {
                    subAudios = "OFF";
                    return subAudios;
                }
                
                double fSub = 0.0;
                // The prefix and suffix tests ignore case, so "d23n" takes this branch.
                if (subAudios.StartsWith("D", true, null) && subAudios.EndsWith("N", true, null))
                {
                    // Trim strips every leading and trailing D/d/N/n, e.g. "D023N" becomes "023".
                    // Plain "DN" becomes empty, which Convert.ToInt32 rejects, so the result is
                    // "OFF".
                    subAudios = subAudios.Trim(new char[4] {
                                'D',
                                'd',
                                'N',
                                'n'
                            });
                    try
                    {
                        // Pads the number to three digits, e.g. "d23n" -> 23 -> "D023N".
                        // Non-numeric text throws and ends in "OFF".
                        subAudios = "D" + Convert.ToInt32(subAudios).ToString("000") + "N";
                        // A digit 8 or 9 anywhere swaps in the fallback code, e.g. "D18N" ->
                        // "D018N" -> "D023N".
                        if (subAudios.IndexOf('8') >= 0 || subAudios.IndexOf('9') >= 0)
                            subAudios = "D023N";
                        else
                            return subAudios;
                        return subAudios;
                    }
                    catch
                    {
                        subAudios = "OFF";
                        return subAudios;
                    }
                }
                else if (subAudios.StartsWith("D", true, null) && subAudios.EndsWith("I", true, null))
                {
                    // Same trimming as above but with I/i, e.g. "D306I" becomes "306".
                    subAudios = subAudios.Trim(new char[4] {
                                'D',
                                'd',
                                'I',
                                'i'
                            });
                    try
                    {
                        subAudios = "D" + Convert.ToInt32(subAudios).ToString("000") + "I";
                        // Here the fallback for a code with 8 or 9 is "D306I", e.g. "D98I" ->
                        // "D098I" -> "D306I".
                        if (subAudios.IndexOf('8') >= 0 || subAudios.IndexOf('9') >= 0)
                            subAudios = "D306I";
                        else
                            return subAudios;
                        return subAudios;
                    }
                    catch
                    {
                        subAudios = "OFF";
                        return subAudios;
                    }
                }
                else
                {
                    try
                    {
                        // Parsed with the current culture. For example "300" becomes "260.0", "50"
                        // becomes "60.0", "88.5" stays "88.5", and "abc" becomes "OFF".
                        fSub = Convert.ToDouble(subAudios);
                        if (fSub > 260.0)
                            fSub = 260.0;
                        else if (fSub < 60.0)
                            fSub = 60.0;
                        subAudios = fSub.ToString("0.0");
                    }
                    catch
                    {
                        subAudios = "OFF";
                    }
                    return subAudios;
                }
            }
            /// <summary>
            /// Each non-empty value is changed before display, and the changed string is what the
            /// base formats. The cell's stored Value is not set here. Null or empty values reach
            /// the base unchanged.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                string subAudios = (string)value;
                if (!string.IsNullOrEmpty(subAudios))
                {
                    subAudios = CheckSubAudio(subAudios);

                    // Adding the new text to both this cell's Items and the owning column's Items
                    // lets the combo show it. Later cells then find it already listed, so it is
                    // not added twice.
                    if (this.Items.IndexOf(subAudios) == -1)//只修改当前的编辑的Cell的Items
                    {
                        this.Items.Add(subAudios);
                        DataGridViewComboBoxColumn columns = this.OwningColumn as DataGridViewComboBoxColumn;
                        columns.Items.Add(subAudios);//添加新的CTCSS编码到ComboBox中
                    }
                }
                return base.GetFormattedValue(subAudios, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
            /// <summary>
            /// DropDown style allows free text that is not in the list, and Suggest shows matching
            /// items while the user types.
            /// </summary>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ComboBox cb = this.DataGridView.EditingControl as ComboBox;
                if(null != cb)
                {
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
            }
            /// <summary>
            /// Reads the grid's current editing control, so it reflects whichever cell is being
            /// edited.
            /// </summary>
            public string SelectedText
            {
                get
                {
                    ComboBox cb = this.DataGridView.EditingControl as ComboBox;
                    return cb.SelectedText;
                }
            }
        }
        #endregion


        #region ZalriLinNumericUpDown

        /// <summary>
        /// Stepping past either end wraps to the other end. Leaving the box snaps the typed value
        /// to a multiple of Increment. While Value equals Minimum the box can show MinText instead
        /// of the number.
        /// </summary>
        public class ZalriLinNumericUpDown : NumericUpDown
        {
            /// <summary>
            /// Text shown instead of the Minimum number; null or empty keeps the number.
            /// </summary>
            private string m_minText;
            public string MinText
            {
                get { return m_minText; }
                set { m_minText = value; }
            }
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    base.Text = value;
                }
            }
            public override void DownButton()
            {
                // Stepping below Minimum wraps to Maximum, e.g. with Minimum 0, Maximum 10 and
                // Increment 1, going down from 0 gives 10. A number typed in the box is taken
                // first.
                if (this.UserEdit)
                {
                    this.ParseEditText();
                }
                // For example, with Minimum 0, Maximum 12 and Increment 5, stepping down from 3
                // gives -2, which wraps to 12. Wrapping lands on Maximum exactly, even when 12 is
                // not a multiple of 5.
                decimal value = this.Value - this.Increment;
                if (value < this.Minimum)
                {
                    value = this.Maximum;
                }
                this.Value = value;
            }

            protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
            {
                decimal value;
                try
                {
                    // MinText, like any non-number, fails to parse, so the value falls back to
                    // Minimum. That is how a shown MinText turns back into Minimum.
                    value = Decimal.Parse(this.Text);
                    if (value < Minimum)
                    {
                        value = Minimum;
                    }
                    else if (value > Maximum)
                    {
                        value = Maximum;
                    }
                }
                catch
                {
                    value = Minimum;
                }
                // Rounds half up to a multiple of Increment, e.g. with Increment 2.5, 6 -> 5 and
                // 6.3 -> 7.5. A multiple beyond Maximum or Minimum gives the one a step inside.
                if ((value % Increment) < (Increment / 2))
                {
                    // A negative value with a nonzero remainder always moves toward zero, e.g.
                    // -3.5 with Increment 2.5 gives a remainder of -1.0 and ends at -2.5.
                    value = value - (value % Increment);
                }
                else
                {
                    value = value + (Increment - (value % Increment));
                }
                if (value > Maximum)
                {
                    value = value - Increment;
                }
                else if (value < Minimum)
                {
                    value = value + Increment;
                }
                // The snapped value is set before base.OnValidating, so Validating handlers see
                // it.
                this.Value = value;
                base.OnValidating(e);
            }
            protected override void OnVisibleChanged(EventArgs e)
            {
                base.OnVisibleChanged(e);
                // The test compares text, so the swap happens only when the shown text equals
                // Minimum.ToString(). With DecimalPlaces 1, for example, "0.0" does not match "0".
                if (this.Text == Minimum.ToString() && !string.IsNullOrEmpty(this.MinText))
                {
                    this.Text = this.MinText;
                }
            }

            public override void UpButton()
            {
                // Stepping above Maximum wraps to Minimum. A number typed in the box is taken first.
                if (this.UserEdit)
                {
                    this.ParseEditText();
                }
                // With Minimum 0, Maximum 12 and Increment 5, stepping up from 10 gives 15, which
                // wraps to 0.
                decimal value = this.Value + this.Increment;
                if (value > Maximum)
                {
                    value = this.Minimum;
                }
                this.Value = value;
            }
            protected override void UpdateEditText()
            {
                // Mono's base parses the text here while UserEdit is set, which would undo the
                // value just set; parsing is left to OnValidating.
                this.UserEdit = false;
                base.UpdateEditText();
                // Empty text after the base update is filled with Value, so the MinText test below
                // has text to compare.
                if (string.IsNullOrEmpty(Text))
                {
                    this.Text = Value.ToString();
                }
                if (this.Text == Minimum.ToString() && !string.IsNullOrEmpty(this.MinText))
                {
                    this.Text = this.MinText;
                }
            }

            /// <summary>
            /// Left empty so that the base class never parses the text on its own, which would
            /// reject MinText. Parsing and clamping happen in OnValidating and before a step.
            /// </summary>
            protected override void ValidateEditText()
            {
                // do nothing      
            }
        }
        #endregion
    }
}
