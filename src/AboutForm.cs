/*
 * Shows a small dialog whose title, label and button take their text from the shared UI text
 * table, and closes it when the button is clicked.
 */
using System;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// 关于窗体类。
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the label and button whose text
            // this replaces.
            InitUItxt();
        }

        private void InitUItxt()
        {
            this.Text = ZalriLinUITextLib.uiTextArry[0][0];
            AboutLab.Text = ZalriLinUITextLib.uiTextArry[0][0] + "  " + Application.ProductVersion;
            CloseBtn.Text = ZalriLinUITextLib.uiTextArry[11][0];
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
