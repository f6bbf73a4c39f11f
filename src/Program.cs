/*
 * Sets the UI culture from the saved Lang setting, then stops early if another process with the
 * same name is running or the UI text library fails to load; otherwise it initialises shared data
 * and runs MainForm.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;


namespace JALBETIX.CALMEZA81
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // On first run Lang is empty, so the current culture's name is stored and saved, and
            // later runs reuse it.
            if (String.IsNullOrEmpty(Properties.Settings.Default.Lang))
            {
                Properties.Settings.Default.Lang = Thread.CurrentThread.CurrentCulture.ToString();
                Properties.Settings.Default.Save();
            }
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Lang);
            if (Process.GetProcessesByName(
                    Process.GetCurrentProcess().ProcessName).Length > 1) return;
            if (ZalriLinUITextLib.InitUITextLab() == false)
            {
                // The failure text cannot come from the text library, so it is fixed here: Chinese
                // for zh-CN and English otherwise.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "zh-CN")
                {
                    MessageBox.Show(@"软件加载失败,重新安装可能修复此错误!");
                    return;
                }
                MessageBox.Show("Software failed to load, re-install may fix this error!");
                return;
            }
            ZalriLinDataLib.InitData();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
