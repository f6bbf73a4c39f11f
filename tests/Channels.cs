/*
 * Types values into ChannelForm's channel grid through the grid's own editing control, then checks
 * what lands in ZalriLinDataLib's static arrays. Form reads MainForm's non-public cf field. Type
 * selects a cell, starts an edit, fills the editor and commits with Return. TypeSample and
 * AssertSample are a pair: the second expects exactly what the first typed into rows 0 and 1 of a
 * freshly started form.
 */
using System.Reflection;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81.Tests
{
    /// <summary>
    /// Types into the channel grid as a user does: the cell goes into edit mode, the text goes
    /// into its editor, and Enter goes through ChannelForm.ProcessCmdKey.
    /// </summary>
    static class Channels
    {
        public static ChannelForm Form(MainForm mf)
        {
            return (ChannelForm)Ui.Field(mf, "cf");
        }

        public static void Type(ChannelForm cf, int row, string column, string text)
        {
            DataGridView dgv = cf.ChannelDgv;
            dgv.CurrentCell = dgv[column, row];
            dgv.BeginEdit(true);
            ComboBox box = dgv.EditingControl as ComboBox;
            // Drop-down list cells take the value as a selected item; every other editor takes it
            // as plain text.
            if (box != null && box.DropDownStyle == ComboBoxStyle.DropDownList)
                box.SelectedItem = text;
            else
                dgv.EditingControl.Text = text;
            // The argument array matches ProcessCmdKey's (ref Message, Keys) parameters, with
            // Return as the key data.
            object[] args = { new Message(), Keys.Return };
            typeof(ChannelForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cf, args);
            // The grid paints the new values before the next key, as it does for a user.
            Application.DoEvents();
        }

        public static string Text(ChannelForm cf, int row, string column)
        {
            // The cast to string throws if the cell holds any other type.
            return (string)cf.ChannelDgv[column, row].Value;
        }

        /// <summary>Channel 1 and 2 with every kind of value the grid stores.</summary>
        public static void TypeSample(ChannelForm cf)
        {
            Type(cf, 0, "RXFrequencyDgvC", "435.125");
            Type(cf, 0, "TXFrequencyDgvC", "440.1");
            Type(cf, 0, "DecodeDgvC", "88.5");
            // Lower case and without a leading zero; AssertSample expects this stored as D023N.
            Type(cf, 0, "EncodeDgvC", "d23n");
            // Option cells take texts from the UI text table, so the values typed follow the
            // language that was read.
            Type(cf, 0, "ScanAddDgvC", ZalriLinUITextLib.uiTextArry[3][20]);
            Type(cf, 0, "BCLockDgvC", ZalriLinUITextLib.uiTextArry[3][29]);
            Type(cf, 0, "BandwidthDgvC", ZalriLinUITextLib.uiTextArry[3][28]);
            Type(cf, 0, "BeatShiftDgvC", ZalriLinUITextLib.uiTextArry[3][19]);
            // Row 1 gets only a receive frequency, so its transmit frequency stays 0.
            Type(cf, 1, "RXFrequencyDgvC", "462.5625");
            Type(cf, 1, "DecodeDgvC", "D754N");
            Type(cf, 1, "BCLockDgvC", ZalriLinUITextLib.uiTextArry[3][30]);
        }

        /// <summary>The shared data holds what TypeSample typed.</summary>
        public static void AssertSample()
        {
            // frequency is indexed [0 receive or 1 transmit, channel]: row 0's RX 435.125 is at
            // [0,0] and its TX 440.1 is at [1,0].
            Xunit.Assert.Equal(435.125M, ZalriLinDataLib.frequency[0, 0]);
            Xunit.Assert.Equal(440.1M, ZalriLinDataLib.frequency[1, 0]);
            Xunit.Assert.Equal("88.5", ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, 0]);
            Xunit.Assert.Equal("D023N", ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, 0]);
            // Text 20 reads back as scanAdd 0, text 29 as BCL 1 and text 30 as BCL 2.
            Xunit.Assert.Equal(0, ZalriLinDataLib.scanAdd[0]);
            Xunit.Assert.Equal(1, ZalriLinDataLib.BCL[0]);
            Xunit.Assert.Equal(1, ZalriLinDataLib.bandWidth[0]);
            Xunit.Assert.Equal(1, ZalriLinDataLib.beatShift[0]);
            Xunit.Assert.Equal(462.5625M, ZalriLinDataLib.frequency[0, 1]);
            Xunit.Assert.Equal(0M, ZalriLinDataLib.frequency[1, 1]);
            Xunit.Assert.Equal("D754N", ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, 1]);
            Xunit.Assert.Equal(1, ZalriLinDataLib.scanAdd[1]);
            Xunit.Assert.Equal(2, ZalriLinDataLib.BCL[1]);
            // Row 2 was never typed, so its receive frequency stays 0.
            Xunit.Assert.Equal(0M, ZalriLinDataLib.frequency[0, 2]);
        }
    }
}
