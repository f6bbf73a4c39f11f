/*
 * xUnit tests that drive the main window and its channel grid, then check the static data in
 * ZalriLinDataLib, the bytes of saved files and the window title. They cover typed channel entries
 * (clamping, stepping, tone forms and locking of an emptied row) and the squelch and VOX choices.
 * They also cover New, Save, Save As and Open with their prompts, a drop-down choice still in edit
 * when saving, and a file whose check byte no longer matches. Because the data is static, each
 * test reads it directly after the UI action it makes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALBETIX.CALMEZA81.Tests
{
    public class FileTests
    {
        [Fact]
        public void TypedChannelsAreStoredInTheSharedData()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Channels.TypeSample(Channels.Form(mf));
                Channels.AssertSample();
                // Typing alone leaves saveflg false; below, New and Save set it to true.
                Assert.False(ZalriLinDataLib.saveflg);
            });
        }

        [Fact]
        public void EntriesAreClampedSteppedAndEmptyChannelsLocked()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                ChannelForm cf = Channels.Form(mf);
                // 435.123 is stored as 435.12, a value on the channel step rather than the typed
                // digits.
                Channels.Type(cf, 0, "RXFrequencyDgvC", "435.123");
                Assert.Equal(435.12M, ZalriLinDataLib.frequency[0, 0]);
                // Entries outside the band are clamped to its limits: 500 becomes 470, and 390
                // becomes 400, checked through the cell's five-decimal text.
                Channels.Type(cf, 0, "TXFrequencyDgvC", "500");
                Assert.Equal(470M, ZalriLinDataLib.frequency[1, 0]);
                Channels.Type(cf, 0, "TXFrequencyDgvC", "390");
                Assert.Equal("400.00000", Channels.Text(cf, 0, "TXFrequencyDgvC"));
                // Decode tones are held to their range as well: 300 is stored as 260.0, and the
                // code D18N is replaced by D777N.
                Channels.Type(cf, 0, "DecodeDgvC", "300");
                Assert.Equal("260.0", ZalriLinDataLib.subAudio[0, 0]);
                Channels.Type(cf, 0, "DecodeDgvC", "D18N");
                Assert.Equal("D777N", ZalriLinDataLib.subAudio[0, 0]);
                // Text that is neither a tone nor a code leaves the encode column at None.
                Channels.Type(cf, 0, "EncodeDgvC", "12.3.4");
                Assert.Equal("None", ZalriLinDataLib.subAudio[1, 0]);
                // An emptied receive frequency clears and locks the rest of the row.
                Channels.Type(cf, 0, "RXFrequencyDgvC", "");
                Assert.Equal(0M, ZalriLinDataLib.frequency[0, 0]);
                // The read-only transmit cell shows that the row stays locked until a receive
                // frequency is entered again.
                Assert.True(cf.ChannelDgv["TXFrequencyDgvC", 0].ReadOnly);
                Assert.Equal("", Channels.Text(cf, 0, "DecodeDgvC"));
            });
        }

        [Fact]
        public void NumericUpDownRoundsToItsStepInsideItsBounds()
        {
            ZalriLinControl.ZalriLinNumericUpDown box = new ZalriLinControl.ZalriLinNumericUpDown { Minimum = 1, Maximum = 11, Increment = 3 };
            MethodInfo validate = typeof(ZalriLinControl.ZalriLinNumericUpDown).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);
            // 11 rounds up to 12 and 1 down to 0; a value outside 1..11 would make Value throw.
            box.Text = "11";
            // OnValidating is not public, so it is reached by reflection. The test has no Assert,
            // because it fails only if Invoke throws.
            validate.Invoke(box, new object[] { new CancelEventArgs() });
            box.Text = "1";
            validate.Invoke(box, new object[] { new CancelEventArgs() });
        }

        [Fact]
        public void OptionalFeaturesShowAndStoreSquelchAndVox()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Ui.Press(mf, "FunctionMenuItem");
                OptFeaturesForm ftnf = mf.MdiChildren.OfType<OptFeaturesForm>().Single();
                ComboBox squelch = Ui.Get<ComboBox>(ftnf, "SquelchLvl");
                ComboBox vox = Ui.Get<ComboBox>(ftnf, "VOXLvl");
                // A new file starts with squelch index 3 and VOX shown as OFF.
                Assert.Equal(3, squelch.SelectedIndex);
                Assert.Equal("OFF", vox.Text);
                squelch.SelectedIndex = 7;
                vox.SelectedIndex = 2;
                // The stored levels are checked only after ValidateChildren has run the form's
                // validation.
                ftnf.ValidateChildren();
                Assert.Equal(7, ZalriLinDataLib.squelchLevel);
                Assert.Equal(2, ZalriLinDataLib.voxLevel);
            });
        }

        [Fact]
        public void NewAsksAboutUnsavedChangesAndStartsANamedFile()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Channels.Type(Channels.Form(mf), 0, "RXFrequencyDgvC", "435.125");
                // Cancel at the unsaved-changes prompt keeps the typed frequency. No, on the
                // second press, discards it and starts a new file.
                Ui.Expect(Ui.Message("Cancel"));
                Ui.Press(mf, "NewBtn");
                Assert.Equal(435.125M, ZalriLinDataLib.frequency[0, 0]);
                Ui.Expect(Ui.Message("No"));
                Ui.Press(mf, "NewMenuItem");
                Ui.AllAnswered();
                // Both presses showed the same prompt text, once each.
                Assert.Equal(new[] { ZalriLinUITextLib.uiTextArry[12][2], ZalriLinUITextLib.uiTextArry[12][2] }, Ui.Messages);
                Assert.Equal(0M, ZalriLinDataLib.frequency[0, 0]);
                Assert.Equal("", Channels.Text(Channels.Form(mf), 0, "RXFrequencyDgvC"));
                Assert.True(ZalriLinDataLib.saveflg);
                // The new title joins BF8100, the band 400-470(U) and a run of digits, followed by
                // a dash and the program name.
                Assert.Matches(@"^BF8100-400-470\(U\)-\d+ - " + ZalriLinUITextLib.uiTextArry[0][0] + "$", mf.Text.Replace("(", "(").Replace(")", ")"));
            });
        }

        [Fact]
        public void SaveWritesBlocksAndTrailerAndOpenBringsThemBack()
        {
            // A unique temporary name keeps repeated runs from sharing a file. The finally block
            // deletes both files even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "jalbetix-test-" + Guid.NewGuid().ToString("N") + ".JALBETIX");
            string saved = null;
            try
            {
                Ui.Run(() =>
                {
                    MainForm mf = Ui.Start();
                    Channels.TypeSample(Channels.Form(mf));
                    Ui.Press(mf, "FunctionMenuItem");
                    Ui.Get<ComboBox>(mf.MdiChildren.OfType<OptFeaturesForm>().Single(), "SquelchLvl").SelectedIndex = 5;
                    mf.MdiChildren.OfType<OptFeaturesForm>().Single().ValidateChildren();
                    // Save writes to the generated name under Data Files.
                    Ui.Press(mf, "SaveBtn");
                    // The saved path is rebuilt from the title text before " - ", inside Data
                    // Files next to the executable.
                    saved = Path.Combine(Application.StartupPath, "Data Files", mf.Text.Substring(0, mf.Text.IndexOf(" - ")) + ".JALBETIX");
                    Assert.True(File.Exists(saved), saved);
                    Assert.True(ZalriLinDataLib.saveflg);
                    // Save As writes to the chosen path, after asking to create it.
                    Ui.Expect(Ui.FileDialog(path), Ui.Message("OK"));
                    Ui.Press(mf, "SaveAsMenuItem");
                    Ui.AllAnswered();
                    byte[] file = File.ReadAllBytes(path);
                    Assert.Equal(file, File.ReadAllBytes(saved));
                    // Each block is 22 bytes: 0x06, 0x57, two address bytes, length 0x10, 16 data
                    // bytes and one check byte. So 100 blocks fill 2200 bytes, and a 17-byte model
                    // and band trailer makes 2217.
                    Assert.Equal(2217, file.Length);
                    // Block 0 is at address 0x0000; its first two data bytes are the squelch index
                    // 5 chosen above and VOX 0.
                    Assert.Equal(new byte[] { 0x06, 0x57, 0x00, 0x00, 0x10, 5, 0 }, file.Take(7));
                    // Channel 1: receive 435.125 and transmit 440.1 in BCD, low pair first.
                    Assert.Equal(new byte[] { 0x06, 0x57, 0x00, 0x10, 0x10, 0x00, 0x25, 0x51, 0x43, 0x00, 0x00, 0x01, 0x44 }, file.Skip(22).Take(13));
                    // Read as characters, the trailer is the model and band text, ending in 0xFF.
                    Assert.Equal("BF8100400-470(U)\u00ff", new string(file.Skip(2200).Select(b => (char)b).ToArray()));
                    // After Save As, the title follows the chosen file name.
                    Assert.Equal(Path.GetFileNameWithoutExtension(path) + " - " + ZalriLinUITextLib.uiTextArry[0][0], mf.Text);

                    Ui.Press(mf, "NewMenuItem");
                    // New clears the data before Open, so the checks below prove the values came
                    // from the file.
                    Assert.Equal(0M, ZalriLinDataLib.frequency[0, 0]);
                    Ui.Expect(Ui.FileDialog(path));
                    Ui.Press(mf, "OpenBtn");
                    Ui.AllAnswered();
                    Assert.Single(Ui.Messages);
                    Channels.AssertSample();
                    Assert.Equal(5, ZalriLinDataLib.squelchLevel);
                    Assert.Equal("440.10000", Channels.Text(Channels.Form(mf), 0, "TXFrequencyDgvC"));
                    Assert.Equal("D023N", Channels.Text(Channels.Form(mf), 0, "EncodeDgvC"));
                    // Open also restores the band from the trailer, together with its lower limit
                    // and the status bar text.
                    Assert.Equal(400M, ZalriLinDataLib.minFrequency);
                    Assert.Equal("400-470(U)", Ui.Get<ToolStripStatusLabel>(mf, "BandsStatusLabel").Text);

                    // No to saving, then Cancel in the file dialog, keeps the edit unsaved.
                    Channels.Type(Channels.Form(mf), 2, "RXFrequencyDgvC", "450");
                    Ui.Expect(Ui.Message("No"), Ui.Dialog<Form>(f => f.GetType().Name == "DialogForm", f => Ui.Click(f, "Cancel")));
                    Ui.Press(mf, "OpenMenuItem");
                    Ui.AllAnswered();
                    // Declining to save and then cancelling the file dialog leaves saveflg false
                    // and keeps the edit at channel index 2.
                    Assert.False(ZalriLinDataLib.saveflg);
                    Assert.Equal(450M, ZalriLinDataLib.frequency[0, 2]);
                });
            }
            finally
            {
                File.Delete(path);
                if (saved != null) { File.Delete(saved); }
            }
        }

        [Fact]
        public void SaveKeepsADropDownChoiceStillInEdit()
        {
            string saved = null;
            try
            {
                Ui.Run(() =>
                {
                    MainForm mf = Ui.Start();
                    ChannelForm cf = Channels.Form(mf);
                    Channels.Type(cf, 0, "RXFrequencyDgvC", "450");
                    // Entering a receive frequency sets scanAdd to 1, so the later 0 in the file
                    // can only come from the drop-down choice.
                    Assert.Equal(1, ZalriLinDataLib.scanAdd[0]);
                    cf.ChannelDgv.CurrentCell = cf.ChannelDgv["ScanAddDgvC", 0];
                    cf.ChannelDgv.BeginEdit(true);
                    ((ComboBox)cf.ChannelDgv.EditingControl).SelectedItem = ZalriLinUITextLib.uiTextArry[3][20];
                    // Save is pressed while the combo box is still in edit mode, so the choice has
                    // to be committed before the bytes are written.
                    Ui.Press(mf, "SaveMenuItem");
                    saved = Path.Combine(Application.StartupPath, "Data Files", mf.Text.Substring(0, mf.Text.IndexOf(" - ")) + ".JALBETIX");
                    // Offset 22 + 5 + 12 is data byte 12 of channel 1's block; it must hold 0
                    // after the choice.
                    Assert.Equal(0, File.ReadAllBytes(saved)[22 + 5 + 12]);
                    Assert.Equal(ZalriLinUITextLib.uiTextArry[3][20], Channels.Text(Channels.Form(mf), 0, "ScanAddDgvC"));
                });
            }
            finally
            {
                if (saved != null) { File.Delete(saved); }
            }
        }

        [Fact]
        public void OpeningAFileWithABadChecksumShowsTheDataErrorAndStartsANewFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "jalbetix-test-" + Guid.NewGuid().ToString("N") + ".JALBETIX");
            try
            {
                Ui.Run(() =>
                {
                    MainForm mf = Ui.Start();
                    Channels.Type(Channels.Form(mf), 0, "RXFrequencyDgvC", "435.125");
                    Ui.Expect(Ui.FileDialog(path), Ui.Message("OK"));
                    Ui.Press(mf, "SaveAsMenuItem");
                    byte[] file = File.ReadAllBytes(path);
                    // Byte 30 lies inside channel 1's data (bytes 22 to 43), so that block's check
                    // byte no longer matches.
                    file[30]++;
                    File.WriteAllBytes(path, file);
                    Ui.Expect(Ui.FileDialog(path), Ui.Message("OK"));
                    Ui.Press(mf, "OpenMenuItem");
                    Ui.AllAnswered();
                    // The last message is the data error text. Afterwards channel 1 is empty again
                    // and the title is a newly generated one.
                    Assert.Equal(ZalriLinUITextLib.uiTextArry[12][1], Ui.Messages.Last());
                    Assert.Equal(0M, ZalriLinDataLib.frequency[0, 0]);
                    Assert.StartsWith("BF8100-400-470(U)-", mf.Text);
                });
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
