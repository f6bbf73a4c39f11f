/*
 * Shows and edits a 99-channel table held in the static arrays of ZalriLinDataLib. The constructor
 * builds the grid in a fixed order: first the translated headers and option words, then the
 * drop-down items, then the data. It also subscribes GetAllData to ZalriLinDataLib.DataLoad, so
 * every later load refills the whole grid. User edits reach the shared arrays through
 * ChannelDgv_CellValueChanged, which normalizes frequencies and sub-audio codes with
 * CheckFrequency and CheckSubAudio before storing them, while ProcessCmdKey filters keystrokes
 * during cell editing. The onRefreshChannelData flag is shared by the fill methods and the change
 * handler, so values the code itself writes into cells are not copied back to the arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static JALBETIX.CALMEZA81.ZalriLinControl;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// 信道信息窗体类。
    /// </summary>
    public partial class ChannelForm : Form
    {
        /// <summary>
        /// 窗体构造函数。
        /// </summary>
        public ChannelForm()
        {
            ZalriLinDataLib.oneWayControl = false;
            InitializeComponent();
            InitUItxt();
            // Must follow InitUItxt, which loads the option words and the sub-audio list that
            // become the items here; before it runs, strOFF and the other option strings are still
            // empty.
            InitDropDownItem();
            // Runs after the items exist, because GetAllData fills the option cells by item
            // position, as in ScanAddDgvC.Items[scanAdd[i]].
            GetAllData();
            // After construction, each DataLoad notification refills all rows again, including the
            // range repairs GetAllData makes to the shared arrays.
            ZalriLinDataLib.DataLoad += new ZalriLinDataLib.AllUpdateNotification(GetAllData);
        }

        /// <summary>
        /// Loads every visible text from ZalriLinUITextLib.uiTextArry, which is indexed first by
        /// group and then by item; group 2 supplies the column headers and group 3 the option words
        /// used as drop-down items.
        /// </summary>
        private void InitUItxt()
        {
            //界面初始化
            this.Text = ZalriLinUITextLib.uiTextArry[2][0];

            ChannelNoDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][1];
            RXFrequencyDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][2];
            TXFrequencyDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][3];
            DecodeDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][4];
            EncodeDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][5];
            ScanAddDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][6];
            BCLockDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][7];
            BandwidthDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][16];
            BeatShiftDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][9];
            strON = ZalriLinUITextLib.uiTextArry[3][19];
            strOFF = ZalriLinUITextLib.uiTextArry[3][20];
            strNone = ZalriLinUITextLib.uiTextArry[3][21];
            strWide = ZalriLinUITextLib.uiTextArry[3][27];
            strNarrow = ZalriLinUITextLib.uiTextArry[3][28];
            strCarrier = ZalriLinUITextLib.uiTextArry[3][29];
            strQTDQT = ZalriLinUITextLib.uiTextArry[3][30];

            // Sub-audio choices for both QT/DQT columns: "None" first, then tone values from 67.0
            // to 250.3, then D...N codes. The declared size makes the compiler require exactly 123
            // entries.
            subAudioParameters = new string[123] { "None", @"67.0", "69.3", "71.9", "74.4", "77.0", "79.7",
                    "82.5", "85.4", "88.5", "91.5", "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0",
                    "127.3", "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "162.2", "167.9", "173.8", "179.9", "186.2",
                    "192.8", "203.5", "210.7", "218.1", "225.7", "233.6", "241.8", "250.3", "D023N", "D025N", "D026N", "D031N", "D032N",
                    "D043N", "D047N", "D051N", "D054N", "D065N", "D071N", "D072N", "D073N", "D074N", "D114N", "D115N", "D116N", "D125N",
                    "D131N", "D132N", "D134N", "D143N", "D152N", "D155N", "D156N", "D162N", "D165N", "D172N", "D174N", "D205N", "D223N",
                    "D226N", "D243N", "D244N", "D245N", "D251N", "D261N", "D263N", "D265N", "D271N", "D306N", "D311N", "D315N", "D331N",
                    "D343N", "D346N", "D351N", "D364N", "D365N", "D371N", "D411N", "D412N", "D413N", "D423N", "D431N", "D432N", "D445N",
                    "D464N", "D465N", "D466N", "D503N", "D506N", "D516N", "D532N", "D546N", "D565N", "D606N", "D612N", "D624N", "D627N",
                    "D631N", "D632N", "D654N", "D662N", "D664N", "D703N", "D712N", "D723N", "D731N", "D732N", "D734N", "D743N", "D754N"};

            CloseBtn.Text = ZalriLinUITextLib.uiTextArry[11][0];
            // One row per channel; the loops and ZalriLinDataLib arrays all use 99.
            ChannelDgv.RowCount = 99;
            strDataErrorMsg = ZalriLinUITextLib.uiTextArry[12][1];

            //初始化信道编号
            for (int i = 1; i < 100; ++i)
            {
                // Column 0 gets the 1-based channel number in two digits, so row 0 shows "01" and
                // row 98 shows "99"; the column is read-only, so these texts never change.
                ChannelDgv[0, i - 1].Value = i.ToString("#00");
            }
        }

        /// <summary>
        /// Fills the drop-down lists of the six option columns. Both sub-audio columns receive the
        /// same array, so they offer the same codes.
        /// </summary>
        private void InitDropDownItem()
        {
            DecodeDgvC.Items.AddRange(subAudioParameters);
            EncodeDgvC.Items.AddRange(subAudioParameters);
            // The position of each item is the value stored in ZalriLinDataLib, so the order of
            // these lists must stay as it is. An item inserted in the middle would shift every
            // stored code.
            ScanAddDgvC.Items.AddRange(new object[] { strOFF, strON });   //0表示关闭，1表示添加
            BCLockDgvC.Items.AddRange(new object[] { strNone, strCarrier, strQTDQT });    //0表示不锁定，1 表示载波锁定，2表示QT/DQT锁定
            BandwidthDgvC.Items.AddRange(new object[] { strWide, strNarrow });   //0，宽带，1窄带
            BeatShiftDgvC.Items.AddRange(new object[] { strOFF, strON });   //0关闭，1开启
        }

        /// <summary>
        /// Fills all 99 rows from ZalriLinDataLib and repairs out-of-range values in the shared
        /// data as it goes.
        /// </summary>
        private void GetAllData()
        {
            int i = 0;
            int j = 0;
            // flg records whether any stored value had to be repaired, so the warning appears once
            // after the loop rather than once per row.
            bool flg = false;
            // Set while cells are written here, so ChannelDgv_CellValueChanged does not copy these
            // values back into ZalriLinDataLib.
            onRefreshChannelData = true;
            // Any exception, such as one from a negative stored option index, jumps to the catch
            // and leaves the remaining rows unfilled.
            try
            {
                for (i = 0; i < 99; ++i)
                {
                    //接收频率
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["RXFrequencyDgvC"]);
                    // IndexOf returns -1 when no column has this name, and column 0 holds the
                    // channel number, so this test means the column exists and is not the number
                    // column.
                    if (j > 0)
                    {
                        // Only non-zero values outside the limits are reset. Zero already means an
                        // empty channel, and a negative value is left as stored but treated as
                        // empty below.
                        if (ZalriLinDataLib.frequency[0, i] > ZalriLinDataLib.maxFrequency || ZalriLinDataLib.frequency[0, i] < ZalriLinDataLib.minFrequency)
                        {
                            if (ZalriLinDataLib.frequency[0, i] > 0)
                            {
                                ZalriLinDataLib.frequency[0, i] = 0;
                                flg = true;
                            }
                        }

                        // A receive frequency unlocks every column to its right. Without one, the
                        // row is cleared, locked and grayed, and continue skips all later columns,
                        // so their stored values are neither shown nor checked.
                        if (ZalriLinDataLib.frequency[0, i] > 0)
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = ZalriLinDataLib.frequency[0, i].ToString("0.00000");
                            for (int k = j + 1; k < ChannelDgv.ColumnCount; ++k)
                            {
                                ChannelDgv.Rows[i].Cells[k].ReadOnly = false;
                                ChannelDgv.Rows[i].Cells[k].Style.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = "";
                            for (int k = j + 1; k < ChannelDgv.ColumnCount; ++k)
                            {
                                ChannelDgv.Rows[i].Cells[k].Value = "";
                                ChannelDgv.Rows[i].Cells[k].ReadOnly = true;
                                // BackColor is the form's own color; it marks a cell as locked,
                                // while white marks an editable one.
                                ChannelDgv.Rows[i].Cells[k].Style.BackColor = BackColor;
                            }
                            continue;
                        }
                    }
                    //发射频率
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["TXFrequencyDgvC"]);
                    if (j > 0)
                    {
                        if (ZalriLinDataLib.frequency[1, i] > ZalriLinDataLib.maxFrequency || ZalriLinDataLib.frequency[1, i] < ZalriLinDataLib.minFrequency)
                        {
                            if (ZalriLinDataLib.frequency[1, i] > 0)
                            {
                                ZalriLinDataLib.frequency[1, i] = 0;
                                flg = true;
                            }
                        }

                        if (ZalriLinDataLib.frequency[1, i] > 0)
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = ZalriLinDataLib.frequency[1, i].ToString("0.00000");
                        }
                        else
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = "";
                        }
                    }
                    //接收亚音频
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["DecodeDgvC"]);
                    // The receive code is shown as stored, without being checked against the
                    // drop-down list.
                    if (j > 0)
                        ChannelDgv.Rows[i].Cells[j].Value = ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, i];
                    //发射亚音频
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["EncodeDgvC"]);
                    if (j > 0)
                    {
                        // Encoding can only be edited when a transmit frequency is set. Otherwise
                        // this cell is blanked and locked, even when the rest of the row is
                        // active.
                        if (ZalriLinDataLib.frequency[1, i] > 0)
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, i];
                            ChannelDgv.Rows[i].Cells[j].ReadOnly = false;
                            ChannelDgv.Rows[i].Cells[j].Style.BackColor = Color.White;
                        }
                        else
                        {
                            ChannelDgv.Rows[i].Cells[j].Value = "";
                            ChannelDgv.Rows[i].Cells[j].ReadOnly = true;
                            ChannelDgv.Rows[i].Cells[j].Style.BackColor = BackColor;
                        }
                    }
                    //添加扫描，缺省 关闭、0
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["ScanAddDgvC"]);
                    if (j > 0)
                    {
                        // Scan values above 1 are clamped to 1, the second item, whereas the three
                        // settings below fall back to 0. For example, a stored 5 becomes 1 here
                        // but 0 in the other columns.
                        if (ZalriLinDataLib.scanAdd[i] > 1)
                        {
                            ZalriLinDataLib.scanAdd[i] = 1;
                            flg = true;
                        }
                        // The stored number is the item index, so 0 shows strOFF and 1 shows
                        // strON.
                        ChannelDgv.Rows[i].Cells[j].Value = ScanAddDgvC.Items[ZalriLinDataLib.scanAdd[i]];
                    }
                    //繁忙信道锁定，缺省 不锁定、0
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BCLockDgvC"]);
                    if (j > 0)
                    {
                        // BCLockDgvC has three items, so 0 to 2 are valid, and 3 or more falls
                        // back to 0, the first item.
                        if (ZalriLinDataLib.BCL[i] > 2)
                        {
                            ZalriLinDataLib.BCL[i] = 0;
                            flg = true;
                        }
                        ChannelDgv.Rows[i].Cells[j].Value = BCLockDgvC.Items[ZalriLinDataLib.BCL[i]];
                    }
                    //窄宽设置，缺省 宽带、0
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BandwidthDgvC"]);
                    if (j > 0)
                    {
                        if (ZalriLinDataLib.bandWidth[i] > 1)
                        {
                            ZalriLinDataLib.bandWidth[i] = 0;
                            flg = true;
                        }
                        ChannelDgv.Rows[i].Cells[j].Value = BandwidthDgvC.Items[ZalriLinDataLib.bandWidth[i]];
                    }
                    //拍频偏移，缺省 关闭、0
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BeatShiftDgvC"]);
                    if (j > 0)
                    {
                        if (ZalriLinDataLib.beatShift[i] > 1)
                        {
                            ZalriLinDataLib.beatShift[i] = 0;
                            flg = true;
                        }
                        ChannelDgv.Rows[i].Cells[j].Value = BeatShiftDgvC.Items[ZalriLinDataLib.beatShift[i]];
                    }
                }
                if (flg)
                    MessageBox.Show(this, strDataErrorMsg);
            }
            catch
            {
                // The same message text serves both the repair notice and an unexpected failure.
                MessageBox.Show(this, strDataErrorMsg);
            }
            // Reached after the catch as well, so the flag never stays set after a failed fill.
            onRefreshChannelData = false;
        }

        private void ChannelFormLeave()
        {
            // Moving focus from the grid to the close button makes the grid lose focus and end any
            // cell edit still in progress.
            this.ActiveControl = CloseBtn;
        }

        private void ChannelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChannelFormLeave();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChannelDgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a locked cell selects its whole row instead, since the cell itself cannot
            // be edited.
            if (ChannelDgv.CurrentCell.ReadOnly)
            {
                ChannelDgv.CurrentCell.OwningRow.Selected = true;
            }
        }

        private void ChannelDgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, strDataErrorMsg);
        }

        /// <summary>
        /// 键盘事件处理函数，屏蔽非数字输入。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // KeyCode strips the modifier bits from keyData, so Shift+1 is still tested as the 1
            // key in the filters below.
            KeyEventArgs eKey = new KeyEventArgs(keyData);

            //如果按下ALT键其他组合键，直接退出
            if ((Control.ModifierKeys == Keys.Alt))
                return base.ProcessCmdKey(ref msg, keyData);

            // Filtering applies only while a cell is in edit mode; otherwise keys get the grid's
            // default handling.
            if (ChannelDgv.IsCurrentCellInEditMode)
            {
                string sName = ChannelDgv.Columns[ChannelDgv.CurrentCell.ColumnIndex].Name;
                if (eKey.KeyCode == Keys.Return)//回车按键
                {
                    int iRow = ChannelDgv.CurrentCell.RowIndex;
                    int iCol = ChannelDgv.CurrentCell.ColumnIndex;
                    // Copies the typed text into Value before moving. This raises CellValueChanged
                    // while the cell is still in edit mode, so the edit is normalized and stored.
                    ChannelDgv.CurrentCell.Value = ChannelDgv.CurrentCell.EditedFormattedValue;
                    // Walks right to the next writable cell. From the last column it moves to
                    // column 1 (receive frequency) of the next row, and from the last row back to
                    // row 0. For example, with the encode cell locked, Enter in the decode cell
                    // lands on the scan cell.
                    do
                    {
                        if (iCol < ChannelDgv.ColumnCount - 1 && ChannelDgv.Rows[iRow].Cells[iCol + 1].ReadOnly == false)
                        {
                            ChannelDgv.CurrentCell = ChannelDgv.Rows[iRow].Cells[iCol + 1];
                            break;
                        }
                        if (iCol == ChannelDgv.ColumnCount - 1)
                        {
                            if (iRow < ChannelDgv.RowCount - 1)
                            {
                                ChannelDgv.CurrentCell = ChannelDgv.Rows[iRow + 1].Cells[1];
                                break;
                            }
                            ChannelDgv.CurrentCell = ChannelDgv.Rows[0].Cells[1];
                            break;
                        }
                        iCol++;
                    }
                    while (true);
                    // Returning true marks Enter as handled, so the grid does not also perform its
                    // own Enter move.
                    return true;
                }

                //光标移动，Deletet、退格键
                if (((eKey.KeyCode >= Keys.End) && (eKey.KeyCode <= Keys.Down) || (eKey.KeyCode == Keys.Delete) || (eKey.KeyCode == Keys.Return) || (eKey.KeyCode == Keys.Back)))
                    return base.ProcessCmdKey(ref msg, keyData);

                // Navigation and editing keys were let through just above. Frequency cells
                // otherwise accept only digits and a single decimal point; any other key returns
                // true and is dropped.
                if (sName == "RXFrequencyDgvC" || sName == "TXFrequencyDgvC")
                {
                    if (((eKey.KeyCode >= Keys.NumPad0) && (eKey.KeyCode <= Keys.NumPad9))
                      || ((eKey.KeyCode >= Keys.D0) && (eKey.KeyCode <= Keys.D9)))
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    else if (eKey.KeyCode == Keys.Decimal || eKey.KeyCode == Keys.OemPeriod)
                    {
                        // A point is accepted only while the text has none, so "." after "438"
                        // passes but a second one after "438.1" is dropped.
                        if (((string)ChannelDgv.CurrentCell.EditedFormattedValue).IndexOf('.') < 0)
                            return base.ProcessCmdKey(ref msg, keyData);
                    }
                    return true;
                }
                else if (sName == "DecodeDgvC" || sName == "EncodeDgvC")
                {
                    // The cast relies on both sub-audio columns holding
                    // DataGridViewComboEditBoxCell cells, as the designer creates them.
                    DataGridViewComboEditBoxCell comboCell = (DataGridViewComboEditBoxCell)ChannelDgv.CurrentCell;
                    string s = ((string)comboCell.EditedFormattedValue);
                    string stxt = comboCell.SelectedText;

                    // When the whole text is selected, a key replaces it, so this case is treated
                    // like an empty cell: the first character may be a digit or D.
                    if (s == stxt || s.Length == 0)
                    {
                        if (((eKey.KeyCode >= Keys.NumPad0) && (eKey.KeyCode <= Keys.NumPad9))
                          || ((eKey.KeyCode >= Keys.D0) && (eKey.KeyCode <= Keys.D9))
                          || (eKey.KeyCode == Keys.D))
                        {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                    }
                    else if (s.Length < 5)
                    {

                        // Texts of 1 to 4 characters may still grow; from 5 characters on, only
                        // navigation and editing keys pass. A text starting with D takes digits 0
                        // to 7 and a single N, so "D02" plus 3 gives "D023", then N gives "D023N",
                        // which fills all five places.
                        if (s[0] == 'D' || s[0] == 'd')
                        {
                            if (((eKey.KeyCode >= Keys.NumPad0) && (eKey.KeyCode <= Keys.NumPad7))
                            || ((eKey.KeyCode >= Keys.D0) && (eKey.KeyCode <= Keys.D7)))
                            {
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                            else if (eKey.KeyCode == Keys.N)
                            {
                                if (s.IndexOf('N') < 0 && s.IndexOf('n') < 0)
                                    return base.ProcessCmdKey(ref msg, keyData);
                            }
                        }
                        else
                        {
                            // Any other text is a tone value, which takes digits and one decimal
                            // point, as in "67.0".
                            if (((eKey.KeyCode >= Keys.NumPad0) && (eKey.KeyCode <= Keys.NumPad9))
                                || ((eKey.KeyCode >= Keys.D0) && (eKey.KeyCode <= Keys.D9)))
                            {
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                            else if (eKey.KeyCode == Keys.Decimal || eKey.KeyCode == Keys.OemPeriod)
                            {
                                if (s.IndexOf('.') < 0)
                                    return base.ProcessCmdKey(ref msg, keyData);
                            }
                        }
                    }
                    // Any key not let through above is dropped here.
                    return true;
                }
                else if (sName == "ScramblerDgvC")
                {
                    if (((eKey.KeyCode >= Keys.NumPad0) && (eKey.KeyCode <= Keys.NumPad9))
                        || ((eKey.KeyCode >= Keys.D0) && (eKey.KeyCode <= Keys.D9)))
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    return true;
                }
                // The remaining columns are plain drop-downs and get default handling.
                return base.ProcessCmdKey(ref msg, keyData);

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads the cell text as a decimal, clamps it to ZalriLinDataLib's limits and aligns it to
        /// a channel step, returning the text to store, or "" for an empty channel. For example,
        /// "438.1234", if within the limits, is a multiple of neither 0.00625 nor 0.005, so
        /// 438.1234 % 0.005 = 0.0034 is taken off, giving "438.12000". By contrast, "145.00625" is
        /// a multiple of 0.00625 and stays as "145.00625".
        /// </summary>
        private string CheckFrequency(int rowIndex, int columnIndex)
        {
            decimal vFrequency = 0;
            try
            {
                // Empty or non-numeric text makes this throw (a null Value already fails at
                // ToString), and the catch turns it into 0, the empty-channel result.
                vFrequency = Convert.ToDecimal(ChannelDgv.Rows[rowIndex].Cells[columnIndex].Value.ToString());
            }
            catch
            {
                vFrequency = 0;
            }
            if (vFrequency == 0)
                return "";

            // Clamping comes before the step check, so a non-zero entry never comes back empty. A
            // negative entry becomes the minimum, and a value above the maximum becomes the
            // maximum before being aligned.
            if (vFrequency > ZalriLinDataLib.maxFrequency)
                vFrequency = ZalriLinDataLib.maxFrequency;
            else if (vFrequency < ZalriLinDataLib.minFrequency)
                vFrequency = ZalriLinDataLib.minFrequency;
            // Values on either grid, 0.00625 or 0.005, are kept; all others are rounded down to
            // the 0.005 grid.
            if ((vFrequency % 0.00625M != 0)
                    && (vFrequency % 0.00500M != 0))
                vFrequency -= vFrequency % 0.00500M;
            return vFrequency.ToString("0.00000");
        }

        /// <summary>
        /// Normalizes typed sub-audio text into "None", a D...N code or a tone with one decimal.
        /// Empty text, or text longer than 5 characters, becomes "None".
        /// </summary>
        private string CheckSubAudio(string subAudios)
        {
            if (string.IsNullOrEmpty(subAudios) || subAudios.Length > 5)
            {
                subAudios = "None";
                return subAudios;
            }
            double value = 0;
            int iValue = 0;
            // Both ends are compared ignoring case, so "d23n" counts as a code: the trim leaves
            // "23", which becomes "D023N".
            if (subAudios.StartsWith("D", true, null) && subAudios.EndsWith("N", true, null))
            {
                subAudios = subAudios.Trim('D', 'd', 'N', 'n');
                try
                {
                    // Leading zeros are lost in the parse and restored by the "000" format. "DN"
                    // trims to "" and fails to parse, giving "None".
                    iValue = Convert.ToInt32(subAudios);   //转成普通亚音频
                    subAudios = "D" + iValue.ToString("000") + "N";
                    // A code containing an 8 or 9 is replaced by "D777N", so "D128N" becomes
                    // "D777N". Only the digits can match here, since D and N are letters.
                    if ((subAudios.IndexOf('8') >= 0) || (subAudios.IndexOf('9') >= 0))
                        subAudios = "D777N";
                }
                catch
                {
                    subAudios = "None";
                }
            }
            else
            {
                try
                {
                    // Any text that does not start with D and end with N is read as a tone and
                    // clamped to 60..260. So "300" gives "260.0", "5" gives "60.0" and "67" gives
                    // "67.0", while the text "None" fails to parse and stays "None".
                    value = Convert.ToDouble(subAudios);
                    if (value > 260)
                        value = 260;
                    else if (value < 60)
                        value = 60;
                    subAudios = value.ToString("0.0");
                }
                catch
                {
                    subAudios = "None";
                }
            }
            return subAudios;
        }

        /// <summary>
        /// Repaints one row from ZalriLinDataLib, like a single pass of GetAllData but without
        /// range repairs, and shows empty sub-audio entries as "None". The change handler calls it
        /// when a receive frequency is set or cleared.
        /// </summary>
        private void RefreshChannelData(int rowNo)
        {
            onRefreshChannelData = true;
            try
            {
                //接收频率
                int j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["RXFrequencyDgvC"]);
                if (j > 0)
                {
                    if (ZalriLinDataLib.frequency[0, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].Value = ZalriLinDataLib.frequency[0, rowNo].ToString("0.00000");
                        for (int k = j + 1; k < ChannelDgv.ColumnCount; ++k)
                        {
                            ChannelDgv.Rows[rowNo].Cells[k].ReadOnly = false;
                            ChannelDgv.Rows[rowNo].Cells[k].Style.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].Value = "";
                        for (int k = j + 1; k < ChannelDgv.ColumnCount; ++k)
                        {
                            ChannelDgv.Rows[rowNo].Cells[k].ReadOnly = true;
                            ChannelDgv.Rows[rowNo].Cells[k].Style.BackColor = BackColor;
                            ChannelDgv.Rows[rowNo].Cells[k].Value = "";
                        }
                        // This return skips the reset after the catch, so the flag has to be
                        // cleared here by hand.
                        onRefreshChannelData = false;
                        return;
                    }
                }
                //发射频率
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["TXFrequencyDgvC"]);
                if (j > 0)
                {
                    if (ZalriLinDataLib.frequency[1, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].Value = ZalriLinDataLib.frequency[1, rowNo].ToString("0.00000");
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].Value = "";
                    }
                }
                //接收亚音频
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["DecodeDgvC"]);
                if (j > 0)
                {
                    if (string.IsNullOrEmpty(ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, rowNo]))
                        ChannelDgv.Rows[rowNo].Cells[j].Value = "None";
                    else
                        ChannelDgv.Rows[rowNo].Cells[j].Value = ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, rowNo];
                }
                //发射亚音频
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["EncodeDgvC"]);
                if (j > 0)
                {
                    if (ZalriLinDataLib.frequency[1, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].ReadOnly = false;
                        ChannelDgv.Rows[rowNo].Cells[j].Style.BackColor = Color.White;
                        if (string.IsNullOrEmpty(ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, rowNo]))
                            ChannelDgv.Rows[rowNo].Cells[j].Value = "None";
                        else
                            ChannelDgv.Rows[rowNo].Cells[j].Value = ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, rowNo];
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[j].ReadOnly = true;
                        ChannelDgv.Rows[rowNo].Cells[j].Style.BackColor = BackColor;
                        ChannelDgv.Rows[rowNo].Cells[j].Value = "";
                    }
                }
                //添加扫描，缺省 关闭、0
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["ScanAddDgvC"]);
                if (j > 0)
                {
                    // Stored indexes are used as they are; a value outside the item list throws
                    // and is caught below.
                    ChannelDgv.Rows[rowNo].Cells[j].Value = ScanAddDgvC.Items[ZalriLinDataLib.scanAdd[rowNo]];
                }
                //繁忙信道锁定，缺省 不锁定、0
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BCLockDgvC"]);
                if (j > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[j].Value = BCLockDgvC.Items[ZalriLinDataLib.BCL[rowNo]];
                }

                //窄宽设置，缺省 宽带、0
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BandwidthDgvC"]);
                if (j > 0)
                    ChannelDgv.Rows[rowNo].Cells[j].Value = BandwidthDgvC.Items[ZalriLinDataLib.bandWidth[rowNo]];

                //拍频偏移，缺省 关闭、0
                j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["BeatShiftDgvC"]);
                if (j > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[j].Value = BeatShiftDgvC.Items[ZalriLinDataLib.beatShift[rowNo]];
                }
            }
            catch
            {
                MessageBox.Show(this, strDataErrorMsg);
            }
            onRefreshChannelData = false;
        }

        private void ChannelDgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The edit-mode test ignores changes that do not come from the editor. The flag
            // ignores writes made by the fill methods and by this handler itself, which would
            // otherwise re-enter it.
            if (ChannelDgv.IsCurrentCellInEditMode && !onRefreshChannelData)
            {
                onRefreshChannelData = true;
                // Every accepted user edit clears ZalriLinDataLib.saveflg.
                ZalriLinDataLib.saveflg = false;
                int i = e.RowIndex;
                int j = e.ColumnIndex;
                if (ChannelDgv.Columns[j].Name == "RXFrequencyDgvC")
                {
                    // The old value is kept to detect whether the channel switches between empty
                    // and set.
                    decimal freq = ZalriLinDataLib.frequency[0, i];
                    // Writing the normalized text back raises this event again, and the flag set
                    // above makes that call do nothing.
                    ChannelDgv[j, i].Value = CheckFrequency(i, j);

                    if (string.IsNullOrEmpty((string)ChannelDgv.Rows[i].Cells[j].Value))
                        ZalriLinDataLib.frequency[0, i] = 0;
                    else
                        ZalriLinDataLib.frequency[0, i] = decimal.Parse(ChannelDgv.Rows[i].Cells[j].Value.ToString());

                    // Only a change between zero and non-zero repaints the row, locking or
                    // unlocking its other cells. Typing a valid frequency into an empty channel
                    // unlocks the row, while changing one valid frequency to another repaints
                    // nothing.
                    if ((freq > 0 && ZalriLinDataLib.frequency[0, i] == 0)
                        || (freq == 0 && ZalriLinDataLib.frequency[0, i] > 0))
                        RefreshChannelData(i);
                }
                else if (ChannelDgv.Columns[j].Name == "TXFrequencyDgvC")
                {
                    // A transmit change touches only the encode cell of the same row: the cell is
                    // enabled when a frequency is set, and blanked and locked when it is cleared.
                    ChannelDgv[j, i].Value = CheckFrequency(i, j);
                    if (string.IsNullOrEmpty((string)ChannelDgv.Rows[i].Cells[j].Value))
                        ZalriLinDataLib.frequency[1, i] = 0;
                    else
                        ZalriLinDataLib.frequency[1, i] = decimal.Parse(ChannelDgv.Rows[i].Cells[j].Value.ToString());
                    //发射亚音频
                    j = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns["EncodeDgvC"]);
                    if (j > 0)
                    {
                        if (ZalriLinDataLib.frequency[1, i] > 0)
                        {
                            ChannelDgv.Rows[i].Cells[j].ReadOnly = false;
                            ChannelDgv.Rows[i].Cells[j].Style.BackColor = Color.White;
                            if (string.IsNullOrEmpty(ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, i]))
                                ChannelDgv.Rows[i].Cells[j].Value = "None";
                            else
                                ChannelDgv.Rows[i].Cells[j].Value = ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, i];
                        }
                        else
                        {
                            ChannelDgv.Rows[i].Cells[j].ReadOnly = true;
                            ChannelDgv.Rows[i].Cells[j].Style.BackColor = BackColor;
                            ChannelDgv.Rows[i].Cells[j].Value = "";
                        }
                    }
                }
                else if (ChannelDgv.Columns[j].Name == "DecodeDgvC")
                {
                    // The cell is replaced with CheckSubAudio's normalized text, so "d23n" becomes
                    // "D023N", and that text is what gets stored.
                    ChannelDgv[j, i].Value = CheckSubAudio((string)ChannelDgv[j, i].Value);
                    if (string.IsNullOrEmpty((string)ChannelDgv.Rows[i].Cells[j].Value))
                        ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, i] = "None";
                    else
                        ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, i] = ChannelDgv[j, i].Value.ToString();
                }
                else if (ChannelDgv.Columns[j].Name == "EncodeDgvC")
                {
                    ChannelDgv[j, i].Value = CheckSubAudio((string)ChannelDgv[j, i].Value);
                    if (string.IsNullOrEmpty((string)ChannelDgv.Rows[i].Cells[j].Value))
                        ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, i] = "None";
                    else
                        ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, i] = ChannelDgv[j, i].Value.ToString();
                }
                else if (ChannelDgv.Columns[j].Name == "ScanAddDgvC")
                {
                    // The chosen text maps back to its item index. Text not found in the list
                    // stores 1 here, whereas the other three option columns store 0.
                    int index = ScanAddDgvC.Items.IndexOf((string)ChannelDgv.Rows[i].Cells[j].Value);
                    if (index >= 0)
                        ZalriLinDataLib.scanAdd[i] = index;
                    else
                        ZalriLinDataLib.scanAdd[i] = 1;
                }
                else if (ChannelDgv.Columns[j].Name == "BCLockDgvC")
                {
                    int index = BCLockDgvC.Items.IndexOf((string)ChannelDgv.Rows[i].Cells[j].Value);
                    if (index >= 0)
                        ZalriLinDataLib.BCL[i] = index;
                    else
                        ZalriLinDataLib.BCL[i] = 0;
                }
                else if (ChannelDgv.Columns[j].Name == "BandwidthDgvC")
                {
                    int index = BandwidthDgvC.Items.IndexOf((string)ChannelDgv.Rows[i].Cells[j].Value);
                    if (index >= 0)
                        ZalriLinDataLib.bandWidth[i] = index;
                    else
                        ZalriLinDataLib.bandWidth[i] = 0;
                }
                else if (ChannelDgv.Columns[j].Name == "BeatShiftDgvC")
                {
                    int index = BeatShiftDgvC.Items.IndexOf((string)ChannelDgv.Rows[i].Cells[j].Value);
                    if (index >= 0)
                        ZalriLinDataLib.beatShift[i] = index;
                    else
                        ZalriLinDataLib.beatShift[i] = 0;
                }
                // Cleared only at the end of this block, so the writes made above never re-enter
                // the handler.
                onRefreshChannelData = false;
            }
        }
    }
}
