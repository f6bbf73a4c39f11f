/*
 * Runs the main MDI window of a data editor. The working data lives in static fields of
 * ZalriLinDataLib: 100 records of 22 bytes in RWCache, plus model, band, saveflg and portName.
 * Open and save move the records to and from .JALBETIX files that end in a 17-byte model and band
 * trailer. Menu and toolbar handlers host the channel and option child forms and open ProgramForm
 * as a modal dialog for reading or writing. Most actions that change the data first close every
 * MDI child and then call ChannelMenuItem_Click, so a fresh channel form shows the current data.
 * The constructor has to run InitializeComponent, InitMainForm, InitUItxt and NewFile in that
 * order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// Provides the program's main form.
    /// </summary>
    public partial class MainForm : Form
    {
        #region 变量定义

        /// <summary>
        /// Full path of the current data file. NewFile points it at the first unused numbered name
        /// under "Data Files" in the startup folder, OpenFile and SaveasFile replace it, and
        /// RenovateHeaders builds the window title from it.
        /// </summary>
        private string filePath = "";                     // “数据编辑”文件的完全路径名
        /// <summary>
        /// Shared converter whose ReadCoding runs after records are loaded from a file and whose
        /// WriteCoding runs before they are written out.
        /// </summary>
        private ZalriLinDataProcess dataProcess = new ZalriLinDataProcess();
                                                          // 数据格式转化类

        // 消息声明
        private string strDataErrorMsg;
        /// <summary>
        /// Message text for the Yes/No/Cancel prompt in ReminderSave, reloaded with the other texts
        /// whenever the language changes.
        /// </summary>
        private string strDataSaveMsg;
        /// <summary>
        /// Base window title, taken from the same text column as the form caption; RenovateHeaders
        /// appends it after the file name.
        /// </summary>
        private string strJALBETIX;

        // FORM声明
        private ChannelForm cf;
        /// <summary>
        /// cf and ftnf hold one instance of each child form, reused while open and recreated once
        /// closed and disposed.
        /// </summary>
        private OptFeaturesForm ftnf;

        #endregion

        #region 构造函数

        ///<summary>
        ///主界面初始化
        ///</summary>
        ///<returns></returns>
        public MainForm()
        {
            //
            // 构造
            // 
            InitializeComponent();  // 初始化每个界面控件
            // InitMainForm runs before InitUItxt; it checks the language items, fills the port
            // menu and starts the clock from saved settings.
            InitMainForm();         // 主界面状态初始化
            InitUItxt();            // USER INTERFACE
            // Runs last, because it builds a file name from the model and band, resets the data
            // and opens the channel form as an MDI child.
            NewFile();
        }

        /// <summary>
        ///  USER INTERFACE 初始化。
        /// </summary>
        /// <returns></returns>
        private void InitUItxt()
        {
            //初值为简体中文设置
            //主窗体
            this.Text = ZalriLinUITextLib.uiTextArry[0][0];
            //文件菜单
            FileMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][1];  //文件(&F)
            // Row 0 of uiTextArry holds the main window texts, read by fixed column. Columns 14 to
            // 16, 20 and 29 are not used in this method.
            NewMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][2];  //新建(&N)
            OpenMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][3];  //打开(&O)
            SaveMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][4];  //保存(&S)
            SaveAsMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][5];  //另存为(&A)
            PrintMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][6];  //打印(&P)
            PreviewMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][7];  //打印预览(&V)
            ExitMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][8];  //退出(&X)

            ModelMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][9];  //机型(&O)
            SelectModelMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][10];  //选择机型(&S)
            //编辑菜单
            EditMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][11];  //编辑(&E)
            ChannelMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][12];  //信道信息(&C)
            FunctionMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][13];  //可选功能(&O)
            //编程菜单
            ProgramMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][17];  //编程(&P)
            ReadMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][18];  //读取数据(&R)
            WriteMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][19];  //写入数据(&W)

            //设置菜单
            OptionMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][21];  //设置(&O)
            LanguageMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][22];  //选择语言(&L)
            ChineseMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][23];  //中文
            EnglishMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][24];  //英文
            PortMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][25];  //选择端口(&P)
            //视图菜单
            ViewMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][26];  //视图(&V)
            ToolMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][27];  //工具栏(&T)
            StatusMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][28];  //状态栏(&S)
            //窗口菜单
            WindowsMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][30];  //窗口(&W)
            CascadeMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][31];  //层叠(&C)
            TileHorizontalMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][32];  //水平平铺(&H)
            TileVerticalMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][33];  //垂直平铺(&V)
            ArrangeIconsMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][34];  //排列图标(&A)
            CloseAllMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][35];  //关闭所有窗口(&X)
            //帮助菜单
            HelpMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][36];  //帮助(&H)
            HelpsMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][37];  //帮助主题(&H)
            AboutMenuItem.Text = ZalriLinUITextLib.uiTextArry[0][38];  //关于BFDX.CALMEZA81(&A)

            //ToolStrip
            NewBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][2];  //新建(&N)
            // Toolbar tooltips reuse the menu item columns, so both change together when the
            // language is switched.
            OpenBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][3];  //打开(&O)
            SaveBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][4];  //保存(&S)
            PrintBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][6];  //打印(&P)
            ReadBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][18];  //读取数据(&R)
            WriteBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][19];  //写入数据(&W)
            HelpsBtn.ToolTipText = ZalriLinUITextLib.uiTextArry[0][36];  //帮助(&H)

            //
            strDataErrorMsg = ZalriLinUITextLib.uiTextArry[12][1];  //“指定文件未找到！未保存的信息恢复为新建文件。”
            // Row 12 holds the message box texts used by OpenFile, NewFile and ReminderSave.
            strDataSaveMsg = ZalriLinUITextLib.uiTextArry[12][2];  //“是否保存文件？”
            // Repeats column 0 because this.Text is later replaced by "name - title" and the bare
            // title must be kept to rebuild it.
            strJALBETIX = ZalriLinUITextLib.uiTextArry[0][0];
        }

        /// <summary>
        /// 主界面程序初始化。
        /// </summary>
        /// <returns></returns>
        private void InitMainForm()
        {
            // 初始化中英文。
            ChineseMenuItem.Checked = Properties.Settings.Default.Lang == "zh-CN";
            // English is checked whenever the saved language is anything other than "zh-CN", so
            // exactly one of the two items starts checked.
            EnglishMenuItem.Checked = !ChineseMenuItem.Checked;
            // 扫描并确定有效串口文件名。
            GetSerialPort();

            //初始化工具栏和状态栏的选项
            ToolMenuItem.Checked = Properties.Settings.Default.Tool;
            // Toolbar and status bar visibility follow the saved settings; ToolMenuItem_Click and
            // StatusMenuItem_Click keep them in step afterwards.
            MainToolStrp.Visible = ToolMenuItem.Checked;
            StatusMenuItem.Checked = Properties.Settings.Default.Status;
            MainStatusStrp.Visible = StatusMenuItem.Checked;

            //初始化状态栏上显示的系统时钟计时器
            ClockStatusLabel.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The label gets the time once here so it does not show its placeholder text until the
            // first tick a second later.
            MainTimer.Interval = 1000;
            MainTimer.Start();

            // Shows the model and band at start-up; NewFile sets these labels again after it
            // resets the data.
            ModelsStatusLabel.Text = ZalriLinDataLib.model;
            BandsStatusLabel.Text = ZalriLinDataLib.band;
        }

        /// <summary>
        /// 验证数据合法性。
        /// </summary>
        /// <returns>校验值。</returns>
        byte CheckData(byte[] data)
        {
            // Sums the 16 bytes at indexes 5 to 20 and keeps the low 8 bits, so bytes 0 to 4 are
            // not covered. The array needs at least 21 elements. OpenFile compares the result with
            // byte 21 of each record.
            int sum = 0;

            for (int i = 5; i < 21; i++)
            {
                sum += data[i];
            }

            // The sum is at most 16 × 255 = 4080, and % 256 keeps it in 0..255, so Convert.ToByte
            // cannot overflow. For example, sixteen bytes of 0x10 sum to 256 and give 0.
            byte crc = Convert.ToByte(sum % 256);

            return crc;
        }

        /// <summary>
        /// 刷新标题栏信息
        /// </summary>
        void RenovateHeaders()
        {
            // For example, "...\Data Files\X-Y-3.JALBETIX" gives the title "X-Y-3 - " followed by
            // the base title.
            this.Text = Path.GetFileNameWithoutExtension(filePath) + " - " + strJALBETIX;
        }

        /// <summary>
        /// 保存信息提示框
        /// </summary>
        /// <returns></returns>
        DialogResult ReminderSave()
        {
            // The caption is empty; callers switch on Yes, No or Cancel.
            return MessageBox.Show(this, strDataSaveMsg, "", MessageBoxButtons.YesNoCancel);
        }

        ///<summary>
        ///新建文件初始化
        ///</summary>
        private void NewFile()
        {
            try
            {
                // 确定拟新建文件的计数。
                int i = 0;
                // InitData runs before the name is built; the name then uses whatever model and
                // band are current once it returns.
                ZalriLinDataLib.InitData();
                // Counts up from 1 until the name is free. If "...-1.JALBETIX" and
                // "...-2.JALBETIX" exist, filePath ends on "...-3.JALBETIX". No file is created
                // here.
                do
                {
                    i++;
                    filePath = Application.StartupPath + "\\Data Files\\" + ZalriLinDataLib.model + '-'
                        + ZalriLinDataLib.band + '-' + i + ".JALBETIX";
                } while (File.Exists(filePath));
                
                // 恢复到初始状态。
                try
                {
                    // Every child is closed and the channel form is reopened, so it shows the
                    // reset data instead of stale rows. Passing null is fine because
                    // ChannelMenuItem_Click never reads its arguments.
                    foreach (Form mdiChild in MdiChildren)
                    {
                        mdiChild.Close();
                    }
                    ChannelMenuItem_Click(null, null);
                }
                catch
                {
                    // Only a failure while closing or reopening the children reaches this message;
                    // the title is still refreshed afterwards.
                    MessageBox.Show(this, strDataErrorMsg);  //指定文件未找到！未保存的信息恢复为新建文件。
                }
                RenovateHeaders();  // 刷新标题栏信息
            }
            catch (Exception ex)
            {
                // Catches failures from InitData or the file-name loop; the status labels below
                // are updated even then.
                MessageBox.Show(this, ex.Message);
            }

            // Runs whether or not the try block succeeded, so the labels always match the shared
            // model and band.
            ModelsStatusLabel.Text = ZalriLinDataLib.model;
            BandsStatusLabel.Text = ZalriLinDataLib.band;
        }

        ///<summary>
        ///打开数据编辑文件操作
        ///</summary>
        private void OpenFile()
        {
            //读取的文件有错标识
            bool DataFrameError = false;  
            // Trailer buffer: bytes 0 to 5 carry the model and bytes 6 to 16 the band, matching
            // what SaveFile writes.
            byte[] mb = new byte[17];
            string sModel = "";
            string sBand = "";
            // The model and band in use, put back when the file's trailer does not parse.
            string oldModel = ZalriLinDataLib.model;
            string oldBand = ZalriLinDataLib.band;

            // The dialog starts at the current file path, and the filter only lists .JALBETIX
            // files.
            OpenFileDialog op = new OpenFileDialog();
            op.FileName = filePath;
            op.Filter = "*.JALBETIX|*.JALBETIX";  // 打开指定的文件类型。
            op.ValidateNames = true;      // 输入的文件名被转换。
            op.CheckFileExists = true;    // 存在。
            op.CheckPathExists = true;    // 存在。

            if (op.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The stream is opened before the children are closed, so a file that cannot
                    // be opened changes nothing and only its exception message is shown.
                    FileStream fs = new FileStream(op.FileName, FileMode.Open);
                    foreach (Form mdiChild in MdiChildren)
                    {
                        mdiChild.Close();
                    }
                    // The channel form is reopened before the records are replaced.
                    ChannelMenuItem_Click(null, null);

                    // Reads up to 100 records of 22 bytes straight into RWCache. The first record
                    // whose byte 21 does not match CheckData stops the loop, and records read
                    // before it have already replaced the cache.
                    for (int i = 0; i < 100; i++)
                    {
                        ZalriLinDataLib.RWCache[i] = new byte[22];
                        fs.Read(ZalriLinDataLib.RWCache[i], 0, 22);
                        // Byte 21 is each record's checksum over bytes 5 to 20.
                        if (ZalriLinDataLib.RWCache[i][21] != CheckData(ZalriLinDataLib.RWCache[i]))
                        {
                            DataFrameError = true;
                            break;
                        }
                    }
                    // The trailer follows the records: 100 × 22 = 2200 bytes of records, then 17
                    // bytes, 2217 in all.
                    fs.Read(mb, 0, 17);
                    fs.Close();
                    // Set before the branch, so the data counts as saved whether the file loads or
                    // falls back to a new file.
                    ZalriLinDataLib.saveflg = true;
                    if (DataFrameError)
                    {
                        // A checksum mismatch drops the loaded records and starts a new file.
                        MessageBox.Show(this, strDataErrorMsg); //“指定文件未找到！未保存的信息恢复为新建文件。”
                        NewFile();
                    }
                    else
                    {
                        // ReadCoding runs on the loaded records before the trailer is parsed; a
                        // later parse failure still resets everything through NewFile.
                        dataProcess.ReadCoding();
                        try
                        {
                            // One pass fills both strings: indexes 0 to 5 go to the model and 6 to
                            // 16 to the band. Bytes of 0xFF are the padding SaveFile writes and
                            // are skipped. Each byte becomes one char, so only single-byte
                            // characters round trip.
                            for (int i = 0; i < 11; i++)
                            {
                                if (i < 6)
                                {
                                    if (mb[i] != 255)
                                    {
                                        sModel += (char)mb[i];
                                    }
                                }
                                if (mb[6 + i] != 255)
                                {
                                    sBand += (char)mb[6 + i];
                                }
                            }
                            // Trailing NUL characters are also trimmed from the band.
                            ZalriLinDataLib.band = sBand.TrimEnd(new char[] { '\0' });
                            ZalriLinDataLib.model = sModel;
                            // Characters 0 to 2 and 4 to 6 of the band become the limits. For
                            // example, a band beginning "400-470" gives 400 and 470. A shorter or
                            // non-numeric band throws here after band and model have already been
                            // set; the catch puts the old ones back and starts a new file.
                            ZalriLinDataLib.minFrequency = decimal.Parse(ZalriLinDataLib.band.Substring(0, 3));
                            // Substring(4, 3) needs a band of at least 7 characters.
                            ZalriLinDataLib.maxFrequency = decimal.Parse(ZalriLinDataLib.band.Substring(4, 3));
                            // Runs only after the limits are set from the new band.
                            ZalriLinDataLib.ChannelFormDataLoad();
                        }
                        catch
                        {
                            MessageBox.Show(this, strDataErrorMsg); 
                            //“指定文件未找到！未保存的信息恢复为新建文件。”
                            ZalriLinDataLib.model = oldModel;
                            ZalriLinDataLib.band = oldBand;
                            // Falls back to a fresh file under the restored model and band; the
                            // return skips the filePath update below.
                            NewFile();
                            return;
                        }
                        // This runs only when the trailer parsed, so the file becomes current and
                        // its name is shown.
                        filePath = op.FileName;  // 改变文件名。                    
                        RenovateHeaders();       // 刷新标题栏信息
                        // The status bar takes the model and band read from the trailer.
                        ModelsStatusLabel.Text = ZalriLinDataLib.model;
                        BandsStatusLabel.Text = ZalriLinDataLib.band;
                    }
                }
                catch (Exception ex)
                {
                    // Covers open and read failures. When one occurs, filePath and the title keep
                    // their old values.
                    MessageBox.Show(this, ex.Message);
                }
            }
        }

        ///<summary>
        ///保存数据编辑文件操作
        ///</summary>
        private void SaveFile()
        {
            // The model and band are copied before encoding so the trailer describes the data
            // being saved.
            string sBand = ZalriLinDataLib.band;
            string sModel = ZalriLinDataLib.model;
            byte[] mb = new byte[17];
            // The children are closed and the channel form is reopened before encoding.
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.Close();
            }

            ChannelMenuItem_Click(null, null);  // 执行信道编辑界面的信息更新操作。
            // Must run before the loop that writes RWCache, so the file gets the encoded records.
            dataProcess.WriteCoding();  // 信道编辑信息数据编码。
            // Writes the first 6 model characters and the first 11 band characters, padding with
            // 0xFF and cutting longer text. For example, model "AB" becomes 'A', 'B', FF, FF, FF,
            // FF. The cast keeps only the low 8 bits of each char.
            for (int i = 0; i < 11; i++)
            {
                if (i < 6)
                {
                    if (i < sModel.Length)
                        mb[i] = (byte)sModel[i];
                    else
                        mb[i] = 0xff;
                }
                if (i < sBand.Length)
                    mb[6 + i] = (byte)sBand[i];
                else
                    mb[6 + i] = 0xff;
            }

            // 确认文件路径是否存在。
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(Directory.GetParent(filePath).ToString());
            }
            // FileMode.Create overwrites an existing file of the same name.
            FileStream fs = new FileStream(filePath, FileMode.Create);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // A failed record write ends the save: the records after it and the trailer
                    // are not written, and the data stays marked unsaved.
                    fs.Write(ZalriLinDataLib.RWCache[i], 0, 22);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                    fs.Close();
                    return;
                }
            }
            // The 17-byte trailer follows the 100 records; OpenFile expects this layout.
            fs.Write(mb, 0, 17);
            fs.Close();
            // saveflg is set only after every record and the trailer have been written.
            ZalriLinDataLib.saveflg = true;
        }

        ///<summary>
        ///另存文件操作
        ///</summary>
        private void SaveasFile()
        {
            SaveFileDialog sa = new SaveFileDialog();
            // The suggested name is the model followed by the band from its first '(' onward.
            sa.FileName = ZalriLinDataLib.model + ZalriLinDataLib.band.Substring(ZalriLinDataLib.band.IndexOf('(')); // 机型（频段）
            sa.Filter = "*.JALBETIX|*.JALBETIX"; // 保存指定的文件类型。
            sa.ValidateNames = true;     // 输入的文件名被转换。
            sa.AddExtension = true;      // 输入的文件名被转换。
            // CreatePrompt asks before a file that does not yet exist is created.
            sa.CreatePrompt = true;      // 用以确认保存的提示。
            try
            {
                if (sa.ShowDialog() == DialogResult.OK)
                {
                    // filePath changes only when the dialog returns OK. The title is refreshed
                    // either way.
                    filePath = sa.FileName;  // 改变文件名。
                    SaveFile();
                }
                RenovateHeaders();  // 刷新标题栏信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }
        #endregion

        #region 文件菜单

        /// <summary>
        /// 新建文件操作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewMenuItem_Click(object sender, EventArgs e)
        {
            // saveflg true means nothing is pending, so a new file starts without a prompt.
            if (ZalriLinDataLib.saveflg)
            {
                NewFile();
            }
            else
            {
                switch (ReminderSave())    // 保存信息提示框，以确认操作。
                {
                    // Yes saves to the current filePath first; No drops the edits. Both then start
                    // a new file and clear the pending flag.
                    case DialogResult.Yes:
                        SaveFile();
                        NewFile();
                        ZalriLinDataLib.saveflg = true;
                        break;
                    case DialogResult.No:
                        NewFile();
                        ZalriLinDataLib.saveflg = true;
                        break;
                    case DialogResult.Cancel:
                        break;
                    default:
                        break;
                }
            }
        }

        ///<summary>
        ///打开文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void OpenMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ZalriLinDataLib.saveflg)
            {
                // No edits are pending, so the open dialog appears directly.
                OpenFile();
            }
            else
            {
                switch (ReminderSave()) // 保存信息提示框，以确认操作。
                {
                    case DialogResult.Yes:
                        SaveFile();
                        // The old data is saved before the new file replaces it. OpenFile marks
                        // the data saved only once a file has been read, so a cancelled dialog
                        // keeps the edits marked unsaved.
                        OpenFile();
                        break;
                    case DialogResult.No:
                        OpenFile();
                        break;
                    case DialogResult.Cancel:
                        break;
                    default:
                        break;
                }
            }
        }

        ///<summary>
        ///保存文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void SaveMenuItem_Click(object sender, System.EventArgs e)
        {
            // Saves to the current filePath without asking, even when it is still the numbered
            // name chosen by NewFile.
            SaveFile();
        }

        ///<summary>
        ///另存为文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void SaveAsMenuItem_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick a new name, then saves through SaveFile.
            SaveasFile();
        }

        ///<summary>
        ///打印文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void PrintMenuItem_Click(object sender, System.EventArgs e)
        {
            // 信道数据表格打印。
            ZalriLinDgvPrint.Print_DataGridView(cf.ChannelDgv);
        }

        ///<summary>
        ///打印预览文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void PreviewMenuItem_Click(object sender, System.EventArgs e)
        {
            // 信道数据表格打印预览。
            ZalriLinDgvPrint.Print_Preview(cf.ChannelDgv);
        }
        #endregion

        #region 退出菜单

        ///<summary>
        ///退出文件操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ExitMenuItem_Click(object sender, System.EventArgs e)
        {
            // Exits straight away; saveflg is not checked here.
            Application.Exit();
        }

        #endregion

        #region 机型菜单

        ///<summary>
        ///选择机型操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void SelectModelMenuItem_Click(object sender, System.EventArgs e)
        {
            // A fixed, centred modal dialog; only an OK result starts a new file.
            SelectModelForm smrf = new SelectModelForm();
            smrf.ShowInTaskbar = false;
            smrf.MaximizeBox = false;
            smrf.MinimizeBox = false;
            smrf.FormBorderStyle = FormBorderStyle.FixedDialog;
            smrf.StartPosition = FormStartPosition.CenterScreen;
            if (smrf.ShowDialog() == DialogResult.OK)
            {
                NewFile();
            }
        }

        #endregion

        #region 编辑菜单

        ///<summary>
        ///信道编辑操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ChannelMenuItem_Click(object sender, System.EventArgs e)
        {
            // Also wired to the form's Load event and called with null arguments from many places.
            // It reuses cf while it is alive and creates a new one after it has been closed.
            if (cf == null || cf.IsDisposed)
            {
                cf = new ChannelForm();
            }
            cf.MdiParent = this;
            cf.WindowState = FormWindowState.Normal;
            cf.Show();
            cf.Activate();
        }

        ///<summary>
        ///可选功能操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void FunctionMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same reuse rule as the channel form, for the option features window.
            if (ftnf == null || ftnf.IsDisposed)
            {
                ftnf = new OptFeaturesForm();
            }
            ftnf.MdiParent = this;
            ftnf.WindowState = FormWindowState.Normal;
            ftnf.Show();
            ftnf.Activate();
        }

        #endregion

        #region 编程菜单

        ///<summary>
        ///读取数据操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ReadMenuItem_Click(object sender, System.EventArgs e)
        {
            // 恢复某些界面原来到初始状态，以动态显示新读取数据。
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.Close();
            }
            // The channel form is reopened before the read dialog so it can show the newly read
            // data.
            ChannelMenuItem_Click(null, null);

            // 显示编程界面。
            ProgramForm pf = new ProgramForm(true);
            // ProgramForm(true) is the read mode; the dialog is modal and owned by this form.
            pf.ShowInTaskbar = false;
            pf.MaximizeBox = false;
            pf.MinimizeBox = false;
            pf.FormBorderStyle = FormBorderStyle.FixedDialog;
            pf.StartPosition = FormStartPosition.CenterScreen;
            pf.Owner = this;
            pf.ShowDialog();
        }

        ///<summary>
        ///写入数据操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void WriteMenuItem_Click(object sender, System.EventArgs e)
        {
            // 恢复某些界面原来到初始状态，以动态显示新写入数据。
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.Close();
            }
            // Same reset as reading, here before ProgramForm opens in write mode with false.
            ChannelMenuItem_Click(null, null);
            // 显示写入界面。
            ProgramForm pf = new ProgramForm(false);
            pf.ShowInTaskbar = false;
            pf.MaximizeBox = false;
            pf.MinimizeBox = false;
            pf.FormBorderStyle = FormBorderStyle.FixedDialog;
            pf.StartPosition = FormStartPosition.CenterParent;
            // The write dialog takes its title from text row 10, column 1.
            pf.Text = ZalriLinUITextLib.uiTextArry[10][1];
            pf.ShowDialog();
        }

        #endregion

        #region 设置菜单

        ///<summary>
        ///选择中文操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ChineseMenuItem_Click(object sender, System.EventArgs e)
        {
            ChineseMenuItem.Checked = true;
            EnglishMenuItem.Checked = false;
            // Saving and refreshing happen only when the language actually changes; clicking the
            // current language just sets the check marks.
            if (Properties.Settings.Default.Lang != "zh-CN")
            {
                Properties.Settings.Default.Lang = "zh-CN";
                Properties.Settings.Default.Save();
                // 界面上文字刷新。
                LangChanged();
            }
        }

        ///<summary>
        ///选择英文操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void EnglishMenuItem_Click(object sender, System.EventArgs e)
        {
            EnglishMenuItem.Checked = true;
            ChineseMenuItem.Checked = false;
            if (Properties.Settings.Default.Lang != "en-US")
            {
                Properties.Settings.Default.Lang = "en-US";
                Properties.Settings.Default.Save();
                // 界面上文字刷新。
                LangChanged();
            }
        }

        ///<summary>
        ///界面上文字刷新操作
        ///</summary>
        void LangChanged()
        {
            // Children are closed, the UI culture is set from the saved language and the text
            // table is reloaded. Texts are reapplied only when InitUITextLab returns true; the
            // channel form is then reopened and the title rebuilt.
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.Close();
            }
            // 操作系统的文化环境
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Lang);
            // 资料上资源的载入内容
            if (ZalriLinUITextLib.InitUITextLab() == true)
            {
                InitUItxt();
            }
            ChannelMenuItem_Click(null, null); // 编辑信道信息
            RenovateHeaders();  // 刷新标题栏信息
        }

        ///<summary>
        ///切换端口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void PortMenuItem_Click(object sender, System.EventArgs e)
        {
            // Every port item is unchecked and then the clicked one is checked, so one port stays
            // checked; its text becomes the port name and is saved.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            for (int i = 0; i < PortMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)PortMenuItem.DropDownItems[i]).Checked = false;
            }
            tsmi.Checked = true;
            ZalriLinDataLib.portName = tsmi.Text;
            PortsStatusLabel.Text = ZalriLinDataLib.portName;
            Properties.Settings.Default.Port = ZalriLinDataLib.portName;
            Properties.Settings.Default.Save();
        }

        /// <summary> 
        /// 获取串口名字。
        /// </summary>
        private void GetSerialPort()
        {
            //取得注册表中SerialPort项的所有值
            RegistryKey Key = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
            // Each value under this HKLM key holds one serial port name, and each becomes a port
            // menu item with PortMenuItem_Click. If the key is missing the menu stays empty.
            if (Key != null)
            {
                string[] values = Key.GetValueNames();
                string serName;
                //将取到的串口值加入端口菜单
                foreach (string valueName in values)
                {
                    serName = (string)Key.GetValue(valueName);
                    PortMenuItem.DropDownItems.Add(serName, null, PortMenuItem_Click);
                }

                // Checks the item matching the saved port. If none matches, the loop ends with i
                // equal to Count and the first port is chosen and saved instead; with no ports,
                // nothing is checked.
                int i;
                for (i = 0; i < PortMenuItem.DropDownItems.Count; i++)
                {
                    if (PortMenuItem.DropDownItems[i].Text == Properties.Settings.Default.Port)
                    {
                        ((ToolStripMenuItem)PortMenuItem.DropDownItems[i]).Checked = true;
                        PortsStatusLabel.Text = ((ToolStripMenuItem)PortMenuItem.DropDownItems[i]).Text;
                        break;
                    }
                }
                if (i == PortMenuItem.DropDownItems.Count && PortMenuItem.DropDownItems.Count > 0)
                {
                    ((ToolStripMenuItem)PortMenuItem.DropDownItems[0]).Checked = true;
                    ZalriLinDataLib.portName = ((ToolStripMenuItem)PortMenuItem.DropDownItems[0]).Text;
                    PortsStatusLabel.Text = ZalriLinDataLib.portName;
                    Properties.Settings.Default.Port = ZalriLinDataLib.portName;
                    Properties.Settings.Default.Save();
                }
                Key.Close();
            }
        }

        #endregion

        #region 视图菜单

        ///<summary>
        ///工具栏操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ToolMenuItem_Click(object sender, System.EventArgs e)
        {
            // CheckOnClick has already flipped Checked by the time Click fires, so this reads the
            // new state.
            MainToolStrp.Visible = ToolMenuItem.Checked;
            Properties.Settings.Default.Tool = ToolMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        ///<summary>
        ///状态栏操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void StatusMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the toolbar: the visibility follows the new check state and is
            // saved.
            MainStatusStrp.Visible = StatusMenuItem.Checked;
            Properties.Settings.Default.Status = StatusMenuItem.Checked;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region 窗口菜单

        ///<summary>
        ///层叠窗口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void CascadeMenuItem_Click(object sender, System.EventArgs e)
        {
            // Each child is set to Normal first so a maximized one does not cover the arrangement.
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.Cascade);
        }

        ///<summary>
        ///水平平铺窗口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void TileHorizontalMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        ///<summary>
        ///垂直平铺窗口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void TileVerticalMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.TileVertical);
        }

        ///<summary>
        ///排列窗口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void ArrangeIconsMenuItem_Click(object sender, System.EventArgs e)
        {
            // Children are minimized first, because ArrangeIcons lines up minimized windows.
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Minimized;
            }
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        ///<summary>
        ///全部关闭窗口操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void CloseAllMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closed children are disposed, so cf and ftnf are rebuilt the next time their menu
            // items are used.
            foreach (Form mdiChild in MdiChildren)
            {
                mdiChild.Close();
            }
        }
        #endregion

        #region 帮助菜单

        ///<summary>
        ///帮助主题操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void HelpsMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        ///<summary>
        ///关于操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void AboutMenuItem_Click(object sender, System.EventArgs e)
        {
            // The About box is shown as a fixed, centred modal dialog.
            AboutForm af = new AboutForm();
            af.ShowInTaskbar = false;
            af.MaximizeBox = false;
            af.MinimizeBox = false;
            af.FormBorderStyle = FormBorderStyle.FixedDialog;
            af.StartPosition = FormStartPosition.CenterScreen;
            af.ShowDialog();
        }
        #endregion

        #region 时钟计时器周期操作

        ///<summary>
        ///执行系统时钟计时器周期操作
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void MainTimer_Tick(object sender, System.EventArgs e)
        {
            // Called every 1000 ms as set in InitMainForm, so the clock updates once per second.
            ClockStatusLabel.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
