/*
 * Shows the squelch and VOX level choices, loads them from the static settings in ZalriLinDataLib
 * when the form is built, and writes each choice back as soon as its box passes validation, so
 * closing the form needs no save step.
 */
using System;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81 {
    public partial class OptFeaturesForm : Form {
        private string strDataErrorMsg;

        public OptFeaturesForm() {
            InitializeComponent();
            // InitUItxt must run before GetData, because it sets the error text that GetData
            // shows.
            InitUItxt();
            GetData();
        }

        #region 控件内文字汉化
        private void InitUItxt() {
            Text = ZalriLinUITextLib.uiTextArry[4][0];
            SquelchLvlLab.Text = ZalriLinUITextLib.uiTextArry[4][1];
            VOXLvlLab.Text = ZalriLinUITextLib.uiTextArry[4][2];
            CloseBtn.Text = ZalriLinUITextLib.uiTextArry[11][0];
            strDataErrorMsg = ZalriLinUITextLib.uiTextArry[12][1];
        }
        #endregion

        #region 可选功能窗口数据更新
        private void GetData() {
            try {
                // Each stored level is used directly as a list index (squelch 3 selects "3", VOX 0
                // selects "OFF"); a value outside 0 to 9 throws and the message box is shown
                // instead.
                SquelchLvl.SelectedIndex = ZalriLinDataLib.squelchLevel;
                VOXLvl.SelectedIndex = ZalriLinDataLib.voxLevel;
            } catch {
                MessageBox.Show(this, strDataErrorMsg);
            }
        }
        #endregion

        #region 关闭窗口
        private void CloseBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        #endregion

        #region 窗口内数据更新到相应的数据变量
        private void SquelchLvl_Validated(object sender, EventArgs e) {
            ZalriLinDataLib.squelchLevel = SquelchLvl.SelectedIndex;
        }
        private void VOXLvl_Validated(object sender, EventArgs e) {
            ZalriLinDataLib.voxLevel = VOXLvl.SelectedIndex;
        }
        #endregion

        #region 回车键替代Table键焦点切换功能
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (ActiveControl is ComboBox && keyData == Keys.Return) {//若焦点在下拉菜单上
                // Turning Return into Tab moves focus on, which also raises the Validated handlers
                // that store the choice.
                keyData = Keys.Tab;//回车视为Tab键
            }
            return base.ProcessDialogKey(keyData);//调用基类的ProcessDialogKey方法
        }
        #endregion
    }
}
