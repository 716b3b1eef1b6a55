/*
 * A Windows Forms text box that keeps its text a non-negative integer no larger than MaxValue, in
 * decimal or, when UseHexValue is set, hexadecimal. OnKeyPress screens each typed character, works
 * out the text the key would produce from the caret and selection, and if that exceeds the limit
 * replaces the text with the formatted limit and swallows the key. WndProc intercepts pastes,
 * checks the clipboard text against a pattern, lets the paste happen, then restores the saved
 * previousText if the result does not parse or is too large. The mouse wheel steps the value with
 * clamping, and an empty box paints the Placeholder text after normal painting.
 */
using System;
using System.Windows.Forms;

namespace SeedSearch
{
    public class NumericTextBox : TextBox
    {
        public NumericTextBox()
        {
            // Wheel handling is an event subscription rather than an override, so it runs
            // alongside any other MouseWheel handlers.
            MouseWheel += HandleMouseWheel;
            // Writes base.ImeMode directly because the public ImeMode property below discards
            // every assignment.
            base.ImeMode = ImeMode.Disable;
            // Backspace (char 8) is the only extra character allowed by default. OnKeyPress lets
            // extra characters through in both modes and leaves them out of the length check, so
            // replacing this array without char 8 stops Backspace from deleting.
            SetExtraAllowedChars(new[] { (char)8 });
        }

        /// <summary>
        /// Copy of Text taken just before a paste is applied, so WndProc can put it back if the
        /// pasted result is rejected.
        /// </summary>
        private string previousText = StringDecoder.avm("");
        private string placeholderText = string.Empty;
        /// <summary>
        /// Inclusive upper bound for the value; 31 until MaxValue is set.
        /// </summary>
        private ulong maxValue = 31UL;
        /// <summary>
        /// Windows message number of WM_PASTE.
        /// </summary>
        private const int WM_PASTE = 770;

        /// <summary>
        /// Hides the inherited ImeMode from the designer and IntelliSense; the setter ignores every
        /// value, so the Disable set in the constructor cannot be changed through this property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new System.Windows.Forms.ImeMode ImeMode { get => base.ImeMode; set { } }

        /// <summary>
        /// Selects hexadecimal parsing, formatting and key filtering throughout the class; false
        /// means decimal.
        /// </summary>
        private bool useHexValue;
        /// <summary>
        /// Characters accepted besides digits. OnKeyPress passes this array to Array.IndexOf, which
        /// throws ArgumentNullException when it is null.
        /// </summary>
        private char[] extraAllowedChars;

        /// <summary>
        /// Stores the array reference itself, so later changes to the caller's array change the
        /// filtering too.
        /// </summary>
        public void SetExtraAllowedChars(char[] value)
        {
            extraAllowedChars = value;
        }
        public char[] GetExtraAllowedChars()
        {
            return extraAllowedChars;
        }

        [System.Security.Permissions.SecurityPermissionAttribute(
        System.Security.Permissions.SecurityAction.Demand,
        Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Paste is handled at the message level because OnKeyPress returns early for Ctrl+V,
            // and a paste need not come from the keyboard.
            if (m.Msg == WM_PASTE)
            {
                IDataObject iData = Clipboard.GetDataObject();

                if (iData != null)
                {
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string str = (string)iData.GetData(DataFormats.Text);
                        // Saved before the paste so every rejection path below can restore the old
                        // text.
                        previousText = Text;

                        // A clipboard string that fails the current mode's pattern is dropped by
                        // returning without calling base.WndProc, so the control never performs
                        // the paste.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(str, useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                        {
                            return;
                        }
                        else
                        {
                            // Lets the TextBox insert the clipboard text at the caret, replacing
                            // any selection; the checks below then parse the whole resulting Text,
                            // not just the pasted part.
                            base.WndProc(ref m);

                            ulong Value = 0;
                            if (useHexValue)
                            {
                                // Parses the combined text as hexadecimal. With maxValue 31,
                                // pasting "2" after "1" gives "12", which is 18 and is kept, while
                                // "21" would be 33 and is reverted.
                                if (!ulong.TryParse(Text, System.Globalization.NumberStyles.HexNumber, null, out Value))
                                {
                                    Text = previousText;
                                    return;
                                }
                                else
                                {
                                    if (Value > maxValue)
                                    {
                                        Text = previousText;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Decimal check of the combined text. With maxValue 31, Text "3"
                                // followed by a pasted "2" gives 32, which exceeds the limit, so
                                // the text goes back to "3"; empty text or a value past
                                // ulong.MaxValue also fails the parse and reverts.
                                if (!ulong.TryParse(Text, out Value))
                                {
                                    Text = previousText;
                                    return;
                                }
                                else
                                {
                                    if (Value > maxValue)
                                    {
                                        Text = previousText;
                                    }
                                }
                            }
                        }
                    }
                }
                // Every WM_PASTE ends here, so the message reaches the base class only through the
                // accepted branch above.
                return;
            }

            // Default processing runs first for all other messages, so the placeholder below is
            // drawn over the finished paint.
            base.WndProc(ref m);

            // The placeholder is drawn only while the box is empty and a placeholder is set.
            if ((m.Msg == 0xF) /// WM_PAINT
                && (string.IsNullOrEmpty(Text))
                && (!string.IsNullOrEmpty(placeholderText)))
                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromHwnd(Handle))
                {
                    ///self.ClearPlaceholder
                    if ((!ReadOnly) && (Enabled))
                        gfx.Clear(BackColor);
                    else
                        gfx.Clear(System.Drawing.SystemColors.Control);
                    // After clearing to BackColor, or to the Control system colour when read-only
                    // or disabled, the hint is drawn in the ControlDark colour inside the client
                    // area shifted one pixel right and down.
                    System.Drawing.Rectangle rect = ClientRectangle;
                    rect.Offset(1, 1);
                    TextRenderer.DrawText(gfx, placeholderText, Font, rect, System.Drawing.SystemColors.ControlDark, TextFormatFlags.Default);
                }
        }

        public string Placeholder
        {
            get
            {
                return placeholderText;
            }
            set
            {
                placeholderText = value;
                // Invalidate forces a repaint, so a new placeholder appears at once in an empty
                // box.
                Invalidate();
            }
        }

        /// <summary>
        /// Each wheel notch (Delta of 120) changes the value by one. The result is clamped to the
        /// range 0 to maxValue and written back in the current mode's format.
        /// </summary>
        void HandleMouseWheel(object sender, MouseEventArgs e)
        {
            if (ReadOnly)
                return;

            // An empty box is first given the string StringDecoder.avm returns, so the parse below
            // has input to work on.
            if (Text == "")
                Text = StringDecoder.avm("1");

            // Text that fails the current mode's pattern is left unchanged by the wheel.
            if (System.Text.RegularExpressions.Regex.IsMatch(Text, useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
            {
                if (useHexValue)
                {
                    ulong mValue = Convert.ToUInt64(Text, 16);
                    // Integer division truncates toward zero, so a Delta below 120 in either
                    // direction gives a step of 0 and no change, while 240 gives 2.
                    long step = e.Delta / 120L;

                    // The step is compared before it is added because unsigned arithmetic cannot
                    // go below zero. Value 1 with step -2 becomes 0, and a rise past
                    // ulong.MaxValue goes straight to maxValue. Otherwise, in the default
                    // unchecked context, adding the cast of a negative step wraps around to a
                    // subtraction.
                    if (step < 0 && (ulong)(-step) > mValue)
                        mValue = 0;
                    else if (step > 0 && (ulong)step > ulong.MaxValue - mValue)
                        mValue = maxValue;
                    else
                        mValue += (ulong)step;
                    // Clamps to the limit. With maxValue 31 (0x1F), value 0x1E with step 2 gives
                    // 0x20, which becomes 0x1F.
                    if (mValue > maxValue)
                        mValue = maxValue;

                    Text = mValue.ToString(StringDecoder.avm("[ĳȷ"));
                }
                else
                {
                    // The decimal path works in signed long, so a downward step can go negative
                    // and be clamped to 0 next. Text "30" with Delta 240 gives 32, which becomes
                    // 31 when maxValue is 31.
                    long mValue = Convert.ToInt64(Text);
                    mValue += e.Delta / 120L;

                    if (mValue < 0)
                        mValue = 0;
                    // The value is non-negative at this point, so the cast to ulong keeps its
                    // magnitude for the comparison.
                    if ((ulong)mValue > maxValue)
                        mValue = (long)maxValue;

                    Text = mValue.ToString();
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base call raises KeyPress first, so subscribers see every key before this filter
            // decides whether to swallow it.
            base.OnKeyPress(e);

            if (ReadOnly)
                return;

            // Copy and paste control characters pass straight through; the paste result is checked
            // in WndProc instead.
            if (e.KeyChar == 3) //Ctrl+C
            {
                return;
            }
            if (e.KeyChar == 22) //Ctrl+V
            {
                return;
            }

            if (useHexValue)
            {/// uhex
                // These nested tests reject anything that is not 0-9, a-f, A-F or in
                // extraAllowedChars by marking the key handled.
                if ((e.KeyChar < '0') || ('9' < e.KeyChar))
                {
                    if ((e.KeyChar < 'a') || ('f' < e.KeyChar))
                    {
                        if ((e.KeyChar < 'A') || ('F' < e.KeyChar))
                        {
                            if (Array.IndexOf(extraAllowedChars, e.KeyChar) < 0)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                // Applies when the text already has as many characters as maxValue formatted in
                // this mode and nothing is selected. A key at the end is swallowed; anywhere else
                // the text is cut by one character so the new key fits.
                if ((Text.Length >= maxValue.ToString(StringDecoder.avm("Y")).Length) && (Array.IndexOf(extraAllowedChars, e.KeyChar) < 0) && (SelectionLength == 0))
                {
                    if (SelectionStart == TextLength)
                    {
                        e.Handled = true;
                        return;
                    }

                    int mSelectionStart = SelectionStart;

                    // Left keeps the first length minus one characters, so the final character is
                    // the one removed. SelectionStart is then restored because assigning Text
                    // moves the caret.
                    Text = Left(Text, maxValue.ToString(StringDecoder.avm("Y")).Length - 1);

                    SelectionStart = mSelectionStart;
                }
                // Six cases follow. Each builds the text this key would produce for one caret and
                // selection layout and compares it with maxValue; here the key is appended after
                // unselected text.
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart == Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        // With maxValue 31 (0x1F), key 'F' after "1" gives 0x1F and is allowed.
                        // Key 'F' after "2" gives 0x2F, which is 47, so the text becomes the
                        // formatted limit and the key is dropped.
                        if (Convert.ToUInt64(Text + e.KeyChar.ToString(), 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Caret strictly inside the text with no selection: the key is inserted between
                // the parts left and right of the caret.
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart > 0) && (SelectionStart < Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - SelectionStart), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - SelectionStart), 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Caret at the start with no selection: the key goes in front of the current text.
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart == 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(e.KeyChar.ToString() + Text, 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Selection starting at 0 in text of two or more characters: the key replaces the
                // selected part and is followed by the text after it.
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart == 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(e.KeyChar.ToString() + Right(Text, TextLength - SelectionLength), 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Selection starting past 0: the key replaces the selected span between the text
                // before and after it.
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart > 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - (SelectionStart + SelectionLength)), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - (SelectionStart + SelectionLength)), 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                // Selection reaching the end: the key replaces the selected tail of the text.
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart + SelectionLength == Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, TextLength - SelectionLength) + e.KeyChar.ToString(), 16) > maxValue)
                        {
                            Text = maxValue.ToString(StringDecoder.avm("Y"));
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }

                // Once the key passes every check, the text is upper-cased with the caret and
                // selection restored. The key is upper-cased too, so the base control inserts it
                // in upper case.
                int caretStart = SelectionStart, caretLength = SelectionLength;
                Text = Text.ToUpper();
                Select(caretStart, caretLength);
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
            else
            {/// nouhex
                // Decimal mode accepts only 0-9 and extraAllowedChars.
                if ((e.KeyChar < '0') || ('9' < e.KeyChar))
                {
                    if (Array.IndexOf(extraAllowedChars, e.KeyChar) < 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                // A full-length decimal text with no selection is replaced by the formatted limit
                // whatever the caret position. With maxValue 31, Text "12" and key '4' give "31".
                if ((Text.Length >= maxValue.ToString().Length) && (Array.IndexOf(extraAllowedChars, e.KeyChar) < 0) && (SelectionLength == 0))
                {
                    Text = maxValue.ToString();

                    e.Handled = true;
                    return;
                }
                // The same six caret and selection layouts as the hex branch, parsed as decimal.
                // With maxValue 31, Text "3" and key '5' give 35, so the text becomes "31" and the
                // key is dropped; keys that pass are inserted unchanged by the base control.
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart == Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Text + e.KeyChar.ToString()) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart > 0) && (SelectionStart < Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - SelectionStart), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - SelectionStart)) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                if ((Text.Length > 0) && (SelectionLength == 0) && (SelectionStart == 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(e.KeyChar.ToString() + Text) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart == 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(e.KeyChar.ToString() + Right(Text, TextLength - SelectionLength)) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart > 0))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - (SelectionStart + SelectionLength)), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, SelectionStart) + e.KeyChar.ToString() + Right(Text, TextLength - (SelectionStart + SelectionLength))) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
                if ((Text.Length > 1) && (SelectionLength != 0) && (SelectionStart + SelectionLength == Text.Length))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), useHexValue ? StringDecoder.avm("") : StringDecoder.avm("")))
                    {
                        if (Convert.ToUInt64(Left(Text, TextLength - SelectionLength) + e.KeyChar.ToString()) > maxValue)
                        {
                            Text = maxValue.ToString();
                            SelectionStart = TextLength;

                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Substring with a 1-based startIndex. It throws when startIndex is below 1 or length is
        /// negative, returns an empty string for null input or a start past the end, and returns
        /// the remainder when length runs past the end. Mid("abcd", 2, 2) gives "bc", and
        /// Mid("abcd", 3, 10) gives "cd".
        /// </summary>
        static string Mid(string s, int startIndex, int length)
        {
            if (startIndex <= 0)
                throw new ArgumentException(StringDecoder.avm(""));
            if (length < 0)
                throw new ArgumentException(StringDecoder.avm(""));
            if ((s == null) || ((s.Length) < startIndex))
                return "";
            if (s.Length < (startIndex + length))
                return s.Substring(startIndex - 1);
            return s.Substring(startIndex - 1, length);
        }

        /// <summary>
        /// s must not be null here, since s.Length is read before the three-argument overload runs;
        /// passing that length always reaches the end.
        /// </summary>
        static string Mid(string s, int startIndex)
        {
            return Mid(s, startIndex, s.Length);
        }

        /// <summary>
        /// Returns the first length characters, or all of s when it is shorter, so over-long
        /// lengths never throw; Left("abc", 5) gives "abc".
        /// </summary>
        static string Left(string s, int length)
        {
            if (length < 0)
                throw new ArgumentException(StringDecoder.avm(""));
            if (s == null)
                return "";
            if ((s.Length) <= length)
                return s;
            return s.Substring(0, length);
        }

        /// <summary>
        /// Returns the last length characters; Right("abcd", 2) gives "cd", and a length of 0 gives
        /// an empty string.
        /// </summary>
        static string Right(string s, int length)
        {
            if (length < 0)
                throw new ArgumentException(StringDecoder.avm(""));
            if (s == null)
                return "";
            if ((s.Length) <= length)
                return s;
            return s.Substring(s.Length - length, length);
        }

        public ulong MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                // Changing the limit only repaints; text already in the box is not checked again
                // until the next key, paste or wheel step.
                maxValue = value;
                Invalidate();
            }
        }

        public bool UseHexValue
        {
            get
            {
                return useHexValue;
            }
            set
            {
                // Switching mode does not convert the current text; the next edit reads it in the
                // new base.
                useHexValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Disposes the components container when one exists, then runs the base TextBox cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
