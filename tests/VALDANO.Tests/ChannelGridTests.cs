/*
 * Exercises FrmChannel through real cell edits. OpenGrid seeds the data library with a 400–480 MHz
 * range, channels 1 and 2 at 440 MHz and a chosen bandwidth for channel 1. Edit commits typed text
 * and returns the cell's resulting value. The tests cover clamping and step rounding of
 * frequencies, repair of a bandwidth outside the list, creating and clearing a channel, and tone
 * normalisation.
 */
using System.Windows.Forms;
using Xunit;

namespace VALDANO.Tests
{
    /// <summary>
    /// Edits the channel grid as a user does: a cell in edit mode, text typed, the edit ended.
    /// </summary>
    public class ChannelGridTests
    {
        private static FrmChannel OpenGrid(byte bandWidth = 0)
        {
            App.Start();
            Renvenex.DataLibrary.minFrequency = 400m;
            Renvenex.DataLibrary.maxFrequency = 480m;
            Renvenex.DataLibrary.frequency[0, 1] = Renvenex.DataLibrary.frequency[0, 2] = 440m;
            Renvenex.DataLibrary.bandWidth[1] = bandWidth;
            FrmChannel frm = new FrmChannel();
            frm.Show();
            return frm;
        }

        private static string Edit(FrmChannel frm, int column, int row, string text)
        {
            DataGridView grid = frm.ChannelDgv;
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            // Typing into the editing control and then calling EndEdit runs the grid's own parsing
            // and validation, as a user's edit would.
            grid.EditingControl.Text = text;
            grid.EndEdit();
            return (string)grid[column, row].Value;
        }

        [Fact]
        public void FrequenciesAreClampedToTheRadiosRangeAndPutOnAStep()
        {
            using (FrmChannel frm = OpenGrid())
            {
                Assert.Equal("480.00000", Edit(frm, 1, 0, "500"));
                Assert.Equal("400.00000", Edit(frm, 1, 0, "300"));
                // 435.00625 is a multiple of 6.25 kHz and 435.01 a multiple of 5 kHz, so both are
                // kept as typed.
                Assert.Equal("435.00625", Edit(frm, 1, 0, "435.00625"));
                Assert.Equal("435.01000", Edit(frm, 1, 0, "435.01"));
                // Off both steps: the nearest 5 kHz step.
                Assert.Equal("435.00000", Edit(frm, 1, 0, "435.0012"));
                // Column 1 writes frequency[0, row] in MHz.
                Assert.Equal(435m, Renvenex.DataLibrary.frequency[0, 0]);
            }
        }

        [Fact]
        public void ABandwidthOutsideTheListIsShownAsWideAndTheRowsAfterItAreFilled()
        {
            FrmChannel frm = null;
            // The grid says that it corrected the data.
            Assert.Single(App.Answering(() => frm = OpenGrid(2)));
            using (frm)
            {
                Assert.Equal("Wide", frm.ChannelDgv[7, 1].Value);
                // The stored value is corrected to 0 along with the displayed "Wide".
                Assert.Equal(0, Renvenex.DataLibrary.bandWidth[1]);
                Assert.Equal("440.00000", frm.ChannelDgv[1, 2].Value);
            }
        }

        [Fact]
        public void ANewChannelTakesItsTxFrequencyAndAnEmptyOneIsCleared()
        {
            using (FrmChannel frm = OpenGrid())
            {
                // Row 5 starts empty. Entering its first frequency copies it to column 2 and to
                // frequency[1, 5], and makes the tone cell editable.
                Edit(frm, 1, 5, "440");
                Assert.Equal("440.00000", frm.ChannelDgv[2, 5].Value);
                Assert.Equal(440m, Renvenex.DataLibrary.frequency[1, 5]);
                Assert.False(frm.ChannelDgv[3, 5].ReadOnly);

                Renvenex.DataLibrary.channelName[5] = "X";
                // Clearing the frequency empties the whole channel: the second frequency, the name
                // set just before, and tone editing.
                Assert.Equal("", Edit(frm, 1, 5, ""));
                Assert.Equal(0m, Renvenex.DataLibrary.frequency[1, 5]);
                Assert.Equal("", Renvenex.DataLibrary.channelName[5]);
                Assert.True(frm.ChannelDgv[3, 5].ReadOnly);
            }
        }

        [Fact]
        public void TonesAreNormalised()
        {
            using (FrmChannel frm = OpenGrid())
            {
                Edit(frm, 1, 0, "440");
                // Column 3 holds subAudio[0] and column 4 holds subAudio[1], and both store the
                // normal form.
                Assert.Equal("67.0", Edit(frm, 3, 0, "67"));
                Assert.Equal("D754I", Edit(frm, 3, 0, "d754i"));
                // A DCS code with an 8 or 9 in it is not octal: the default code replaces it.
                Assert.Equal("D023N", Edit(frm, 4, 0, "D19N"));
                Assert.Equal("OFF", Edit(frm, 4, 0, "xyz"));
                Assert.Equal("D754I", Renvenex.DataLibrary.subAudio[0, 0]);
                Assert.Equal("OFF", Renvenex.DataLibrary.subAudio[1, 0]);
            }
        }
    }
}
