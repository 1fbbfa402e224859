/*
 * A settings dialog with two tabs whose values persist to database tables and to static fields on
 * Class1. The first tab saves the auto-upload flag, the clock-sync flag and the date and time
 * formats to table CS. The second tab saves SMTP host, port, sender, password, subject text and
 * six check flags to EmailT, and keeps the ReceiveT recipient rows in step with the recipient list
 * box. Two guard flags, RBTrue and firstOpen, are raised only near the end of the Load handler.
 * This keeps handlers that fire while Load fills the controls from writing to the database or
 * changing control states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Net.Sockets;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace RC_4H
{
    #region frmEmailSet
    /// <summary>
    /// frmEmailSet
    /// </summary>
    public class frmEmailSet : Form
    {
        private System.ComponentModel.IContainer components;

        #region frmEmailSet.Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        { 
            // Only dispose the designer container when called from Dispose() rather than from a
            // finalizer, and only if it was created.
            if(disposing && components != null)
            { 
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        #endregion

        #region 变量定义
        /// <summary>
        /// Holds "1" or "0" for the AutoUpLoad column. It is changed only by chkUpload's
        /// CheckedChanged handler. Load sets that box from Class1.autoupload, so a true flag raises
        /// the event and turns this into "1". A false flag raises no event and leaves the matching
        /// "0".
        /// </summary>
        private string upCheckV = "0";
        /// <summary>
        /// Holds "1" or "0" for column cs_data. It follows chkClock the same way upCheckV follows
        /// chkUpload, and Load's CheckState assignment keeps the two in step.
        /// </summary>
        private string clockChenckV = "0";
        private System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.DateTimeFormatInfo.InvariantInfo;
        /// <summary>
        /// Stays false while Load sets the radio buttons. The four CheckedChanged handlers then do
        /// nothing, so Load's own Enabled settings are not overridden.
        /// </summary>
        private bool RBTrue = false;
        /// <summary>
        /// Set true at the end of the recipient fill in Load and false on close.
        /// clstReceive_ItemCheck writes to ReceiveT and Class1.EAlist only while this is true.
        /// </summary>
        public bool firstOpen = false;  //防止窗口打开前事件激发
        #endregion

        #region frmEmailSet.InitializeComponent
        /// <summary>
        /// frmEmailSet.InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.chkClock = new System.Windows.Forms.CheckBox();
            this.chkUpload = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtTDefine = new System.Windows.Forms.TextBox();
            this.rbtnTDefine = new System.Windows.Forms.RadioButton();
            this.rbtnTDefault = new System.Windows.Forms.RadioButton();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtDDdfine = new System.Windows.Forms.TextBox();
            this.rbtnDDefine = new System.Windows.Forms.RadioButton();
            this.rbtnDDefault = new System.Windows.Forms.RadioButton();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.lb_Port = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.grpAttachment = new System.Windows.Forms.GroupBox();
            this.clstAttachment = new System.Windows.Forms.CheckedListBox();
            this.btntest = new System.Windows.Forms.Button();
            this.grpTopic = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.clstTopic = new System.Windows.Forms.CheckedListBox();
            this.grpReceive = new System.Windows.Forms.GroupBox();
            this.clstReceive = new System.Windows.Forms.CheckedListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblREnter = new System.Windows.Forms.Label();
            this.txtReWrite = new System.Windows.Forms.TextBox();
            this.btnok = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblSendEmail = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.grpAttachment.SuspendLayout();
            this.grpTopic.SuspendLayout();
            this.grpReceive.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Location = new System.Drawing.Point(6, 6);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(496, 589);
            this.TabControl1.TabIndex = 67;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.chkClock);
            this.TabPage1.Controls.Add(this.chkUpload);
            this.TabPage1.Controls.Add(this.btnSave);
            this.TabPage1.Controls.Add(this.GroupBox4);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(488, 563);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // chkClock
            // 
            this.chkClock.AutoSize = true;
            this.chkClock.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkClock.Location = new System.Drawing.Point(172, 340);
            this.chkClock.MaximumSize = new System.Drawing.Size(200, 0);
            this.chkClock.Name = "chkClock";
            this.chkClock.Size = new System.Drawing.Size(110, 18);
            this.chkClock.TabIndex = 56;
            this.chkClock.Text = "自动同步时钟";
            this.chkClock.UseVisualStyleBackColor = true;
            this.chkClock.CheckedChanged += new System.EventHandler(this.chkClock_CheckedChanged_1);
            // 
            // chkUpload
            // 
            this.chkUpload.AutoSize = true;
            this.chkUpload.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUpload.Location = new System.Drawing.Point(172, 300);
            this.chkUpload.Name = "chkUpload";
            this.chkUpload.Size = new System.Drawing.Size(82, 18);
            this.chkUpload.TabIndex = 55;
            this.chkUpload.Text = "自动上传";
            this.chkUpload.UseVisualStyleBackColor = true;
            this.chkUpload.CheckedChanged += new System.EventHandler(this.chkUpload_CheckedChanged_1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(172, 397);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 43);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.grpTime);
            this.GroupBox4.Controls.Add(this.grpDate);
            this.GroupBox4.Location = new System.Drawing.Point(90, 20);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(310, 258);
            this.GroupBox4.TabIndex = 53;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Visible = true;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.Label7);
            this.grpTime.Controls.Add(this.txtTDefine);
            this.grpTime.Controls.Add(this.rbtnTDefine);
            this.grpTime.Controls.Add(this.rbtnTDefault);
            this.grpTime.Location = new System.Drawing.Point(8, 137);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(292, 113);
            this.grpTime.TabIndex = 20;
            this.grpTime.TabStop = false;
            this.grpTime.Text = "时间格式设置";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(137, 33);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(65, 12);
            this.Label7.TabIndex = 12;
            this.Label7.Text = "(HH:mm:ss)";
            // 
            // txtTDefine
            // 
            this.txtTDefine.Location = new System.Drawing.Point(135, 70);
            this.txtTDefine.Name = "txtTDefine";
            this.txtTDefine.Size = new System.Drawing.Size(100, 21);
            this.txtTDefine.TabIndex = 11;
            // 
            // rbtnTDefine
            // 
            this.rbtnTDefine.AutoSize = true;
            this.rbtnTDefine.Location = new System.Drawing.Point(6, 71);
            this.rbtnTDefine.Name = "rbtnTDefine";
            this.rbtnTDefine.Size = new System.Drawing.Size(83, 16);
            this.rbtnTDefine.TabIndex = 10;
            this.rbtnTDefine.Text = "自定义格式";
            this.rbtnTDefine.UseVisualStyleBackColor = true;
            this.rbtnTDefine.CheckedChanged += new System.EventHandler(this.rbtnTDefine_CheckedChanged);
            // 
            // rbtnTDefault
            // 
            this.rbtnTDefault.AutoSize = true;
            this.rbtnTDefault.Location = new System.Drawing.Point(6, 32);
            this.rbtnTDefault.Name = "rbtnTDefault";
            this.rbtnTDefault.Size = new System.Drawing.Size(71, 16);
            this.rbtnTDefault.TabIndex = 9;
            this.rbtnTDefault.Text = "默认格式";
            this.rbtnTDefault.UseVisualStyleBackColor = true;
            this.rbtnTDefault.CheckedChanged += new System.EventHandler(this.rbtnTDefault_CheckedChanged);
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.Label6);
            this.grpDate.Controls.Add(this.txtDDdfine);
            this.grpDate.Controls.Add(this.rbtnDDefine);
            this.grpDate.Controls.Add(this.rbtnDDefault);
            this.grpDate.Location = new System.Drawing.Point(8, 14);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(290, 115);
            this.grpDate.TabIndex = 19;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "日期格式设置";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(135, 34);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(77, 12);
            this.Label6.TabIndex = 7;
            this.Label6.Text = "(yyyy-MM-dd)";
            // 
            // txtDDdfine
            // 
            this.txtDDdfine.Location = new System.Drawing.Point(137, 60);
            this.txtDDdfine.Name = "txtDDdfine";
            this.txtDDdfine.Size = new System.Drawing.Size(100, 21);
            this.txtDDdfine.TabIndex = 6;
            // 
            // rbtnDDefine
            // 
            this.rbtnDDefine.AutoSize = true;
            this.rbtnDDefine.Location = new System.Drawing.Point(6, 63);
            this.rbtnDDefine.Name = "rbtnDDefine";
            this.rbtnDDefine.Size = new System.Drawing.Size(83, 16);
            this.rbtnDDefine.TabIndex = 5;
            this.rbtnDDefine.Text = "自定义格式";
            this.rbtnDDefine.UseVisualStyleBackColor = true;
            this.rbtnDDefine.CheckedChanged += new System.EventHandler(this.rbtnDDefine_CheckedChanged);
            // 
            // rbtnDDefault
            // 
            this.rbtnDDefault.AutoSize = true;
            this.rbtnDDefault.Location = new System.Drawing.Point(6, 31);
            this.rbtnDDefault.Name = "rbtnDDefault";
            this.rbtnDDefault.Size = new System.Drawing.Size(71, 16);
            this.rbtnDDefault.TabIndex = 4;
            this.rbtnDDefault.Text = "默认格式";
            this.rbtnDDefault.UseVisualStyleBackColor = true;
            this.rbtnDDefault.CheckedChanged += new System.EventHandler(this.rbtnDDefault_CheckedChanged);
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.GroupBox3);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(488, 563);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.lb_Port);
            this.GroupBox3.Controls.Add(this.txtPort);
            this.GroupBox3.Controls.Add(this.TextBox6);
            this.GroupBox3.Controls.Add(this.grpAttachment);
            this.GroupBox3.Controls.Add(this.btntest);
            this.GroupBox3.Controls.Add(this.grpTopic);
            this.GroupBox3.Controls.Add(this.grpReceive);
            this.GroupBox3.Controls.Add(this.lblREnter);
            this.GroupBox3.Controls.Add(this.txtReWrite);
            this.GroupBox3.Controls.Add(this.btnok);
            this.GroupBox3.Controls.Add(this.lblPassword);
            this.GroupBox3.Controls.Add(this.lblSendEmail);
            this.GroupBox3.Controls.Add(this.Label1);
            this.GroupBox3.Controls.Add(this.txtPassword);
            this.GroupBox3.Controls.Add(this.txtEmail);
            this.GroupBox3.Controls.Add(this.txtSmtp);
            this.GroupBox3.Location = new System.Drawing.Point(6, 6);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(459, 552);
            this.GroupBox3.TabIndex = 66;
            this.GroupBox3.TabStop = false;
            // 
            // lb_Port
            // 
            this.lb_Port.AutoSize = true;
            this.lb_Port.Location = new System.Drawing.Point(10, 78);
            this.lb_Port.Name = "lb_Port";
            this.lb_Port.Size = new System.Drawing.Size(29, 12);
            this.lb_Port.TabIndex = 87;
            this.lb_Port.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(108, 75);
            this.txtPort.MaxLength = 10;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(132, 21);
            this.txtPort.TabIndex = 86;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(249, 20);
            this.TextBox6.Multiline = true;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.ReadOnly = true;
            this.TextBox6.Size = new System.Drawing.Size(204, 39);
            this.TextBox6.TabIndex = 85;
            // 
            // grpAttachment
            // 
            this.grpAttachment.Controls.Add(this.clstAttachment);
            this.grpAttachment.Location = new System.Drawing.Point(6, 313);
            this.grpAttachment.Name = "grpAttachment";
            this.grpAttachment.Size = new System.Drawing.Size(447, 47);
            this.grpAttachment.TabIndex = 72;
            this.grpAttachment.TabStop = false;
            // 
            // clstAttachment
            // 
            this.clstAttachment.CheckOnClick = true;
            this.clstAttachment.ColumnWidth = 100;
            this.clstAttachment.FormattingEnabled = true;
            this.clstAttachment.Items.AddRange(new object[] {
            "WORD",
            "EXCEL",
            "PDF",
            "TEXT"});
            this.clstAttachment.Location = new System.Drawing.Point(12, 20);
            this.clstAttachment.MultiColumn = true;
            this.clstAttachment.Name = "clstAttachment";
            this.clstAttachment.Size = new System.Drawing.Size(409, 20);
            this.clstAttachment.TabIndex = 82;
            // 
            // btntest
            // 
            this.btntest.Location = new System.Drawing.Point(280, 503);
            this.btntest.Name = "btntest";
            this.btntest.Size = new System.Drawing.Size(101, 38);
            this.btntest.TabIndex = 78;
            this.btntest.Text = "Test";
            this.btntest.UseVisualStyleBackColor = true;
            this.btntest.Click += new System.EventHandler(this.btntest_Click);
            // 
            // grpTopic
            // 
            this.grpTopic.Controls.Add(this.Label5);
            this.grpTopic.Controls.Add(this.Label2);
            this.grpTopic.Controls.Add(this.txtTopic);
            this.grpTopic.Controls.Add(this.clstTopic);
            this.grpTopic.Location = new System.Drawing.Point(6, 225);
            this.grpTopic.Name = "grpTopic";
            this.grpTopic.Size = new System.Drawing.Size(447, 81);
            this.grpTopic.TabIndex = 69;
            this.grpTopic.TabStop = false;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(6, 57);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(41, 12);
            this.Label5.TabIndex = 77;
            this.Label5.Text = "select";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 23);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(35, 12);
            this.Label2.TabIndex = 76;
            this.Label2.Text = "write";
            // 
            // txtTopic
            // 
            this.txtTopic.Location = new System.Drawing.Point(94, 20);
            this.txtTopic.MaxLength = 100;
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.Size = new System.Drawing.Size(292, 21);
            this.txtTopic.TabIndex = 70;
            this.txtTopic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTopic_KeyPress);
            // 
            // clstTopic
            // 
            this.clstTopic.CheckOnClick = true;
            this.clstTopic.ColumnWidth = 130;
            this.clstTopic.FormattingEnabled = true;
            this.clstTopic.Location = new System.Drawing.Point(94, 55);
            this.clstTopic.MultiColumn = true;
            this.clstTopic.Name = "clstTopic";
            this.clstTopic.Size = new System.Drawing.Size(292, 20);
            this.clstTopic.TabIndex = 71;
            // 
            // grpReceive
            // 
            this.grpReceive.Controls.Add(this.clstReceive);
            this.grpReceive.Controls.Add(this.btnDelete);
            this.grpReceive.Controls.Add(this.btnAdd);
            this.grpReceive.Location = new System.Drawing.Point(6, 368);
            this.grpReceive.Name = "grpReceive";
            this.grpReceive.Size = new System.Drawing.Size(447, 126);
            this.grpReceive.TabIndex = 73;
            this.grpReceive.TabStop = false;
            this.grpReceive.Text = "GroupBox1";
            // 
            // clstReceive
            // 
            this.clstReceive.CheckOnClick = true;
            this.clstReceive.FormattingEnabled = true;
            this.clstReceive.Location = new System.Drawing.Point(6, 20);
            this.clstReceive.Name = "clstReceive";
            this.clstReceive.Size = new System.Drawing.Size(307, 100);
            this.clstReceive.TabIndex = 4;
            this.clstReceive.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clstReceive_ItemCheck);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(346, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 38);
            this.btnDelete.TabIndex = 76;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(346, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 36);
            this.btnAdd.TabIndex = 74;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblREnter
            // 
            this.lblREnter.AutoSize = true;
            this.lblREnter.Location = new System.Drawing.Point(10, 191);
            this.lblREnter.Name = "lblREnter";
            this.lblREnter.Size = new System.Drawing.Size(47, 12);
            this.lblREnter.TabIndex = 73;
            this.lblREnter.Text = "rewrite";
            // 
            // txtReWrite
            // 
            this.txtReWrite.Location = new System.Drawing.Point(108, 188);
            this.txtReWrite.Name = "txtReWrite";
            this.txtReWrite.PasswordChar = '*';
            this.txtReWrite.Size = new System.Drawing.Size(132, 21);
            this.txtReWrite.TabIndex = 68;
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(83, 503);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(102, 38);
            this.btnok.TabIndex = 77;
            this.btnok.Text = "Save";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 155);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 12);
            this.lblPassword.TabIndex = 71;
            this.lblPassword.Text = "Password";
            // 
            // lblSendEmail
            // 
            this.lblSendEmail.AutoSize = true;
            this.lblSendEmail.Location = new System.Drawing.Point(10, 118);
            this.lblSendEmail.Name = "lblSendEmail";
            this.lblSendEmail.Size = new System.Drawing.Size(41, 12);
            this.lblSendEmail.TabIndex = 70;
            this.lblSendEmail.Text = "SEmail";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(10, 33);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 12);
            this.Label1.TabIndex = 69;
            this.Label1.Text = "SMTP";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 152);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(132, 21);
            this.txtPassword.TabIndex = 67;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(108, 115);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(132, 21);
            this.txtEmail.TabIndex = 66;
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(108, 30);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(132, 21);
            this.txtSmtp.TabIndex = 65;
            // 
            // frmEmailSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(509, 596);
            this.Controls.Add(this.TabControl1);
            this.Name = "frmEmailSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmEmailSet";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEmailSet_FormClosed);
            this.Load += new System.EventHandler(this.frmEmailSet_Load);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.grpAttachment.ResumeLayout(false);
            this.grpTopic.ResumeLayout(false);
            this.grpTopic.PerformLayout();
            this.grpReceive.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        #region frmEmailSet.frmEmailSet
        /// <summary>
        /// frmEmailSet
        /// </summary>
        public frmEmailSet()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }
        #endregion

        #region frmEmailSet.frmEmailSet_Load
        /// <summary>
        /// frmEmailSet_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmEmailSet_Load(object sender, EventArgs e)
        {
            #region 汉字转换
            // Replaces the designer placeholder texts with the strings held on Language.
            this.Text = Language.LNG_SystemEmailSet;
            // These two added items give clstTopic indexes 0 and 1. SetItemChecked(0/1) below and
            // the Arr indexing in btnok_Click rely on them existing.
            clstTopic.Items.Add(Language.LNG_Time);
            clstTopic.Items.Add(Language.LNG_UserInformation);
            TabPage1.Text = Language.LNG_SystemSet;
            TabPage2.Text = Language.LNG_EmailParameterSet;
            chkClock.Text = Language.LNG_SelfSynchronizingClock;
            chkUpload.Text = Language.LNG_AutoSet;
            grpDate.Text = Language.LNG_DateFormat;
            grpTime.Text = Language.LNG_TimeFormat;
            rbtnDDefault.Text = Language.LNG_Default;
            rbtnDDefine.Text = Language.LNG_Define;
            rbtnTDefault.Text = Language.LNG_Default;
            rbtnTDefine.Text = Language.LNG_Define;
            lblSendEmail.Text = Language.LNG_SendEmail;
            lblPassword.Text = Language.LNG_Password;
            lblREnter.Text = Language.LNG_ReEnter;
            grpTopic.Text = Language.LNG_Topic;
            grpAttachment.Text = Language.LNG_Attachment;
            grpReceive.Text = Language.LNG_ReceiverAddress;
            btnAdd.Text = Language.LNG_ADD;
            btnDelete.Text = Language.LNG_Delete;
            btnok.Text = Language.LNG_SaveE;
            btnSave.Text = Language.LNG_Save;
            btntest.Text = Language.LNG_Test;
            TextBox6.Text = Language.LNG_SMTP;
            Label2.Text = Language.LNG_Define;
            Label5.Text = Language.LNG_Select;
            // Assigning Checked raises chkUpload_CheckedChanged_1 when the value changes, which
            // keeps upCheckV matching the loaded flag.
            chkUpload.Checked = Class1.autoupload;
            // Stored values are trimmed before display. btnok_Click also trims before saving, so
            // the round trip is stable.
            this.txtSmtp.Text = Class1.EP.smtp.Trim();
            this.txtPort.Text = Class1.EP.port.Trim();
            this.txtEmail.Text = Class1.EP.sende.Trim();
            this.txtPassword.Text = Class1.EP.pwd.Trim();
            this.txtTopic.Text = Class1.EP.topic.Trim();
            lb_Port.Text = Language.LNG_Port;
            #endregion
            //载入主题
            clstTopic.SetItemChecked(0, Class1.EP.chk1);
            // The two clstTopic flags come from chk1 and chk2. The four attachment flags, in WORD,
            // EXCEL, PDF, TEXT order, come from chk3 to chk6.
            clstTopic.SetItemChecked(1, Class1.EP.chk2);
            //载入附件
            clstAttachment.SetItemChecked(0, Class1.EP.chk3);
            clstAttachment.SetItemChecked(1, Class1.EP.chk4);
            clstAttachment.SetItemChecked(2, Class1.EP.chk5);
            clstAttachment.SetItemChecked(3, Class1.EP.chk6);
            //列出收件人列表
            foreach (Class1.EmailAdd item in Class1.EAlist)
            {
                // List box order matches Class1.EAlist order. ItemCheck and Delete index EAlist
                // with the list box index, so the two must stay aligned.
                clstReceive.Items.Add(item.email, item.chk);
            }
            // Raised only after the list is filled, so any ItemCheck raised by adding pre-checked
            // items does not rewrite ReceiveT.
            firstOpen = true;
            //日期格式
            if (Class1.datetype == "yyyy-MM-dd")
            {
                // RBTrue is still false here, so the CheckedChanged handlers skip. The text box
                // Enabled state is therefore set directly in each branch.
                rbtnDDefault.Checked = true;
                txtDDdfine.Enabled = false;
            }
            else
            {
                // Any stored format other than exactly "yyyy-MM-dd" counts as custom and is shown
                // in the editable box.
                txtDDdfine.Text = Class1.datetype;
                rbtnDDefine.Checked = true;
                txtDDdfine.Enabled = true;
            }
            //时间格式
            if (Class1.timetype == "HH:mm:ss")
            {
                rbtnTDefault.Checked = true;
                txtTDefine.Enabled = false;
            }
            else
            {
                txtTDefine.Text = Class1.timetype;
                rbtnTDefine.Checked = true;
                txtTDefine.Enabled = true;
            }
            // From here on, user clicks on the format radio buttons enable or disable their text
            // boxes.
            RBTrue = true;
            //自动同步时钟
            if (Class1.synchronous == false)
                this.chkClock.CheckState = CheckState.Unchecked;
            else if (Class1.synchronous == true)
                this.chkClock.CheckState = CheckState.Checked;
            // Set back to false in frmEmailSet_FormClosed.
            Class1.autoUpNum = true;

        }
        #endregion

        #region frmEmailSet.btnSave_Click
        /// <summary>
        /// btnSave_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Step 1 of 3, all on CS row num=1. Each step shows its own error and returns on
                // failure. Steps already written stay written, and later steps are skipped.
                string strSQL = "UPDATE CS SET AutoUpLoad= '" + upCheckV + "'where num=1";
                if (Class1.UpDateCS(strSQL))
                {
                    if (upCheckV == "1")
                    {
                        Class1.autoupload = true;
                    }
                    else
                    {
                        Class1.autoupload = false;
                    }
                }
                else
                {
                    MessageBox.Show(Language.LNG_AutoSetError);
                    return;
                }

                //自动同步时钟
                strSQL = "UPDATE CS SET cs_data= " + clockChenckV + " where num=1";
                // The static flag is updated only after the row write succeeds, so
                // Class1.synchronous does not drift from the stored value on failure.
                if (Class1.UpDateCS(strSQL))
                {
                    // Uses the box's live CheckState rather than clockChenckV. Both are kept in
                    // step by chkClock_CheckedChanged_1.
                    if (this.chkClock.CheckState == CheckState.Checked)
                    {
                        Class1.synchronous = true;
                    }
                    else
                    {
                        Class1.synchronous = false;
                    }
                }
                else
                {
                    MessageBox.Show(Language.LNG_Synchronous);
                    return;
                }
                //日期和时间格式
                string dateV = rbtnDDefine.Checked ? txtDDdfine.Text.Trim() : "yyyy-MM-dd";
                string timeV = rbtnTDefine.Checked ? txtTDefine.Text.Trim() : "HH:mm:ss";
                // Unlike the two statements above, this one passes values through the UpDateCS
                // overload with @p0..@p2 parameters. For example, with the custom date box
                // selected and holding "dd/MM/yyyy", DateType gets that text and TimeType gets
                // "HH:mm:ss" when the default time button is selected.
                strSQL = "UPDATE CS SET DateType=@p0, TimeType=@p1 where num=@p2";
                if (Class1.UpDateCS(strSQL, dateV, timeV, 1))
                {
                    // The static formats change only when the write succeeds, as with the flags
                    // above.
                    Class1.datetype = dateV;
                    Class1.timetype = timeV;
                }
                else
                {
                    MessageBox.Show(Language.LNG_SaveError);
                    return;
                }
                // Reached only when all three updates succeed.
                MessageBox.Show(Language.LNG_SaveSuccess);
            }
            catch (System.Exception)
            {
                // Any exception from the three writes ends here with a generic save error. Updates
                // completed before the exception are not undone.
                MessageBox.Show(Language.LNG_SaveError);
            }
        }
        #endregion

        #region frmEmailSet.rbtnDDefault_CheckedChanged
        /// <summary>
        /// rbtnDDefault_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnDDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored during Load, see RBTrue. Only the button that became checked acts, so the
            // matching Define handler's unchecked event does nothing.
            if (RBTrue)
            {
                if (this.rbtnDDefault.Checked)
                {
                    this.txtDDdfine.Enabled = false;
                }
            }
        }
        #endregion

        #region frmEmailSet.rbtnDDefine_CheckedChanged
        /// <summary>
        /// rbtnDDefine_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnDDefine_CheckedChanged(object sender, EventArgs e)
        {
            if (RBTrue)
            {
                if (rbtnDDefine.Checked)
                {
                    this.txtDDdfine.Enabled = true;
                    // Moves the caret into the just-enabled box so the custom format can be typed
                    // at once.
                    this.txtDDdfine.Focus();
                }
            }
        }
        #endregion

        #region frmEmailSet.rbtnTDefault_CheckedChanged
        /// <summary>
        /// rbtnTDefault_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnTDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (RBTrue)
            {
                if (rbtnTDefault.Checked)
                {
                    this.txtTDefine.Enabled = false;
                }
            }
        }
        #endregion

        #region frmEmailSet.rbtnTDefine_CheckedChanged
        /// <summary>
        /// rbtnTDefine_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnTDefine_CheckedChanged(object sender, EventArgs e)
        {
            if (RBTrue)
            {
                if (rbtnTDefine.Checked == true)
                {
                    this.txtTDefine.Enabled = true;
                    this.txtTDefine.Focus();
                }
            }
        }
        #endregion

        #region frmEmailSet.clstReceive_ItemCheck
        /// <summary>
        /// clstReceive_ItemCheck
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void clstReceive_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so CheckedItems still reflects the
            // old state at this point.
            int chk = 0;
            if (e.NewValue == CheckState.Checked)
            {
                chk = 1;
                // The old count excludes the item being checked. With three already checked, a
                // fourth is refused, which caps checked recipients at three.
                if (clstReceive.CheckedItems.Count >= 3)
                {
                    MessageBox.Show(Language.LNG_MaximumAddress);
                    // Changing NewValue cancels the check. The early return also skips the
                    // database and list updates.
                    e.NewValue = CheckState.Unchecked;
                    return;
                }
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                chk = 0;
            }
            // During Load this is false, so the initial fill does not rewrite ReceiveT or EAlist.
            if (firstOpen)
            {
                // The row is found by its address text. Single quotes are doubled so an address
                // containing ' still forms a valid SQL literal.
                string strSQL = "Update ReceiveT Set Chk=" + chk.ToString() + " where ReceiveMail='" + clstReceive.Items[e.Index].ToString().Replace("'", "''") + "'";
                Class1.WriteDT(strSQL);

                // Class1.EA is filled with this row's address and new flag, then put into EAlist
                // at the same index. This keeps EAlist aligned with the list box.
                Class1.EA.email = clstReceive.Items[e.Index].ToString();
                switch (e.NewValue)
                {
                    case CheckState.Checked:
                        Class1.EA.chk = true;
                        break;
                    case CheckState.Unchecked:
                        Class1.EA.chk = false;
                        break;
                }

                // Remove then insert at e.Index replaces the entry in place without changing the
                // positions of the other recipients.
                Class1.EAlist.RemoveAt(e.Index);
                Class1.EAlist.Insert(e.Index, Class1.EA);

            }
        }
        #endregion

        #region frmEmailSet.btnAdd_Click
        /// <summary>
        /// btnAdd_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The loop repeats the prompt until a non-empty, well-formed, non-duplicate address is
            // entered, or until the "Null" default comes back.
            string temp = null;
            while (true)
            {
                //执行
                temp = RC.InputBox.Input(Language.LNG_Prompts, Language.LNG_EmailPrompt, "Null").Trim();
                //判断内容是否为空或者是空格
                if (temp == string.Empty)
                {
                    MessageBox.Show(Language.LNG_EAddressError);
                    // A blank or all-space entry is refused and the prompt reopens.
                    continue;
                }
                //Null表示按Cancel退出
                if (temp == "Null")
                {
                    // RC.InputBox.Input is given "Null" as its default. Getting exactly that text
                    // back ends the add without changing anything.
                    return;
                }
                //通过正则表达式检查是否符合邮件格式
                if (!System.Text.RegularExpressions.Regex.IsMatch(temp, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"))
                {
                    MessageBox.Show(Language.LNG_EAddressError);
                    continue;
                }
                //检查输入的内容是否重名
                bool duplicate = false;
                // Exact, case-sensitive text comparison against every address already in the list
                // box.
                for (int xx = 0; xx <= clstReceive.Items.Count - 1; xx++)
                {
                    if (clstReceive.Items[xx].ToString() == temp)
                    {
                        MessageBox.Show(Language.LNG_Rename);
                        duplicate = true;
                        break;
                    }
                }
                // A duplicate clears the flag and loops back to the prompt. Only a unique address
                // leaves the loop.
                if (!duplicate)
                {
                    break;
                }
            }

            // A new recipient is always stored unchecked ('0'), which matches the unchecked list
            // box item and the EA.chk=false entry below.
            string strSQL = "INSERT INTO ReceiveT(ReceiveMail,chk) VALUES ('" + temp.Trim().Replace("'", "''") + "','0')";
            Class1.WriteDT(strSQL);
            // Appended last in both the list box and EAlist, so their positions stay aligned.
            clstReceive.Items.Add(temp);
            Class1.EA.email = temp.Trim();
            Class1.EA.chk = false;
            Class1.EAlist.Add(Class1.EA);
        }
        #endregion

        #region frmEmailSet.btnDelete_Click
        /// <summary>
        /// btnDelete_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The confirmation comes before the empty-selection check, so OK with nothing checked
            // shows a second message.
            DialogResult result = MessageBox.Show(Language.LNG_DeleteSure, "prompt", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {

                // The check marks in clstReceive double as the selection for deletion.
                if (this.clstReceive.CheckedItems.Count == 0)
                {
                    MessageBox.Show(Language.LNG_SelectDelectAdd);
                    return;
                }

                // Walking from the highest checked position down keeps the lower entries of
                // CheckedIndices valid while items are removed.
                for (int x = this.clstReceive.CheckedItems.Count - 1; x >= 0; x--)
                {
                    // The index is read before the item is removed, so EAlist.RemoveAt drops the
                    // entry at the same position.
                    int index = this.clstReceive.CheckedIndices[x];
                    string strSQL = "Delete From ReceiveT Where ReceiveMail='" + this.clstReceive.CheckedItems[x].ToString().Replace("'", "''") + "'";
                    Class1.WriteDT(strSQL);
                    this.clstReceive.Items.Remove(this.clstReceive.CheckedItems[x]);
                    Class1.EAlist.RemoveAt(index);
                }

            }
        }
        #endregion

        #region frmEmailSet.btnok_Click
        /// <summary>
        /// btnok_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                // Six flag slots. Indexes 0–1 hold the two subject items and 2–5 hold the four
                // attachment items, in list box order.
                string[] Arr = new string[6];

                //检查必填项，如果为空将提示
                if (txtSmtp.Text.Trim() == "" | txtEmail.Text.Trim() == "" | txtPassword.Text.Trim() == "")
                {
                    // The non-short-circuit | still checks all three fields, but only one message
                    // is shown, and focus goes to the SMTP box.
                    MessageBox.Show(Language.LNG_ParameterMiss, "prompt", MessageBoxButtons.OK);
                    txtSmtp.Focus();
                    return;

                }
                //检查密码设置
                if (txtPassword.Text.Trim() != string.Empty && !object.Equals(txtPassword.Text.Trim(), txtReWrite.Text.Trim()))
                {
                    // The password and its re-entry must match after trimming before anything is
                    // saved.
                    MessageBox.Show(Language.LNG_PasswordError);
                    txtPassword.Focus();
                    return;
                }
                //检查输入的端口号是否为空
                if (txtPort.Text == string.Empty)
                {
                    MessageBox.Show(Language.LNG_SmtpPort);
                    txtPort.Focus();
                    return;
                }
                //检查发送者邮件格式
                if (txtEmail.Text.Trim() != string.Empty)
                {
                    // Uses the same address pattern as btnAdd_Click.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(txtEmail.Text.Trim(), @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"))
                    {
                        MessageBox.Show(Language.LNG_EAddressError);
                        txtEmail.Focus();
                        return;
                    }
                }

                //得到主题选中的值
                int x;
                // For example, with "time" checked and "user information" unchecked, Arr[0]="1"
                // and Arr[1]="0".
                for (x = 0; x <= this.clstTopic.Items.Count - 1; x++)
                {
                    if (this.clstTopic.GetItemChecked(x) == true)
                    {
                        Arr[x] = "1";
                    }
                    else
                    {
                        Arr[x] = "0";
                    }
                }
                //得到附件选中的值
                for (x = 0; x <= this.clstAttachment.Items.Count - 1; x++)
                {
                    if (this.clstAttachment.GetItemChecked(x) == true)
                    {
                        // Offset by 2 so the attachment flags follow the two subject flags.
                        // Checking only PDF (index 2) gives Arr = {.., .., "0","0","1","0"}.
                        Arr[x + 2] = "1";
                    }
                    else
                    {
                        Arr[x + 2] = "0";
                    }
                }

                //写入数据到数据库
                string strSQL = "Update EmailT Set smtp='" + txtSmtp.Text.Trim().Replace("'", "''") + "&" + txtPort.Text.Trim().Replace("'", "''") + "',sendemail='" + txtEmail.Text.Trim().Replace("'", "''")
                + "',pwd='" + txtPassword.Text.Trim().Replace("'", "''") + "',topic='" + txtTopic.Text.Trim().Replace("'", "''") + "',chk1=" + Arr[0].ToString() + ",chk2=" + Arr[1].ToString()
                + ",chk3=" + Arr[2].ToString() + ",chk4=" + Arr[3].ToString() + ",chk5=" + Arr[4].ToString() + ",chk6=" + Arr[5].ToString();
                // The UPDATE has no WHERE clause. The SMTP host and port are joined with '&' into
                // the smtp column, so host "h" and port "25" are stored as "h&25".
                if (Class1.WriteDT(strSQL))
                {
                    // The static copy is updated only after the write succeeds, and port is kept
                    // apart here even though the table stores it joined.
                    Class1.EP.smtp = txtSmtp.Text.Trim();
                    Class1.EP.sende = txtEmail.Text.Trim();
                    Class1.EP.port = txtPort.Text.Trim();
                    Class1.EP.pwd = txtPassword.Text.Trim();
                    Class1.EP.topic = txtTopic.Text.Trim();
                    // Turns each "1"/"0" slot back into true/false through Int16.
                    Class1.EP.chk1 = Convert.ToBoolean(Convert.ToInt16(Arr[0]));
                    Class1.EP.chk2 = Convert.ToBoolean(Convert.ToInt16(Arr[1]));
                    Class1.EP.chk3 = Convert.ToBoolean(Convert.ToInt16(Arr[2]));
                    Class1.EP.chk4 = Convert.ToBoolean(Convert.ToInt16(Arr[3]));
                    Class1.EP.chk5 = Convert.ToBoolean(Convert.ToInt16(Arr[4]));
                    Class1.EP.chk6 = Convert.ToBoolean(Convert.ToInt16(Arr[5]));
                    MessageBox.Show(Language.LNG_SaveSuccess);
                }
                else
                {
                    MessageBox.Show(Language.LNG_SaveError);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_SaveError);
            }
        }
        #endregion

        #region frmEmailSet.frmEmailSet_FormClosed
        /// <summary>
        /// frmEmailSet_FormClosed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmEmailSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing both flags here pairs with Load setting them. A later Load refills controls
            // before firstOpen is raised again.
            firstOpen = false;
            Class1.autoUpNum = false;
        }
        #endregion

        #region frmEmailSet.btntest_Click
        /// <summary>
        /// btntest_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btntest_Click(object sender, EventArgs e)
        {
            //检查必填项，如果为空将提示
            if (txtSmtp.Text.Trim() == string.Empty)
            {
                // The test runs on the text currently in the boxes. Each required field is checked
                // in turn, and focus goes to the first one that fails.
                MessageBox.Show(Language.LNG_SmtpNull);
                txtSmtp.Focus();
                return;
            }
            //检查必填项，如果为空将提示
            if (txtPort.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_SmtpPort);
                txtPort.Focus();
                return;
            }
            //检查必填项，如果为空将提示
            if (txtEmail.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_SendAddressNull);
                txtEmail.Focus();
                return;
            }
            //检查必填项，如果为空将提示
            if (txtPassword.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Language.LNG_PasswordError);
                txtPassword.Focus();
                return;
            }
            //检查两次输入的密码是否一致
            if (!object.Equals(txtPassword.Text.Trim(), txtReWrite.Text.Trim()))
            {
                // Unlike btnok_Click, this check always applies, because an empty password has
                // already been rejected above.
                MessageBox.Show(Language.LNG_PasswordError);
                txtPassword.Focus();
                return;
            }
            //检查输收件人是否为空
            if (this.clstReceive.CheckedItems.Count == 0)
            {
                // At least one recipient must be checked before a test send is attempted.
                MessageBox.Show(Language.LNG_NoRecipient);
                return;
            }

            // A new parameter object is built from the unsaved box values, so a test can be run
            // before Save. The stored settings in Class1.EP are left unchanged.
            Class1.EmailParameter ep = new Class1.EmailParameter();
            ep.smtp = txtSmtp.Text.Trim();
            ep.port = txtPort.Text.Trim();
            ep.sende = txtEmail.Text.Trim();
            ep.pwd = txtPassword.Text.Trim();
            // Passes Class1.EAlist, which holds every recipient with its chk flag, together with
            // true.
            Class1.sendEmail(ep, Class1.EAlist, true);
        }
        #endregion

        #region frmEmailSet.chkUpload_CheckedChanged_1
        /// <summary>
        /// chkUpload_CheckedChanged_1
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkUpload_CheckedChanged_1(object sender, EventArgs e)
        {
            // Maps the check box onto the "1"/"0" text that btnSave_Click puts into the AutoUpLoad
            // column. An indeterminate state leaves the last value.
            if (this.chkUpload.CheckState == CheckState.Checked)
            {
                upCheckV = "1";
            }
            else if (this.chkUpload.CheckState == CheckState.Unchecked)
            {
                upCheckV = "0";
            }
        }
        #endregion

        #region frmEmailSet.chkClock_CheckedChanged_1
        /// <summary>
        /// chkClock_CheckedChanged_1
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkClock_CheckedChanged_1(object sender, EventArgs e)
        {
            // Maps the check box onto the "1"/"0" value that btnSave_Click writes to cs_data.
            if (this.chkClock.CheckState == CheckState.Checked)
            {
                clockChenckV = "1";
            }
            else if (this.chkClock.CheckState == CheckState.Unchecked)
            {
                clockChenckV = "0";
            }
        }
        #endregion

        #region frmEmailSet.txtTopic_KeyPress
        /// <summary>
        /// txtTopic_KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtTopic_KeyPress(object sender, KeyPressEventArgs e)
        {
            //屏蔽回车
            if (e.KeyChar == (char)13)
            {
                // Character 13 is the Enter key. Swallowing it keeps the single-line subject from
                // receiving it.
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        #endregion

        #region frmEmailSet.txtPort_KeyPress
        /// <summary>
        /// txtPort_KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //仅允许输入数字
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
            {
                // Accepts key codes 48–57 ('0'–'9') and 8 (Backspace). Every other typed character
                // is dropped, and MaxLength limits the box to 10 characters.
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 控件成员定义
        /// <summary>
        /// Designer-created controls, built and laid out in InitializeComponent.
        /// </summary>
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.GroupBox grpTime;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txtTDefine;
        internal System.Windows.Forms.RadioButton rbtnTDefine;
        internal System.Windows.Forms.RadioButton rbtnTDefault;
        internal System.Windows.Forms.GroupBox grpDate;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtDDdfine;
        internal System.Windows.Forms.RadioButton rbtnDDefine;
        internal System.Windows.Forms.RadioButton rbtnDDefault;
        internal System.Windows.Forms.TabPage TabPage2;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.TextBox TextBox6;
        internal System.Windows.Forms.GroupBox grpAttachment;
        internal System.Windows.Forms.CheckedListBox clstAttachment;
        internal System.Windows.Forms.Button btntest;
        internal System.Windows.Forms.GroupBox grpTopic;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtTopic;
        internal System.Windows.Forms.CheckedListBox clstTopic;
        internal System.Windows.Forms.GroupBox grpReceive;
        internal System.Windows.Forms.CheckedListBox clstReceive;
        internal System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.Label lblREnter;
        internal System.Windows.Forms.TextBox txtReWrite;
        internal System.Windows.Forms.Button btnok;
        internal System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.Label lblSendEmail;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox txtEmail;
        internal System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.CheckBox chkClock;
        internal System.Windows.Forms.CheckBox chkUpload;
        internal System.Windows.Forms.Label lb_Port;
        internal System.Windows.Forms.TextBox txtPort;
        #endregion

        
    }
    #endregion
}
