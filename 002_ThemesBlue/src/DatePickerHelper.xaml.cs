/*
 * Code-behind for a resource dictionary that shapes typing in date text boxes toward a dd.MM.yyyy
 * form and clears date pickers. PreviewKeyDown lets through only digits, separators, editing keys
 * and clipboard keys, and on Return it completes a day.month entry with the current year.
 * PreviewTextInput builds the text a keystroke would produce, and TextChanged takes the text after
 * any change. Both hand that text to ValidateText, which inserts or collapses dots, pads day and
 * month, widens two-digit years and writes the corrected text back itself. _previousText is set
 * after each TextChanged and lets ValidateText tell when a trailing dot was just deleted.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;

namespace Themes.Blue
{
    public partial class DatePickerHelper: ResourceDictionary
    {
        /// <summary>
        /// Text seen at the end of the last TextChanged. There is one field per dictionary
        /// instance, so every TextBox wired to this instance shares it.
        /// </summary>
        private string _previousText;
        /// <summary>
        /// Day, month and year groups separated by dots: day and month take one or two digits, and
        /// the year takes any number of digits. The pattern is built once for all instances.
        /// </summary>
        private static System.Text.RegularExpressions.Regex _regexDate;

        static DatePickerHelper()
        {
            _regexDate=new System.Text.RegularExpressions.Regex(@"^(\d?\d)\.(\d?\d)\.(\d+)$");
        }

        /// <summary>
        /// Walks up the visual tree from the sender to the nearest DatePicker and clears its
        /// selected date. If no DatePicker is above the sender, nothing happens.
        /// </summary>
        public void DateClear(object sender, EventArgs e)
        {
            var se = sender as DependencyObject;
            while (se != null && !(se is DatePicker))
                se = VisualTreeHelper.GetParent(se);
            if (se is DatePicker)
                se.SetValue(DatePicker.SelectedDateProperty, null);
        }

        /// <summary>
        /// Returns true when it has already replaced tb.Text itself. Callers copy that into
        /// e.Handled, so PreviewTextInput drops the original keystroke, while false leaves the text
        /// as the user made it. Assigning tb.Text here raises TextChanged again, so each rewrite is
        /// validated once more. Blank or whitespace input returns false.
        /// </summary>
        private bool ValidateText(TextBox tb, string text, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(text)) {
                text=text.Trim();

                int pos=tb.SelectionStart;

                int len=text.Length;

                // Only PreviewTextInput passes TextCompositionEventArgs. The dot-appending cases
                // below act only while the user is typing, so text that shrinks to "12" through a
                // deletion in TextChanged does not get its dot back.
                bool isUserInput = e is TextCompositionEventArgs;
                int d, m;
                switch (len) {
                    case 0:
                        return false;
                    // When typed, two digits such as "12" become "12." with the caret after the
                    // dot. In either event, a digit followed by a dot such as "5." becomes "05.".
                    case 2:
                        if (int.TryParse(text, out d)) {
                            if (isUserInput) {
                                text+=".";
                                tb.Text=text;
                                tb.SelectionStart=3;
                                return true;
                            }
                        } else if (char.IsDigit(text[0]) && text[1]=='.') {
                            tb.Text="0"+text;
                            tb.SelectionStart=3;
                            return true;
                        }
                        break;
                    // A typed day and month such as "12.03" gets its second dot and becomes
                    // "12.03.", with the caret at 6.
                    case 5:
                        if (int.TryParse(text.Substring(0, 2), out d) && int.TryParse(text.Substring(3, 2), out m)) {
                            if (isUserInput ) {
                                tb.Text=text + ".";
                                tb.SelectionStart=6;
                                return true;
                            }
                        }
                        break;
                }

                // Leading dots are stripped, so ".5" becomes "5"; the caret is not moved.
                if (text[0] == '.') {
                    tb.Text=text.TrimStart('.');
                    return true;
                } else {
                    var sb=new StringBuilder();

                    var wasPoint=false;
                    var pointCount=0;

                    for (int idx=0; idx < len; idx++) {
                        var c=text[idx];
                        if (c == '.') {
                            if (pointCount == 2) {
                                break;
                            }
                            if (!wasPoint) {
                                wasPoint=true;
                                sb.Append(c);
                                pointCount++;
                            }
                        } else {
                            wasPoint=false;
                            sb.Append(c);
                        }
                    }

                    // Any dropped character means the text was rewritten, and the caret goes to
                    // the end.
                    if (sb.Length != len) {
                        tb.Text=sb.ToString();
                        tb.SelectionStart=sb.Length;
                        return true;
                    }
                    // If the previous text ended with a dot and the last change removed exactly
                    // that dot, the character before it is removed too. One backspace over
                    // "12.03." therefore leaves "12.0".
                    if (_previousText != null && _previousText.EndsWith(".") && e is TextChangedEventArgs) {
                        var ev = e as TextChangedEventArgs;
                        var change = ev.Changes.LastOrDefault();
                        if (change != null && change.RemovedLength == 1 && change.Offset == _previousText.Length -1) {
                            tb.Text=text.Substring(0, len-1);
                            tb.SelectionStart=len - 1;
                            return true;
                        }
                    }

                    // A complete day.month.year is normalised only when something is short: a
                    // one-digit day or month, or a two-digit year.
                    var match = _regexDate.Match(text);
                    if (match.Success) {
                        if (match.Groups[1].Length == 1 || match.Groups[2].Length == 1 || match.Groups[3].Length == 2) {
                            var padded=new StringBuilder(10);
                            if (match.Groups[1].Length == 1) {
                                padded.Append('0');
                                padded.Append(match.Groups[1].Value);
                            } else
                                padded.Append(match.Groups[1].Value);
                            padded.Append('.');
                            if (match.Groups[2].Length == 1) {
                                padded.Append('0');
                                padded.Append(match.Groups[2].Value);
                            } else
                                padded.Append(match.Groups[2].Value);
                            padded.Append('.');
                            int num;
                            // A two-digit year gets a century: below Year % 1000 + 5 it takes
                            // "20", otherwise "19". With Year % 1000 equal to 24 the cutoff is 29,
                            // so "1.2.25" becomes "01.02.2025" and "1.2.30" becomes "01.02.1930".
                            // The years 19 and 20 stay as typed and can still grow into a
                            // four-digit year.
                            if (match.Groups[3].Length == 2 && int.TryParse(match.Groups[3].Value, out num) && num != 19 && num != 20) {
                                if (num < (DateTime.Today.Year % 1000 + 5))
                                    padded.Append("20");
                                else
                                    padded.Append("19");
                            }
                            padded.Append(match.Groups[3].Value);
                            // Only a real change is written back, so "01.02.20" keeps its length
                            // and falls through to false.
                            if (padded.Length != len) {
                                tb.Text=padded.ToString();
                                tb.SelectionStart=padded.Length;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Return completes the text. Every other key is either let through or marked handled,
        /// which stops it from reaching the TextBox.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key) {
                case Key.Return:
                    if (e.OriginalSource is TextBox) {
                        var tb = e.OriginalSource as TextBox;
                        // Matches day.month with an optional trailing dot, such as "5.3" or
                        // "05.03.". Each part is padded to two digits and the current year is
                        // added. The text is replaced only if the result parses as a real
                        // dd.MM.yyyy date, so "31.02" or a three-digit part is left alone and
                        // Return goes on normally.
                        var match = System.Text.RegularExpressions.Regex.Match(tb.Text ?? "", @"^(\d+)\.(\d+)\.?$");
                        if (match.Success) {
                            DateTime date;
                            var newText = string.Format("{0}.{1}.{2}",
                                                        match.Groups[1].Value.PadLeft(2, '0'),
                                                        match.Groups[2].Value.PadLeft(2, '0'),
                                                        DateTime.Today.Year);
                            if (DateTime.TryParseExact(newText, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date)) {
                                tb.Text = newText;
                                e.Handled = true;
                            }
                        }
                    }
                    break;

                // ctrl not handle
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftAlt:
                case Key.RightAlt:
                    break;
                default:
                    // ctrl
                    if (e.Key == Key.C || e.Key == Key.V || e.Key == Key.Insert) {
                        // Ctrl+C, Ctrl+V and Ctrl+Insert pass here, and the next check lets
                        // Shift+Insert and Shift+Delete pass.
                        if (e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl)) {
                            break;
                        }
                    }
                    // shift
                    if (e.Key == Key.Insert || e.Key == Key.Delete) {
                        if (e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift)) {
                            break;
                        }
                    }
                    // not handle
                    switch (e.Key) {
                        // Caret movement, deletion and Tab pass unchanged.
                        case Key.Left:
                        case Key.Right:
                        case Key.Home:
                        case Key.End:
                        case Key.Back:
                        case Key.Delete:
                        case Key.Tab:
                            break;
                        default:
                            // SystemKey is set for keys that arrive through the system path, such
                            // as with Alt held, and all of those are swallowed. Otherwise only the
                            // dot, comma, numpad decimal and digit keys pass, and every other key
                            // is marked handled.
                            if (e.SystemKey == Key.None) {
                                switch (e.Key) {
                                    case Key.OemComma:
                                    case Key.OemPeriod:
                                    case Key.Decimal:
                                        break;

                                    // NumPad Numbers
                                    case Key.NumPad0:
                                    case Key.NumPad1:
                                    case Key.NumPad2:
                                    case Key.NumPad3:
                                    case Key.NumPad4:
                                    case Key.NumPad5:
                                    case Key.NumPad6:
                                    case Key.NumPad7:
                                    case Key.NumPad8:
                                    case Key.NumPad9:
                                    // Top Numbers
                                    case Key.D0:
                                    case Key.D1:
                                    case Key.D2:
                                    case Key.D3:
                                    case Key.D4:
                                    case Key.D5:
                                    case Key.D6:
                                    case Key.D7:
                                    case Key.D8:
                                    case Key.D9:
                                        break;
                                    default:
                                        e.Handled = true;
                                        break;
                                }
                            } else {
                                e.Handled = true;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the current selection with the typed text, or inserts it at the caret, and
        /// validates that proposed text instead of the current one. For example, "12.03" with the
        /// caret at 2 and "5" typed gives "125.03". Any exception is swallowed and the keystroke
        /// goes through unchanged.
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.OriginalSource is TextBox) {
                try {
                    var tb = e.OriginalSource as TextBox;
                    string text = tb.Text;

                    int curPos = tb.SelectionStart;
                    int curLen = tb.SelectionLength;

                    string textBefore = (curPos == 0) ? "" : text.Substring(0, curPos);
                    string textAfter = (curLen == 0) ?
                        ((curPos >= text.Length) ?
                            "" :
                            text.Substring(curPos)) :
                        ((curPos + curLen >= text.Length) ?
                            "" :
                            text.Substring(curPos + curLen));
                    var proposedText = textBefore + e.Text + textAfter;

                    e.Handled = ValidateText(tb, proposedText, e);

                } catch {
                }
            }
        }

        /// <summary>
        /// Validates the text after any change, including pastes and deletions, then records it in
        /// _previousText. The order matters because ValidateText compares against the text from
        /// before this change.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.OriginalSource is TextBox) {
                try {
                    var tb = e.OriginalSource as TextBox;
                    e.Handled = ValidateText(tb, tb.Text, e);
                    _previousText=tb.Text;
                } catch {
                }
            }
        }
    }
}
