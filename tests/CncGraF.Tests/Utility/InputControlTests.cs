/*
 * Drives two input controls through their key and value handling without showing a form. A test
 * subclass calls the protected OnKeyPress directly, and the invariant culture is set so the
 * decimal separator is a dot.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using Xunit;

namespace CncGraF.Tests.Utility
{
    public class InputControlTests
    {
        private class Box : TextBoxEx
        {
            /// <summary>
            /// If OnKeyPress sets Handled, the control has swallowed the key.
            /// </summary>
            public bool Rejects(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void TextBoxExMasksKeysByMode()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Box digits = new Box { DigitOnly = true };
            Assert.False(digits.Rejects('7'));
            Assert.True(digits.Rejects('a'));
            Assert.True(digits.Rejects('.'));

            Box signed = new Box { SignDecimalOnly = true };
            Assert.True(signed.Rejects('.'));        // no separator before a digit
            Assert.False(signed.Rejects('-'));       // minus at position 0
            signed.Text = "-";
            Assert.Equal("0", signed.Text);          // a lone minus reads as 0
            signed.Text = "1.5";
            // The caret is placed at the end of the text, after the separator already there.
            signed.SelectionStart = 3;
            Assert.True(signed.Rejects('.'));        // only one separator
            Assert.True(signed.Rejects('-'));        // minus only at the start
        }

        [Fact]
        public void FloatingUpDownClampsAndRoundsItsValue()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Value is clamped into the range Minimum to Maximum, and the inner text box shows it
            // rounded to RoundDecimals.
            FloatingUpDown.FloatingUpDown f = new FloatingUpDown.FloatingUpDown();
            f.RoundDecimals = 2;
            f.Minimum = -5;
            f.Maximum = 500;
            f.Value = 600;
            Assert.Equal(500, f.Value);
            f.Value = -7;
            Assert.Equal(-5, f.Value);
            f.Value = 1.23456;
            // Controls.Find with true searches nested child controls for the one named textBoxEx.
            Assert.Equal("1.23", f.Controls.Find("textBoxEx", true)[0].Text);
        }
    }
}
