/*
 * A dialog for picking a model and a band, read from and written back to the shared
 * ZalriLinDataLib fields. The constructor builds the controls, swaps in display text from
 * ZalriLinUITextLib, fills both lists and preselects the stored values. OK writes the new choice
 * back only when it differs from the stored one and the user confirms the Yes/No prompt. An
 * unchanged choice, Cancel, or Esc closes with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// 选择机型窗口
    /// </summary>
    public class SelectModelForm : Form
    {
        #region 控件声明

        /// <summary>
        /// 容器部件
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 选择面板
        /// </summary>
        private System.Windows.Forms.Panel SltMFPanel;

        /// <summary>
        /// 确定按键
        /// </summary>
        private System.Windows.Forms.Button OKBtn;

        /// <summary>
        /// 取消按键
        /// </summary>
        private System.Windows.Forms.Button CancelBtn;

        /// <summary>
        /// SltMFLayoutPanel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel SltMFLayoutPanel;

        /// <summary>
        /// 选择机型标签
        /// </summary>
        private System.Windows.Forms.Label ModelLab;

        /// <summary>
        /// 频段标签
        /// </summary>
        private System.Windows.Forms.Label BandLab;

        /// <summary>
        /// 型号列表
        /// </summary>
        private System.Windows.Forms.ComboBox Model;

        /// <summary>
        /// 频段列表
        /// </summary>
        private System.Windows.Forms.ComboBox Band;

        #endregion

        #region  Windows 注意：以下过程是Windows窗体设计器所必需的
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-registered components, so it may be null and is
            // checked first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SltMFPanel = new System.Windows.Forms.Panel();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SltMFLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ModelLab = new System.Windows.Forms.Label();
            this.BandLab = new System.Windows.Forms.Label();
            this.Model = new System.Windows.Forms.ComboBox();
            this.Band = new System.Windows.Forms.ComboBox();
            this.SltMFPanel.SuspendLayout();
            this.SltMFLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SltMFPanel
            // 
            this.SltMFPanel.AutoScroll = true;
            this.SltMFPanel.AutoSize = true;
            this.SltMFPanel.Controls.Add(this.CancelBtn);
            this.SltMFPanel.Controls.Add(this.OKBtn);
            this.SltMFPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SltMFPanel.Location = new System.Drawing.Point(0, 94);
            this.SltMFPanel.Name = "SltMFPanel";
            this.SltMFPanel.Size = new System.Drawing.Size(195, 30);
            this.SltMFPanel.TabIndex = 1;
            // 
            // OKBtn
            // 
            this.OKBtn.AutoSize = true;
            this.OKBtn.Location = new System.Drawing.Point(12, 4);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "确定(&O)";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(108, 4);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "取消(&C)";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // SltMFLayoutPanel
            // 
            this.SltMFLayoutPanel.AutoScroll = true;
            this.SltMFLayoutPanel.AutoSize = true;
            this.SltMFLayoutPanel.ColumnCount = 3;
            this.SltMFLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SltMFLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SltMFLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SltMFLayoutPanel.Controls.Add(this.ModelLab, 1, 1);
            this.SltMFLayoutPanel.Controls.Add(this.BandLab, 1, 2);
            this.SltMFLayoutPanel.Controls.Add(this.Model, 2, 1);
            this.SltMFLayoutPanel.Controls.Add(this.Band, 2, 2);
            this.SltMFLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SltMFLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.SltMFLayoutPanel.Name = "SltMFLayoutPanel";
            this.SltMFLayoutPanel.RowCount = 4;
            this.SltMFLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SltMFLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SltMFLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SltMFLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SltMFLayoutPanel.Size = new System.Drawing.Size(195, 94);
            this.SltMFLayoutPanel.TabIndex = 2;
            // 
            // ModelLab
            // 
            this.ModelLab.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ModelLab.AutoSize = true;
            this.ModelLab.Location = new System.Drawing.Point(23, 27);
            this.ModelLab.Name = "ModelLab";
            this.ModelLab.Size = new System.Drawing.Size(35, 12);
            this.ModelLab.TabIndex = 0;
            this.ModelLab.Text = "机型:";
            // 
            // BandLab
            // 
            this.BandLab.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BandLab.AutoSize = true;
            this.BandLab.Location = new System.Drawing.Point(23, 53);
            this.BandLab.Name = "BandLab";
            this.BandLab.Size = new System.Drawing.Size(35, 12);
            this.BandLab.TabIndex = 1;
            this.BandLab.Text = "频段:";
            // 
            // Model
            // 
            this.Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Model.FormattingEnabled = true;
            this.Model.Location = new System.Drawing.Point(64, 23);
            this.Model.Name = "Model";
            this.Model.Size = new System.Drawing.Size(100, 20);
            this.Model.TabIndex = 2;
            // 
            // Band
            // 
            this.Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Band.FormattingEnabled = true;
            this.Band.Location = new System.Drawing.Point(64, 49);
            this.Band.Name = "Band";
            this.Band.Size = new System.Drawing.Size(100, 20);
            this.Band.TabIndex = 3;
            // 
            // SelectModelForm
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(195, 124);
            this.Controls.Add(this.SltMFLayoutPanel);
            this.Controls.Add(this.SltMFPanel);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "SelectModelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择机型";
            this.SltMFPanel.ResumeLayout(false);
            this.SltMFPanel.PerformLayout();
            this.SltMFLayoutPanel.ResumeLayout(false);
            this.SltMFLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SelectModelForm()
        {
            InitializeComponent();

            // InitUItxt needs the controls InitializeComponent has just created. Suspending layout
            // lets the auto-sized labels and buttons be measured once after all their text
            // changes.
            this.SuspendLayout();
            InitUItxt();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 初始化控件文本
        /// </summary>
        private void InitUItxt()
        {
            // The designer's fixed Chinese text is replaced by entries from the shared text table.
            this.Text = ZalriLinUITextLib.uiTextArry[1][0];
            ModelLab.Text = ZalriLinUITextLib.uiTextArry[1][1];
            BandLab.Text = ZalriLinUITextLib.uiTextArry[1][2];
            OKBtn.Text = ZalriLinUITextLib.uiTextArry[11][3];
            CancelBtn.Text = ZalriLinUITextLib.uiTextArry[11][4];

            // strDataErrorMsg must be set before GetData, whose catch block shows it.
            strClearMsg = ZalriLinUITextLib.uiTextArry[12][0];
            strDataErrorMsg = ZalriLinUITextLib.uiTextArry[12][1];

            // Items are added before GetData because in a DropDownList combo box an assigned Text
            // can only select an existing item.
            Model.Items.Add(@"BF8100");
            Band.Items.AddRange(new string[] { @"470-520(H)", @"400-470(U)", @"350-390(M)", @"136-174(V)" });

            GetData();
        }
        /// <summary>
        /// 获取系统选择数据
        /// </summary>
        private void GetData()
        {
            // Any exception while reading or assigning the stored values is reported with a
            // message box, and the form still opens.
            try
            {
                Model.Text = ZalriLinDataLib.model;
                Band.Text = ZalriLinDataLib.band;
            }
            catch
            {
                MessageBox.Show(this, strDataErrorMsg);
            }
        }
        /// <summary>
        /// 保存系统选择数据
        /// </summary>
        private void SetData()
        {
            // Stores the visible text of each list, which matches an entry in Items.
            ZalriLinDataLib.model = Model.Text;
            ZalriLinDataLib.band = Band.Text;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        string strClearMsg;
        /// <summary>
        /// 数据错误信息
        /// </summary>
        string strDataErrorMsg;

        /// <summary>
        /// 确认按键处理
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            // An unchanged choice returns Cancel, so the caller does not act on it.
            if (Model.Text == ZalriLinDataLib.model && Band.Text == ZalriLinDataLib.band)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (MessageBox.Show(this, strClearMsg, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // If the user answers No, nothing is saved and the dialog stays open for another
                // choice.
                SetData();
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 取消按键处理
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult is already Cancel; setting it again and closing gives
            // the same result.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
