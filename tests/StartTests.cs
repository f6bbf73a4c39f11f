/*
 * Starts the program in two ways on Ui's shared UI thread. One uses Ui.Start and checks the main
 * window's first state: MDI layout, texts, a single channel form and the status bar. The other
 * calls the program's private Main through reflection with the TextLib folder renamed away, and
 * expects a load-failure message box with no form left open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALBETIX.CALMEZA81.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithChannelFormTextsAndStatus()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Assert.True(mf.IsMdiContainer);
                Assert.Equal(ZalriLinUITextLib.uiTextArry[0][1], Ui.Get<ToolStripMenuItem>(mf, "FileMenuItem").Text);
                Assert.Equal(ZalriLinUITextLib.uiTextArry[2][2], Channels.Form(mf).ChannelDgv.Columns["RXFrequencyDgvC"].HeaderText);
                Assert.Single(mf.MdiChildren.OfType<ChannelForm>());
                // Row index 98 shows 99, so channel numbers start at 1.
                Assert.Equal("99", Channels.Text(Channels.Form(mf), 98, "ChannelNoDgvC"));
                Assert.Equal("BF8100", Ui.Get<ToolStripStatusLabel>(mf, "ModelsStatusLabel").Text);
                Assert.Equal("400-470(U)", Ui.Get<ToolStripStatusLabel>(mf, "BandsStatusLabel").Text);
                // Only the date prefix is compared, since the clock label's time part keeps
                // moving.
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Ui.Get<ToolStripStatusLabel>(mf, "ClockStatusLabel").Text);
            });
        }

        [Fact]
        public void MissingTextLibraryStopsTheStartWithAMessage()
        {
            // The folder is restored in finally so later tests find it even if an assertion here
            // fails.
            string textLib = Path.Combine(Application.StartupPath, "TextLib");
            Directory.Move(textLib, textLib + ".away");
            try
            {
                Ui.Run(() =>
                {
                    Ui.Expect(Ui.Message("OK"));
                    // Main is static and non-public, hence NonPublic, and it is invoked with no
                    // arguments.
                    typeof(MainForm).Assembly.GetType("JALBETIX.CALMEZA81.Program")
                        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    Ui.AllAnswered();
                    // Either of the two texts is accepted.
                    Assert.Contains(Ui.Messages.Single(), new[] { "Software failed to load, re-install may fix this error!", "软件加载失败,重新安装可能修复此错误!" });
                    Assert.Empty(Application.OpenForms);
                });
            }
            finally
            {
                Directory.Move(textLib + ".away", textLib);
            }
        }
    }
}
