/*
 * Runs one read or write of 100 channel records between ZalriLinDataLib.RWCache and a serial
 * device, with the direction chosen by the constructor flag. The OK button sets IsProgram,
 * disables both buttons and starts the BackgroundWorker. DoWork sets up and opens the port, then
 * ReadData or WriteData goes through StartProgram, ReadModel, CheckPassword, one call per channel
 * and EndProgram. Any failure stops the sequence and leaves a text in strMessage.
 * RunWorkerCompleted shows that text on the UI thread, then re-enables the buttons and clears
 * IsProgram.
 */
using System;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81
{
    public partial class ProgramForm : Form
    {
        ZalriLinSerialPort serialPort = new ZalriLinSerialPort();//创建一个串口对象
        ZalriLinDataProcess dataProcess = new ZalriLinDataProcess();//创建一个数据处理对象
        private bool IsRead;
        private bool IsProgram;
        private string strOpenPortFailedMsg;
        private string strNoResponseMsg;
        private string strModelValidationFailedMsg;
        private string strModelWrongMsg;
        private string strBandWrongMsg;
        private string strPasswordWrongMsg;
        private string strInterruptedMsg;
        private string strCloseMsg;
        private string strMessage;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="isRead">读或写</param>
        public ProgramForm(bool isRead)
        {
            // InitUItxt reads IsRead to choose the title, so the flag is stored before it runs.
            IsRead = isRead;
            InitializeComponent();
            this.InitUItxt();
            //设置窗体背景图片及透明度
            OKBtn.Parent = ProgramLayoutPanel;
            // Once the buttons are children of the layout panel, an alpha of 10 out of 255 makes
            // their background nearly transparent, so the panel's background image shows through.
            OKBtn.BackColor = System.Drawing.Color.FromArgb(10, OKBtn.BackColor);
            CancelBtn.Parent = ProgramLayoutPanel;
            CancelBtn.BackColor = System.Drawing.Color.FromArgb(10, CancelBtn.BackColor);
            IsProgram = false;//初始状态为假
        }
        /// <summary>
        /// 初始化窗体语言文本
        /// </summary>
        private void InitUItxt()
        {
            // The titles come from group 10 of uiTextArry, and the button and message texts from
            // groups 11 and 12; Main fills the array before any form exists. A slot missing from
            // the language file leaves its text null.
            if (IsRead)
                this.Text = ZalriLinUITextLib.uiTextArry[10][0];
            else
                this.Text = ZalriLinUITextLib.uiTextArry[10][1];
            this.OKBtn.Text = ZalriLinUITextLib.uiTextArry[11][3];
            this.CancelBtn.Text = ZalriLinUITextLib.uiTextArry[11][4];
            strOpenPortFailedMsg = ZalriLinUITextLib.uiTextArry[12][6];
            strNoResponseMsg = ZalriLinUITextLib.uiTextArry[12][7];
            strModelValidationFailedMsg = ZalriLinUITextLib.uiTextArry[12][8];
            strModelWrongMsg = ZalriLinUITextLib.uiTextArry[12][9];
            strBandWrongMsg = ZalriLinUITextLib.uiTextArry[12][10];
            strPasswordWrongMsg = ZalriLinUITextLib.uiTextArry[12][11];
            strInterruptedMsg = ZalriLinUITextLib.uiTextArry[12][12];
            strCloseMsg = ZalriLinUITextLib.uiTextArry[12][13];
        }
        /// <summary>
        /// 执行读或写的开始键
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            // IsProgram is raised before the worker starts, so FormClosing refuses every close
            // until RunWorkerCompleted clears it. The buttons stay disabled for the same span, and
            // the UI thread pauses half a second before starting the worker.
            IsProgram = true;
            OKBtn.Enabled = false;//禁用开始键
            CancelBtn.Enabled = false;//禁用取消键
            System.Threading.Thread.Sleep(500);
            ProgramBackgroundWorker.RunWorkerAsync();
            this.ActiveControl = OKBtn;
        }
        /// <summary>
        /// 执行读或写的取消和关闭键
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 编程路窗体关闭前事件
        /// </summary>
        private void ProgramForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a read or write runs, any close request, such as one from the title bar, is
            // cancelled after strCloseMsg is shown.
            if (IsProgram)
            {
                MessageBox.Show(this, strCloseMsg);//必须等待编程完成才能关闭
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 异步读取数据方法
        /// </summary>
        private void ReadData(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            //启动编程成功则进入进度条读程序，否则结束背景线程，且显示编程启动失败的提示框提示用户
            if (serialPort.StartProgram()==true)
            {
                //写入读模式号，成功则进入后续过程，否则中断编程且提示用户
                byte modelResult=serialPort.ReadModel(ZalriLinDataLib.model,ZalriLinDataLib.band);
                // Besides the 1 and 2 cases handled here, a result of 0 goes on to the password
                // check, and any other value ends with strModelValidationFailedMsg.
                if(modelResult==1)//模式号不符
                {
                    strMessage=strModelWrongMsg;
                    return;
                }
                else if(modelResult==2)//频段不符
                {
                    strMessage = strBandWrongMsg;
                    return;
                }
                
                if (modelResult == 0)
                {
                    //写入密码，成功则进入后续过程，否则中断编程且提示用户
                    if (serialPort.CheckPassword(ZalriLinDataLib.password) == true)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            // Each channel gets a fresh 22-byte buffer in RWCache slot i, which is
                            // passed to ReadFrequency together with index i. A read that fails
                            // part-way therefore leaves slots up to i replaced and ReadCoding not
                            // run.
                            ZalriLinDataLib.RWCache[i] = new byte[22];
                            if (serialPort.ReadFrequency(ZalriLinDataLib.RWCache[i], i) == true)
                            {
                                // The loop reports 0 to 99, so the bar reaches 100 only from the
                                // report made after EndProgram on the last channel.
                                // RunWorkerCompleted treats that 100 as the sign of a complete
                                // read.
                                worker.ReportProgress(i); //更新进度条的值
                                //读完结束编程
                                if (i == 99)
                                {
                                    serialPort.EndProgram();
                                    worker.ReportProgress(100);//退出编程模式后将进度条的值至为100                                  
                                    // Decoding runs only here, once all 100 buffers are filled and
                                    // programming mode has ended.
                                    dataProcess.ReadCoding();//解码RWCache的数据至ZalriLinDataLib对应的成员属性中                                                              
                                }
                            }
                            else
                            {
                                strMessage=strInterruptedMsg;
                                return;
                            }
                        }
                    }
                    else
                    {
                        strMessage=strPasswordWrongMsg;
                    }
                }
                else
                {
                    strMessage=strModelValidationFailedMsg;
                }
            }
            else
            {
                strMessage = strNoResponseMsg;
            }
        }
        /// <summary>
        /// 异步写入数据方法
        /// </summary>
        private void WriteData(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            //编码ZalriLinDataLib对应的成员属性至RWCache中（写入数据在编程前编码完成）
            dataProcess.WriteCoding();
            //启动编程成功则进入进度条读程序，否则结束背景编程线程，且显示编程启动失败的提示框提示用户
            if (serialPort.StartProgram() == true)
            {
                //写入读模式号，成功则进入后续过程，否则中断编程且提示用户
                byte modelResult = serialPort.ReadModel(ZalriLinDataLib.model,ZalriLinDataLib.band);
                // Result codes are handled as in ReadData, including strModelValidationFailedMsg
                // for any value other than 0, 1 or 2.
                if (modelResult == 1)//模式号不符
                {
                    strMessage=strModelWrongMsg;
                    return;
                }
                else if (modelResult == 2)//频段不符
                {
                    strMessage = strBandWrongMsg;
                    return;
                }
                if (modelResult == 0)
                {
                    //写入密码，成功则进入后续过程，否则中断编程且提示用户
                    if (serialPort.CheckPassword(ZalriLinDataLib.password) == true)
                    {
                        for (int i = 0; i < 100; i++)//总共100个频道
                        {
                            // WriteCoding filled RWCache before the port was touched. Slots are
                            // sent in order 0 to 99, and unlike ReadFrequency, WriteFrequency
                            // receives no channel index.
                            if (serialPort.WriteFrequency(ZalriLinDataLib.RWCache[i]) == true)
                            {
                                worker.ReportProgress(i);//更新进度条的值
                                //读完结束编程
                                if (i == 99)
                                {
                                    serialPort.EndProgram();
                                    worker.ReportProgress(100);//退出编程模式后将进度条的值至为100
                                }
                            }
                            else
                            {
                                strMessage=strInterruptedMsg;
                                return;
                            }
                        }
                        return;
                    }
                    else
                    {
                        strMessage=strPasswordWrongMsg;
                        return;
                    }
                }
                else
                {
                    strMessage=strModelValidationFailedMsg;
                    return;
                }
            }
            else
            {
                strMessage=strNoResponseMsg;
                return;
            }
        }
        /// <summary>
        /// 异步工作事件
        /// </summary>
        private void ProgramBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // The port is configured on every run, using ZalriLinDataLib.portName as it stands
            // when the worker starts, before OpenPort is tried.
            serialPort.SetPort(ZalriLinDataLib.portName, 4800, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, 1000, 1000);
            // If the port does not open, neither ReadData nor WriteData runs and only the
            // open-failure text is left.
            if (serialPort.OpenPort() == true)
            {
                if(IsRead==true)
                    ReadData(worker,e);
                else
                    WriteData(worker,e);
            }
            else
                strMessage=strOpenPortFailedMsg;
        }
        /// <summary>
        /// 异步完成事件
        /// </summary>
        private void ProgramBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The bar is at 100 only after a complete read, so a failed or partial read does not
            // load the channel form; a write never loads it.
            if (IsRead == true && ProgramPGBar.Value == 100)
                ZalriLinDataLib.ChannelFormDataLoad();//装载ZalriLinDataLib静态变量的数据到设置频率窗体中编辑
            // Each message is shown once and then cleared, so the next run starts with no text
            // left over.
            if (!String.IsNullOrEmpty(strMessage))
            {
                MessageBox.Show(this,strMessage);
                strMessage = null;
            }
            System.Threading.Thread.Sleep(500);//延迟500ms
            OKBtn.Enabled = true;
            CancelBtn.Enabled = true;
            // Clearing IsProgram lets the form close again, and resetting the bar to 0 keeps the
            // next run's 100 check from seeing this run's value.
            IsProgram = false;
            ProgramPGBar.Value = 0;
        }
        /// <summary>
        /// 进度条异步变化事件
        /// </summary>
        private void ProgramBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgramPGBar.Value = e.ProgressPercentage;
        }
    }
}
