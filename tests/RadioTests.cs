/*
 * Drives the main window against a radio process reached through the pty pair that Radio creates,
 * and answers the dialogs through Ui's timer. Program builds the two answers the programming
 * window needs, and ChoosePort selects the Radio's program end from the port menu. The first test
 * writes channels, clears them with New, and reads them back. The theory starts the radio with the
 * given arguments, or starts none, and checks which message ends the read and that no data
 * changed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALBETIX.CALMEZA81.Tests
{
    public class RadioTests
    {
        /// <summary>
        /// Clicks OK on the programming window, waits until it is done, and closes it; the
        /// highest progress reported is kept in bar[0].
        /// </summary>
        static Ui.Answer[] Program(int[] bar)
        {
            // Order matters: the first answer hooks progress and clicks OK; the second waits until
            // IsProgram turns false, then clicks Cancel to close the window.
            return new[]
            {
                Ui.Dialog<ProgramForm>(f => true, f =>
                {
                    // Hooked before OK so no report is missed; Math.Max keeps the peak, so reports
                    // 40 then 100 leave 100.
                    Ui.Get<BackgroundWorker>(f, "ProgramBackgroundWorker").ProgressChanged +=
                        (s, e) => bar[0] = Math.Max(bar[0], e.ProgressPercentage);
                    Ui.Get<Button>(f, "OKBtn").PerformClick();
                }),
                Ui.Dialog<ProgramForm>(f => !Ui.Get<bool>(f, "IsProgram"), f => Ui.Get<Button>(f, "CancelBtn").PerformClick())
            };
        }

        static void ChoosePort(MainForm mf, Radio radio)
        {
            // Single throws unless the menu lists this exact path once, so the registry entry
            // Radio wrote must be visible here.
            ToolStripMenuItem port = Ui.Get<ToolStripMenuItem>(mf, "PortMenuItem").DropDownItems
                .Cast<ToolStripMenuItem>().Single(i => i.Text == radio.ProgramEnd);
            port.PerformClick();
            // The choice must reach the menu check, status bar, saved settings and data library
            // alike.
            Assert.True(port.Checked);
            Assert.Equal(radio.ProgramEnd, Ui.Get<ToolStripStatusLabel>(mf, "PortsStatusLabel").Text);
            Assert.Equal(radio.ProgramEnd, Properties.Settings.Default.Port);
            Assert.Equal(radio.ProgramEnd, ZalriLinDataLib.portName);
        }

        [Fact]
        public void WrittenChannelsComeBackWhenReadFromTheRadio()
        {
            using (Radio radio = new Radio())
            {
                Ui.Run(() =>
                {
                    MainForm mf = Ui.Start();
                    ChoosePort(mf, radio);
                    Channels.TypeSample(Channels.Form(mf));
                    int[] bar = { 0 };
                    Ui.Expect(Program(bar));
                    Ui.Press(mf, "WriteBtn");
                    Ui.AllAnswered();
                    Assert.Empty(Ui.Messages);
                    Assert.Equal(100, bar[0]);

                    // New asks a question that is answered No; the zero frequency then proves the
                    // later read is what refills the channels.
                    Ui.Expect(Ui.Message("No"));
                    Ui.Press(mf, "NewMenuItem");
                    Assert.Equal(0M, ZalriLinDataLib.frequency[0, 0]);
                    bar[0] = 0;
                    Ui.Expect(Program(bar));
                    Ui.Press(mf, "ReadMenuItem");
                    Ui.AllAnswered();
                    // Writing showed no message box, while reading shows exactly one.
                    Assert.Single(Ui.Messages);
                    Assert.Equal(100, bar[0]);
                    Channels.AssertSample();
                    Assert.Equal(3, ZalriLinDataLib.squelchLevel);
                    // The read value comes back formatted with five decimals.
                    Assert.Equal("435.12500", Channels.Text(Channels.Form(mf), 0, "RXFrequencyDgvC"));
                    Assert.Equal("D754N", Channels.Text(Channels.Form(mf), 1, "DecodeDgvC"));
                });
            }
        }

        [Theory]
        [InlineData("--band V", 10)]
        [InlineData("--model BF999", 9)]
        [InlineData("--password 1234", 11)]
        [InlineData(null, 7)]
        public void ProgrammingChecksTheRadioAndReportsWhatFailed(string radioArgs, int message)
        {
            using (Radio radio = new Radio(radioArgs))
            {
                Ui.Run(() =>
                {
                    MainForm mf = Ui.Start();
                    ChoosePort(mf, radio);
                    Channels.Type(Channels.Form(mf), 0, "RXFrequencyDgvC", "435.125");
                    int[] bar = { 0 };
                    Ui.Answer[] program = Program(bar);
                    // With null arguments Radio starts only the cable, so nothing answers on the
                    // far end.
                    if (radioArgs == null)
                    {
                        // No radio answers for three seconds: closing meanwhile is refused.
                        Ui.Expect(program[0],
                            Ui.Dialog<ProgramForm>(f => Ui.Get<bool>(f, "IsProgram"), f => f.Close()),
                            Ui.Message("OK"), Ui.Message("OK"), program[1]);
                    }
                    else
                    {
                        Ui.Expect(program[0], Ui.Message("OK"), program[1]);
                    }
                    Ui.Press(mf, "ReadBtn");
                    Ui.AllAnswered();
                    // The final message is text 12 at the index given by the case.
                    Assert.Equal(ZalriLinUITextLib.uiTextArry[12][message], Ui.Messages.Last());
                    if (radioArgs == null) { Assert.Equal(ZalriLinUITextLib.uiTextArry[12][13], Ui.Messages.First()); }
                    // Progress stays 0, so the failure came before any channel data moved.
                    Assert.Equal(0, bar[0]);
                    // The frequency typed above survives, so a failed read leaves the data
                    // untouched.
                    Assert.Equal(435.125M, ZalriLinDataLib.frequency[0, 0]);
                });
            }
        }
    }
}
