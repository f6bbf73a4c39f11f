/*
 * xUnit tests for the main window's menus: band selection in the model dialog, language switching,
 * toolbar and status bar toggles, arranging and closing MDI children, print preview and printing,
 * the About dialog and Exit. Results are checked against the static data,
 * Properties.Settings.Default and control state. For printing, they are checked against the text
 * of the PDF the printer produces.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALBETIX.CALMEZA81.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SelectingAnotherBandAsksAndStartsANewFileWithItsLimits()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                int gap = -1;
                Ui.Expect(
                    Ui.Dialog<SelectModelForm>(f => true, f =>
                    {
                        // A wider dialog lays out again: the docked table takes the new width.
                        f.ClientSize = new System.Drawing.Size(f.ClientSize.Width + 100, f.ClientSize.Height);
                        // gap is the dialog width the table does not cover; 0 shows that the
                        // docked table took the extra 100 pixels.
                        gap = f.ClientSize.Width - Ui.Get<TableLayoutPanel>(f, "SltMFLayoutPanel").Width;
                        Ui.Get<ComboBox>(f, "Band").Text = "136-174(V)";
                        // The button is found by its caption with the & mnemonic marker removed.
                        Ui.Click(f, ZalriLinUITextLib.uiTextArry[11][3].Replace("&", ""));
                    }),
                    Ui.Message("Yes"));
                Ui.Press(mf, "SelectModelMenuItem");
                Ui.AllAnswered();
                Assert.Equal(0, gap);
                Assert.Equal(ZalriLinUITextLib.uiTextArry[12][0], Ui.Messages.Single());
                Assert.Equal("136-174(V)", ZalriLinDataLib.band);
                // The limits come from the band text: 136-174(V) gives 136 and 174.
                Assert.Equal(136M, ZalriLinDataLib.minFrequency);
                Assert.Equal(174M, ZalriLinDataLib.maxFrequency);
                Assert.Equal("136-174(V)", Ui.Get<ToolStripStatusLabel>(mf, "BandsStatusLabel").Text);
                Assert.StartsWith("BF8100-136-174(V)-", mf.Text);
                // 145.5 is stored unchanged, which shows the new limits apply; under 400-470 it
                // would have been raised to 400.
                Channels.Type(Channels.Form(mf), 0, "RXFrequencyDgvC", "145.5");
                Assert.Equal(145.5M, ZalriLinDataLib.frequency[0, 0]);
            });
        }

        [Fact]
        public void LanguageReloadsEveryTextAndIsSaved()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Ui.Press(mf, "ChineseMenuItem");
                // The choice is written to Lang at once, and every text, including the grid
                // headers, is reloaded.
                Assert.Equal("zh-CN", Properties.Settings.Default.Lang);
                Assert.Equal("文件(&F)", Ui.Get<ToolStripMenuItem>(mf, "FileMenuItem").Text);
                Assert.Equal("信道编号", Channels.Form(mf).ChannelDgv.Columns[0].HeaderText);
                Assert.True(Ui.Get<ToolStripMenuItem>(mf, "ChineseMenuItem").Checked);
                Ui.Press(mf, "EnglishMenuItem");
                Assert.Equal("en-US", Properties.Settings.Default.Lang);
                Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(mf, "FileMenuItem").Text);
                Assert.Equal("Channel No.", Channels.Form(mf).ChannelDgv.Columns[0].HeaderText);
                // Selecting English clears the check on the Chinese item.
                Assert.False(Ui.Get<ToolStripMenuItem>(mf, "ChineseMenuItem").Checked);
            });
        }

        [Fact]
        public void ToolbarAndStatusBarAreHiddenShownAndSaved()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Ui.Press(mf, "ToolMenuItem");
                Ui.Press(mf, "StatusMenuItem");
                // Each item toggles both the bar's visibility and its saved Tool or Status
                // setting; a second press restores both.
                Assert.False(Ui.Get<ToolStrip>(mf, "MainToolStrp").Visible);
                Assert.False(Ui.Get<StatusStrip>(mf, "MainStatusStrp").Visible);
                Assert.False(Properties.Settings.Default.Tool);
                Assert.False(Properties.Settings.Default.Status);
                Ui.Press(mf, "ToolMenuItem");
                Ui.Press(mf, "StatusMenuItem");
                Assert.True(Ui.Get<ToolStrip>(mf, "MainToolStrp").Visible);
                Assert.True(Ui.Get<StatusStrip>(mf, "MainStatusStrp").Visible);
                Assert.True(Properties.Settings.Default.Tool);
                Assert.True(Properties.Settings.Default.Status);
            });
        }

        [Fact]
        public void WindowMenuArrangesAndClosesTheChildForms()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Ui.Press(mf, "FunctionMenuItem");
                // Opening the features window gives two MDI children.
                Assert.Equal(2, mf.MdiChildren.Length);
                Ui.Press(mf, "ArrangeIconsMenuItem");
                // Arrange Icons is checked through the minimized state, and the tile commands
                // through different Left or Top values of the two children.
                Assert.All(mf.MdiChildren, f => Assert.Equal(FormWindowState.Minimized, f.WindowState));
                Ui.Press(mf, "TileVerticalMenuItem");
                Assert.All(mf.MdiChildren, f => Assert.Equal(FormWindowState.Normal, f.WindowState));
                Form[] children = mf.MdiChildren;
                Assert.True(children[0].Left != children[1].Left);
                Ui.Press(mf, "TileHorizontalMenuItem");
                Assert.True(children[0].Top != children[1].Top);
                Ui.Press(mf, "CascadeMenuItem");
                // Cascade is only run, not checked; Close All leaves no child.
                Ui.Press(mf, "CloseAllMenuItem");
                Assert.Empty(mf.MdiChildren);
            });
        }

        [Fact]
        public void PrintPreviewShowsTheTableOnTwoPages()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                int pages = 0;
                Ui.Expect(Ui.Dialog<PrintPreviewDialog>(f => true, f =>
                {
                    // The document is rendered into a PreviewPrintController so its pages can be
                    // counted, then the dialog is closed so the press returns.
                    PreviewPrintController preview = new PreviewPrintController();
                    f.Document.PrintController = preview;
                    f.Document.Print();
                    pages = preview.GetPreviewPageInfo().Length;
                    f.Close();
                }));
                Ui.Press(mf, "PreviewMenuItem");
                Ui.AllAnswered();
                // The grid's rows overflow one page, so a second page repeats the header and takes
                // the rest.
                Assert.Equal(2, pages);
            });
        }

        [Fact]
        public void PrintSendsTheTableToThePrinter()
        {
            // The printer chosen in the dialog is expected to write a PDF into this folder. Files
            // already there are excluded when looking for the new one.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(pdfs);
            string[] before = Directory.GetFiles(pdfs);
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                Channels.Type(Channels.Form(mf), 0, "RXFrequencyDgvC", "435.125");
                Ui.Expect(Ui.Dialog<Form>(f => f.GetType().Name == "DialogForm", f => Ui.Click(f, "OK")));
                Ui.Press(mf, "PrintBtn");
                Ui.AllAnswered();
            });
            string pdf = null;
            // Polls up to 300 times at 100 ms (30 s) for a new non-empty file, because the output
            // may appear only after the job has finished.
            for (int i = 0; i < 300 && pdf == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                pdf = Directory.GetFiles(pdfs).Except(before).FirstOrDefault(f => new FileInfo(f).Length > 0);
            }
            Assert.NotNull(pdf);
            // A further half-second pause lets the file finish writing before pdftotext reads it.
            System.Threading.Thread.Sleep(500);
            // With "-" as its last argument, pdftotext writes to standard output. The output is
            // read to the end before WaitForExit, so a full pipe cannot stall the process.
            Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = text.StandardOutput.ReadToEnd();
            text.WaitForExit();
            File.Delete(pdf);
            // The column header, the typed frequency in the grid's five-decimal form and channel
            // number 99 must all appear.
            Assert.Contains("Channel No.", output);
            Assert.Contains("435.12500", output);
            Assert.Contains("99", output);
        }

        [Fact]
        public void AboutShowsTitleAndVersion()
        {
            Ui.Run(() =>
            {
                MainForm mf = Ui.Start();
                string text = null;
                Ui.Expect(Ui.Dialog<AboutForm>(f => true, f =>
                {
                    // The label is read while the dialog is open, then the close button is clicked
                    // by its caption.
                    text = Ui.Get<Label>(f, "AboutLab").Text;
                    Ui.Click(f, ZalriLinUITextLib.uiTextArry[11][0].Replace("&", ""));
                }));
                Ui.Press(mf, "AboutMenuItem");
                Ui.AllAnswered();
                // The label's Application.ProductVersion is compared with the assembly's
                // informational version attribute.
                string version = ((AssemblyInformationalVersionAttribute)typeof(MainForm).Assembly
                    .GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false)[0]).InformationalVersion;
                Assert.Equal(ZalriLinUITextLib.uiTextArry[0][0] + "  " + version, text);
            });
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            Ui.Run(() =>
            {
                // The program runs its main window in Application.Run, which returns on Exit.
                MainForm mf = Ui.Start();
                // BeginInvoke posts the press so that it runs inside the message loop started by
                // Application.Run below.
                mf.BeginInvoke((MethodInvoker)delegate { Ui.Press(mf, "ExitMenuItem"); });
                Application.Run(mf);
                // No form is left open once Run returns.
                Assert.Empty(Application.OpenForms);
            });
        }
    }
}
