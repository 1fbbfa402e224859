/*
 * Shows the configuration a data logger reported in the Comm.property byte array, lets the user
 * edit it, and passes the edits back through events for the subscriber to write. On load,
 * InitializeFrm puts localized captions and list items in place, and then RefreshFrm decodes the
 * bytes into the controls. The ID, user, clock and save buttons check their input and call the
 * stored handler delegates directly. After ID, user or clock, the handlers call connHandler and
 * RefreshFrm when the matching Comm flag is set; after save, RefreshFrm runs without a flag check.
 * Shared state lives in static Comm and Class1 members, including Class1.closeFrmP, which timer2
 * polls to close the form from outside. Subscribers should be attached before the buttons are
 * used, because the delegates are invoked without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Globalization;

namespace RC_4H
{
    /// <summary>
    /// The form holds little device state of its own: the edited values waiting to be sent, a
    /// running clock, and two click flags. Every refresh re-reads Comm.property and the Class1
    /// statics, so what it shows always follows the last bytes stored there.
    /// </summary>
    public class FrmParameter : Form
    {
        #region 事件、变量
        /// <summary>
        /// Owns both timers, so the Dispose override releases them together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Drives the device clock shown in txtClock. RefreshFrm turns it on only after it has
        /// worked out the start value in dt.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Enabled from construction and ticks once a second to check the close request flag.
        /// </summary>
        private Timer timer2;
        /// <summary>
        /// RefreshFrm walks this panel's direct children whose names start with "Group" to lock
        /// inputs, so an input placed outside the group boxes would not be locked.
        /// </summary>
        private Panel pnl_group;
        internal GroupBox GroupBox4;
        /// <summary>
        /// MaxLength 10 matches the ten bytes, indexes 138 to 147, that RefreshFrm decodes into it.
        /// </summary>
        private TextBox txtID;
        internal Label IDCaption;
        internal Button btnId;
        internal GroupBox GroupBox3;
        /// <summary>
        /// Display only; timer1_Tick rewrites it every second from dt.
        /// </summary>
        internal TextBox txtClock;
        internal Button btnClock;
        internal GroupBox GroupBox5;
        /// <summary>
        /// TextBox7, TextBox8, TextBox14 and TextBox15 are set by RefreshFrm's switch on status
        /// byte 19.
        /// </summary>
        internal TextBox TextBox7;
        internal TextBox TextBox3;
        internal TextBox TextBox11;
        /// <summary>
        /// Starts with designer text, but InitializeFrm overwrites it with
        /// Class1.RecordingCapacity.
        /// </summary>
        internal TextBox TextBox2;
        internal Label Label16;
        internal TextBox TextBox14;
        internal TextBox TextBox15;
        internal Label Label15;
        internal Label Label12;
        internal Label Label2;
        internal Label Label11;
        internal Label Label7;
        internal Label Label8;
        internal TextBox TextBox6;
        internal TextBox TextBox8;
        internal Label Label6;
        internal GroupBox GroupBox2;
        /// <summary>
        /// Holds up to 100 bytes in the default code page; txtUser_TextChanged_1 adjusts MaxLength
        /// so that multi-byte characters count against that byte budget.
        /// </summary>
        private TextBox txtUser;
        internal Label Label21;
        internal Button btnUser;
        internal GroupBox GroupBox1;
        /// <summary>
        /// textBox5, textBox4 and textBox1 are disabled, hidden boxes. RefreshFrm makes them
        /// visible for some models so they cover cboVoice, cboAlarm and Num_RegulateH.
        /// </summary>
        private TextBox textBox5;
        private TextBox textBox4;
        private TextBox textBox1;
        internal Label label27;
        /// <summary>
        /// Humidity regulation, range plus or minus 20 in steps of 0.1; RefreshFrm shows 0 for
        /// stored values outside that range.
        /// </summary>
        internal NumericUpDown Num_RegulateH;
        internal Label label28;
        internal Label label29;
        internal Label label30;
        internal Label label31;
        internal TextBox txtLimitDownH;
        internal Label label32;
        internal TextBox txtLimitUpH;
        internal Label Label26;
        /// <summary>
        /// ChangeTemp resets the range and step whenever the unit changes: plus or minus 5 by 0.1
        /// for °C, plus or minus 10 by 1 for °F.
        /// </summary>
        internal NumericUpDown Num_RegulateT;
        internal Label Label24;
        internal Label Label20;
        internal Label Label19;
        internal Label Label4;
        internal TextBox txtLimitDownT;
        internal Label Label5;
        private TextBox txtLimitUpT;
        /// <summary>
        /// Item 0 is °C and item 1 is °F. btnSet_Click maps these indexes to the unit byte, and
        /// ChangeTemp selects them.
        /// </summary>
        internal ComboBox cboUnit;
        internal Label Label25;
        internal ComboBox cboVoice;
        internal Label Label23;
        internal Label Label10;
        internal ComboBox cboAlarm;
        internal Label Label17;
        /// <summary>
        /// A NumericUpDown for delay hours from 0 to 6 in half-hour steps. It is read-only, so only
        /// its arrows change it, and delaytime parses its decimal string.
        /// </summary>
        internal NumericUpDown dtpDelay;
        internal Label Label22;
        internal Label Label18;
        /// <summary>
        /// Filled by dtpInterval_ValueChanged with the total time the logger's capacity lasts at
        /// the chosen interval.
        /// </summary>
        internal TextBox txtDataToal;
        internal Label Label13;
        /// <summary>
        /// Station number. TextBox1_KeyPress limits typing to digits, and MaxLength 3 allows up to
        /// 999, which btnSet_Click then caps at 255.
        /// </summary>
        internal TextBox txtAddress;
        internal Label Label1;
        internal ComboBox cboStop;
        /// <summary>
        /// Only the time-of-day part is used, so the longest interval is 23:59:59.
        /// </summary>
        internal DateTimePicker dtpInterval;
        internal Label Label3;
        internal Label Label9;
        internal Label Label14;
        internal Button btnSet;
        internal Button btnExit;
        #region 变量
        /// <summary>
        /// The P fields hold validated values between btnSet_Click's checks and the single
        /// parHandler call. Humidity fields keep old values for models that have no humidity.
        /// </summary>
        private DateTime PInterval;
        private float PLimitUpT;
        private float PlimitDownT;
        private float PLimitUpH;
        private float PlimitDownH;
        private int PDelay;
        private int PAddress;
        private int PStop;
        private int PAlarm;
        private int PVoice;
        private int PUnit;
        private float PRegulateT;
        private float PRegulateH;

        /// <summary>
        /// These delegate fields back the five events below. The button handlers invoke them
        /// directly.
        /// </summary>
        dSetID setIDHandler;
        dSetUser setUserHandler;
        dConn connHandler;
        dClock clockHandler;
        dPar parHandler;
        /// <summary>
        /// sUser and SID let the first click after entering a box select all of its text; the Leave
        /// handlers clear them.
        /// </summary>
        private bool sUser;
        private bool SID;
        /// <summary>
        /// Scratch value for the date and time parses in RefreshFrm and dtpInterval_ValueChanged.
        /// </summary>
        private DateTime restoredDate;
        /// <summary>
        /// Current device clock value; RefreshFrm sets it and timer1_Tick advances it by one second
        /// per tick.
        /// </summary>
        private DateTime dt;
        #endregion

        #region 委托定义
        /// <summary>
        /// 委托 SetID
        /// </summary>
        /// <param name="id">ID</param>
        public delegate void dSetID(string id);
        /// <summary>
        /// 委托 SetUser
        /// </summary>
        /// <param name="User">User</param>
        public delegate void dSetUser(string User);
        /// <summary>
        /// 委托 Conn
        /// </summary>
        public delegate void dConn();
        /// <summary>
        /// 委托 Clock
        /// </summary>
        public delegate void dClock();
        /// <summary>
        /// 委托 Par
        /// </summary>
        /// <param name="interval">间隔</param>
        /// <param name="UpperT">上限</param>
        /// <param name="LowerT">下限</param>
        /// <param name="delay">延迟</param>
        /// <param name="address">站号</param>
        /// <param name="Stop">停止</param>
        /// <param name="Alarm">报警</param>
        /// <param name="Voice">声音</param>
        /// <param name="unit">设定单位</param>
        /// <param name="Regulate">调整值</param>
        public delegate void dPar(DateTime interval, float UpperT, float LowerT, int delay, int address, int Stop, int Alarm, int Voice, int unit, float Regulate, float UpperH, float LowerH, float RegulateH);
        #endregion

        #region 事件定义
        /// <summary>
        /// 点击“设置ID”事件
        /// </summary>
        public event dSetID eSetID
        {
            // Lock-free add. The loop reads the current list, builds a combined list, and stores
            // it only if the field still holds what was read.
            add
            {
                dSetID cpTemp;
                dSetID eTemp = setIDHandler;
                do
                {
                    cpTemp = eTemp;
                    dSetID cpNew = (dSetID)Delegate.Combine(cpTemp, value);
                    // CompareExchange returns the value it found. If another thread changed the
                    // field between the read and the swap, the values differ, and the loop retries
                    // with the newer list.
                    eTemp = System.Threading.Interlocked.CompareExchange(ref setIDHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
            // Same retry loop as add. Delegate.Remove takes out the last matching entry, and it
            // leaves the list unchanged if value is not in it.
            remove
            {
                dSetID cpTemp;
                dSetID eTemp = setIDHandler;
                do
                {
                    cpTemp = eTemp;
                    dSetID cpNew = (dSetID)Delegate.Remove(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref setIDHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
        }
        /// <summary>
        /// 点击“设置User”事件
        /// </summary>
        public event dSetUser eSetUser
        {
            // Same compare-and-swap registration as eSetID, applied to setUserHandler.
            add
            {
                dSetUser cpTemp;
                dSetUser eTemp = setUserHandler;
                do
                {
                    cpTemp = eTemp;
                    dSetUser cpNew = (dSetUser)Delegate.Combine(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref setUserHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
            remove
            {
                dSetUser cpTemp;
                dSetUser eTemp = setUserHandler;
                do
                {
                    cpTemp = eTemp;
                    dSetUser cpNew = (dSetUser)Delegate.Remove(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref setUserHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
        }
        /// <summary>
        /// 重新连接事件
        /// </summary>
        public event dConn eConn
        {
            // Same pattern on connHandler; the button handlers call this after a successful ID,
            // user or clock write.
            add
            {
                dConn cpTemp;
                dConn eTemp = connHandler;
                do
                {
                    cpTemp = eTemp;
                    dConn cpNew = (dConn)Delegate.Combine(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref connHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
            remove
            {
                dConn cpTemp;
                dConn eTemp = connHandler;
                do
                {
                    cpTemp = eTemp;
                    dConn cpNew = (dConn)Delegate.Remove(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref connHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
        }
        /// <summary>
        /// 设置时钟事件
        /// </summary>
        public event dClock eClock
        {
            // Same pattern on clockHandler, which btnClock_Click invokes with no arguments.
            add
            {
                dClock cpTemp;
                dClock eTemp = clockHandler;
                do
                {
                    cpTemp = eTemp;
                    dClock cpNew = (dClock)Delegate.Combine(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref clockHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
            remove
            {
                dClock cpTemp;
                dClock eTemp = clockHandler;
                do
                {
                    cpTemp = eTemp;
                    dClock cpNew = (dClock)Delegate.Remove(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref clockHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
        }
        /// <summary>
        /// 设置参数事件
        /// </summary>
        public event dPar ePar
        {
            // Same pattern on parHandler, which btnSet_Click invokes with all thirteen values in
            // the dPar order.
            add
            {
                dPar cpTemp;
                dPar eTemp = parHandler;
                do
                {
                    cpTemp = eTemp;
                    dPar cpNew = (dPar)Delegate.Combine(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref parHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
            remove
            {
                dPar cpTemp;
                dPar eTemp = parHandler;
                do
                {
                    cpTemp = eTemp;
                    dPar cpNew = (dPar)Delegate.Remove(cpTemp, value);
                    eTemp = System.Threading.Interlocked.CompareExchange(ref parHandler, cpNew, cpTemp);
                } while (eTemp != cpTemp);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Releases the component container, and with it both timers, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree with layout suspended until every child is added. textBox1,
        /// textBox4 and textBox5 are added to GroupBox1 ahead of Num_RegulateH, cboAlarm and
        /// cboVoice at nearly the same coordinates, which puts them in front of those controls once
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnl_group = new System.Windows.Forms.Panel();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.IDCaption = new System.Windows.Forms.Label();
            this.btnId = new System.Windows.Forms.Button();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.txtClock = new System.Windows.Forms.TextBox();
            this.btnClock = new System.Windows.Forms.Button();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.TextBox7 = new System.Windows.Forms.TextBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.TextBox11 = new System.Windows.Forms.TextBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.TextBox14 = new System.Windows.Forms.TextBox();
            this.TextBox15 = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.TextBox8 = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.btnUser = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Num_RegulateH = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtLimitDownH = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtLimitUpH = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.Num_RegulateT = new System.Windows.Forms.NumericUpDown();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtLimitDownT = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtLimitUpT = new System.Windows.Forms.TextBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.cboVoice = new System.Windows.Forms.ComboBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.cboAlarm = new System.Windows.Forms.ComboBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.dtpDelay = new System.Windows.Forms.NumericUpDown();
            this.Label22 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.txtDataToal = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cboStop = new System.Windows.Forms.ComboBox();
            this.dtpInterval = new System.Windows.Forms.DateTimePicker();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnl_group.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pnl_group
            // 
            this.pnl_group.Controls.Add(this.GroupBox4);
            this.pnl_group.Controls.Add(this.GroupBox3);
            this.pnl_group.Controls.Add(this.GroupBox5);
            this.pnl_group.Controls.Add(this.GroupBox2);
            this.pnl_group.Controls.Add(this.GroupBox1);
            this.pnl_group.Controls.Add(this.Label14);
            this.pnl_group.Controls.Add(this.btnSet);
            this.pnl_group.Controls.Add(this.btnExit);
            this.pnl_group.Location = new System.Drawing.Point(0, 0);
            this.pnl_group.Name = "pnl_group";
            this.pnl_group.Size = new System.Drawing.Size(956, 550);
            this.pnl_group.TabIndex = 57;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox4.Controls.Add(this.txtID);
            this.GroupBox4.Controls.Add(this.IDCaption);
            this.GroupBox4.Controls.Add(this.btnId);
            this.GroupBox4.Location = new System.Drawing.Point(671, 109);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(266, 109);
            this.GroupBox4.TabIndex = 63;
            this.GroupBox4.TabStop = false;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(10, 20);
            this.txtID.MaxLength = 10;
            this.txtID.Multiline = true;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(246, 38);
            this.txtID.TabIndex = 54;
            this.txtID.Click += new System.EventHandler(this.txtID_Click);
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            this.txtID.Leave += new System.EventHandler(this.txtID_Leave);
            // 
            // IDCaption
            // 
            this.IDCaption.AutoSize = true;
            this.IDCaption.Location = new System.Drawing.Point(6, 66);
            this.IDCaption.Name = "IDCaption";
            this.IDCaption.Size = new System.Drawing.Size(89, 12);
            this.IDCaption.TabIndex = 44;
            this.IDCaption.Text = "10位数字或字母";
            // 
            // btnId
            // 
            this.btnId.Location = new System.Drawing.Point(34, 81);
            this.btnId.Name = "btnId";
            this.btnId.Size = new System.Drawing.Size(203, 23);
            this.btnId.TabIndex = 55;
            this.btnId.Text = "SetID";
            this.btnId.UseVisualStyleBackColor = true;
            this.btnId.Click += new System.EventHandler(this.btnId_Click);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox3.Controls.Add(this.txtClock);
            this.GroupBox3.Controls.Add(this.btnClock);
            this.GroupBox3.Location = new System.Drawing.Point(667, 14);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(270, 89);
            this.GroupBox3.TabIndex = 64;
            this.GroupBox3.TabStop = false;
            // 
            // txtClock
            // 
            this.txtClock.Enabled = false;
            this.txtClock.Location = new System.Drawing.Point(14, 20);
            this.txtClock.Name = "txtClock";
            this.txtClock.Size = new System.Drawing.Size(246, 21);
            this.txtClock.TabIndex = 57;
            // 
            // btnClock
            // 
            this.btnClock.Location = new System.Drawing.Point(38, 58);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(203, 23);
            this.btnClock.TabIndex = 8;
            this.btnClock.Text = "szjlysz";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // GroupBox5
            // 
            this.GroupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox5.Controls.Add(this.TextBox7);
            this.GroupBox5.Controls.Add(this.TextBox3);
            this.GroupBox5.Controls.Add(this.TextBox11);
            this.GroupBox5.Controls.Add(this.TextBox2);
            this.GroupBox5.Controls.Add(this.Label16);
            this.GroupBox5.Controls.Add(this.TextBox14);
            this.GroupBox5.Controls.Add(this.TextBox15);
            this.GroupBox5.Controls.Add(this.Label15);
            this.GroupBox5.Controls.Add(this.Label12);
            this.GroupBox5.Controls.Add(this.Label2);
            this.GroupBox5.Controls.Add(this.Label11);
            this.GroupBox5.Controls.Add(this.Label7);
            this.GroupBox5.Controls.Add(this.Label8);
            this.GroupBox5.Controls.Add(this.TextBox6);
            this.GroupBox5.Controls.Add(this.TextBox8);
            this.GroupBox5.Controls.Add(this.Label6);
            this.GroupBox5.Location = new System.Drawing.Point(19, 11);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(267, 528);
            this.GroupBox5.TabIndex = 61;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "gzzt";
            // 
            // TextBox7
            // 
            this.TextBox7.Enabled = false;
            this.TextBox7.Location = new System.Drawing.Point(121, 217);
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Size = new System.Drawing.Size(131, 21);
            this.TextBox7.TabIndex = 47;
            // 
            // TextBox3
            // 
            this.TextBox3.Enabled = false;
            this.TextBox3.Location = new System.Drawing.Point(121, 31);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(131, 21);
            this.TextBox3.TabIndex = 46;
            // 
            // TextBox11
            // 
            this.TextBox11.Enabled = false;
            this.TextBox11.Location = new System.Drawing.Point(121, 155);
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Size = new System.Drawing.Size(131, 21);
            this.TextBox11.TabIndex = 45;
            // 
            // TextBox2
            // 
            this.TextBox2.Enabled = false;
            this.TextBox2.Location = new System.Drawing.Point(121, 93);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(131, 21);
            this.TextBox2.TabIndex = 44;
            this.TextBox2.Text = "16000";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(6, 468);
            this.Label16.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(41, 12);
            this.Label16.TabIndex = 27;
            this.Label16.Text = "sjtzsj";
            // 
            // TextBox14
            // 
            this.TextBox14.Enabled = false;
            this.TextBox14.Location = new System.Drawing.Point(121, 403);
            this.TextBox14.Name = "TextBox14";
            this.TextBox14.Size = new System.Drawing.Size(131, 21);
            this.TextBox14.TabIndex = 35;
            // 
            // TextBox15
            // 
            this.TextBox15.Enabled = false;
            this.TextBox15.Location = new System.Drawing.Point(121, 465);
            this.TextBox15.Name = "TextBox15";
            this.TextBox15.Size = new System.Drawing.Size(131, 21);
            this.TextBox15.TabIndex = 26;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(6, 406);
            this.Label15.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(41, 12);
            this.Label15.TabIndex = 34;
            this.Label15.Text = "yjtzsj";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(6, 34);
            this.Label12.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(29, 12);
            this.Label12.TabIndex = 24;
            this.Label12.Text = "xhkl";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 96);
            this.Label2.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(23, 12);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "zkj";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(6, 158);
            this.Label11.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(35, 12);
            this.Label11.TabIndex = 10;
            this.Label11.Text = "yjlcs";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(6, 220);
            this.Label7.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(29, 12);
            this.Label7.TabIndex = 6;
            this.Label7.Text = "gzzt";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(6, 282);
            this.Label8.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(29, 12);
            this.Label8.TabIndex = 7;
            this.Label8.Text = "qdsj";
            // 
            // TextBox6
            // 
            this.TextBox6.Enabled = false;
            this.TextBox6.Location = new System.Drawing.Point(121, 341);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Size = new System.Drawing.Size(131, 21);
            this.TextBox6.TabIndex = 18;
            // 
            // TextBox8
            // 
            this.TextBox8.Enabled = false;
            this.TextBox8.Location = new System.Drawing.Point(121, 279);
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Size = new System.Drawing.Size(131, 21);
            this.TextBox8.TabIndex = 20;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(6, 344);
            this.Label6.MaximumSize = new System.Drawing.Size(115, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(41, 12);
            this.Label6.TabIndex = 5;
            this.Label6.Text = "scljsj";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox2.Controls.Add(this.txtUser);
            this.GroupBox2.Controls.Add(this.Label21);
            this.GroupBox2.Controls.Add(this.btnUser);
            this.GroupBox2.Location = new System.Drawing.Point(671, 235);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(266, 138);
            this.GroupBox2.TabIndex = 62;
            this.GroupBox2.TabStop = false;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(10, 11);
            this.txtUser.Multiline = true;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(246, 59);
            this.txtUser.TabIndex = 53;
            this.txtUser.Click += new System.EventHandler(this.txtUser_Click);
            this.txtUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            this.txtUser.Leave += new System.EventHandler(this.txtUser_Leave);
            this.txtUser.TextChanged += new System.EventHandler(this.txtUser_TextChanged_1);
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(8, 79);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(47, 12);
            this.Label21.TabIndex = 28;
            this.Label21.Text = "100字符";
            // 
            // btnUser
            // 
            this.btnUser.Location = new System.Drawing.Point(34, 106);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(203, 23);
            this.btnUser.TabIndex = 52;
            this.btnUser.Text = "szyhxx";
            this.btnUser.UseVisualStyleBackColor = true;
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupBox1.Controls.Add(this.textBox5);
            this.GroupBox1.Controls.Add(this.textBox4);
            this.GroupBox1.Controls.Add(this.textBox1);
            this.GroupBox1.Controls.Add(this.label27);
            this.GroupBox1.Controls.Add(this.Num_RegulateH);
            this.GroupBox1.Controls.Add(this.label28);
            this.GroupBox1.Controls.Add(this.label29);
            this.GroupBox1.Controls.Add(this.label30);
            this.GroupBox1.Controls.Add(this.label31);
            this.GroupBox1.Controls.Add(this.txtLimitDownH);
            this.GroupBox1.Controls.Add(this.label32);
            this.GroupBox1.Controls.Add(this.txtLimitUpH);
            this.GroupBox1.Controls.Add(this.Label26);
            this.GroupBox1.Controls.Add(this.Num_RegulateT);
            this.GroupBox1.Controls.Add(this.Label24);
            this.GroupBox1.Controls.Add(this.Label20);
            this.GroupBox1.Controls.Add(this.Label19);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtLimitDownT);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.txtLimitUpT);
            this.GroupBox1.Controls.Add(this.cboUnit);
            this.GroupBox1.Controls.Add(this.Label25);
            this.GroupBox1.Controls.Add(this.cboVoice);
            this.GroupBox1.Controls.Add(this.Label23);
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.cboAlarm);
            this.GroupBox1.Controls.Add(this.Label17);
            this.GroupBox1.Controls.Add(this.dtpDelay);
            this.GroupBox1.Controls.Add(this.Label22);
            this.GroupBox1.Controls.Add(this.Label18);
            this.GroupBox1.Controls.Add(this.txtDataToal);
            this.GroupBox1.Controls.Add(this.Label13);
            this.GroupBox1.Controls.Add(this.txtAddress);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.cboStop);
            this.GroupBox1.Controls.Add(this.dtpInterval);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label9);
            this.GroupBox1.Location = new System.Drawing.Point(292, 11);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(369, 528);
            this.GroupBox1.TabIndex = 58;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "jlsx";
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(152, 234);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(105, 21);
            this.textBox5.TabIndex = 75;
            this.textBox5.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Enabled = false;
            this.textBox4.Location = new System.Drawing.Point(152, 199);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(105, 21);
            this.textBox4.TabIndex = 74;
            this.textBox4.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(150, 478);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(105, 21);
            this.textBox1.TabIndex = 73;
            this.textBox1.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(292, 486);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 12);
            this.label27.TabIndex = 72;
            this.label27.Text = "%RH";
            // 
            // Num_RegulateH
            // 
            this.Num_RegulateH.DecimalPlaces = 1;
            this.Num_RegulateH.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Num_RegulateH.Location = new System.Drawing.Point(150, 478);
            this.Num_RegulateH.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.Num_RegulateH.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.Num_RegulateH.Name = "Num_RegulateH";
            this.Num_RegulateH.Size = new System.Drawing.Size(122, 21);
            this.Num_RegulateH.TabIndex = 44;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(9, 480);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 70;
            this.label28.Text = "Regulate";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(292, 451);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(23, 12);
            this.label29.TabIndex = 69;
            this.label29.Text = "%RH";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(292, 416);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(23, 12);
            this.label30.TabIndex = 68;
            this.label30.Text = "%RH";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(9, 411);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 64;
            this.label31.Text = "sx";
            // 
            // txtLimitDownH
            // 
            this.txtLimitDownH.Location = new System.Drawing.Point(150, 442);
            this.txtLimitDownH.MaxLength = 5;
            this.txtLimitDownH.Name = "txtLimitDownH";
            this.txtLimitDownH.Size = new System.Drawing.Size(122, 21);
            this.txtLimitDownH.TabIndex = 43;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 445);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 65;
            this.label32.Text = "xx";
            // 
            // txtLimitUpH
            // 
            this.txtLimitUpH.Location = new System.Drawing.Point(150, 408);
            this.txtLimitUpH.MaxLength = 5;
            this.txtLimitUpH.Name = "txtLimitUpH";
            this.txtLimitUpH.Size = new System.Drawing.Size(122, 21);
            this.txtLimitUpH.TabIndex = 42;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(292, 379);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(23, 12);
            this.Label26.TabIndex = 63;
            this.Label26.Text = "°C";
            // 
            // Num_RegulateT
            // 
            this.Num_RegulateT.DecimalPlaces = 1;
            this.Num_RegulateT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Num_RegulateT.Location = new System.Drawing.Point(150, 373);
            this.Num_RegulateT.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Num_RegulateT.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.Num_RegulateT.Name = "Num_RegulateT";
            this.Num_RegulateT.Size = new System.Drawing.Size(122, 21);
            this.Num_RegulateT.TabIndex = 41;
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(9, 375);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(53, 12);
            this.Label24.TabIndex = 61;
            this.Label24.Text = "Regulate";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(292, 344);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(23, 12);
            this.Label20.TabIndex = 60;
            this.Label20.Text = "°C";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(292, 309);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(23, 12);
            this.Label19.TabIndex = 59;
            this.Label19.Text = "°C";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(9, 303);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(17, 12);
            this.Label4.TabIndex = 55;
            this.Label4.Text = "sx";
            // 
            // txtLimitDownT
            // 
            this.txtLimitDownT.Location = new System.Drawing.Point(150, 338);
            this.txtLimitDownT.MaxLength = 5;
            this.txtLimitDownT.Name = "txtLimitDownT";
            this.txtLimitDownT.Size = new System.Drawing.Size(122, 21);
            this.txtLimitDownT.TabIndex = 40;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(9, 341);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(17, 12);
            this.Label5.TabIndex = 56;
            this.Label5.Text = "xx";
            // 
            // txtLimitUpT
            // 
            this.txtLimitUpT.Location = new System.Drawing.Point(150, 303);
            this.txtLimitUpT.MaxLength = 5;
            this.txtLimitUpT.Name = "txtLimitUpT";
            this.txtLimitUpT.Size = new System.Drawing.Size(122, 21);
            this.txtLimitUpT.TabIndex = 39;
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.cboUnit.Location = new System.Drawing.Point(152, 269);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(121, 20);
            this.cboUnit.TabIndex = 38;
            this.cboUnit.Text = "°C";
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            this.cboUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboUnit_KeyPress);
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(9, 272);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(35, 12);
            this.Label25.TabIndex = 53;
            this.Label25.Text = "TUnit";
            // 
            // cboVoice
            // 
            this.cboVoice.FormattingEnabled = true;
            this.cboVoice.Location = new System.Drawing.Point(152, 235);
            this.cboVoice.Name = "cboVoice";
            this.cboVoice.Size = new System.Drawing.Size(121, 20);
            this.cboVoice.TabIndex = 37;
            this.cboVoice.Text = "禁止";
            this.cboVoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboVoice_KeyPress);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(9, 235);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(53, 12);
            this.Label23.TabIndex = 51;
            this.Label23.Text = "VoiceSet";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(9, 203);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(53, 12);
            this.Label10.TabIndex = 50;
            this.Label10.Text = "AlarmSet";
            // 
            // cboAlarm
            // 
            this.cboAlarm.FormattingEnabled = true;
            this.cboAlarm.Location = new System.Drawing.Point(152, 200);
            this.cboAlarm.Name = "cboAlarm";
            this.cboAlarm.Size = new System.Drawing.Size(121, 20);
            this.cboAlarm.TabIndex = 36;
            this.cboAlarm.Text = "禁止";
            this.cboAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboAlarm_KeyPress);
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(292, 95);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(11, 12);
            this.Label17.TabIndex = 40;
            this.Label17.Text = "H";
            // 
            // dtpDelay
            // 
            this.dtpDelay.BackColor = System.Drawing.SystemColors.Window;
            this.dtpDelay.DecimalPlaces = 1;
            this.dtpDelay.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.dtpDelay.Location = new System.Drawing.Point(152, 93);
            this.dtpDelay.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.dtpDelay.Name = "dtpDelay";
            this.dtpDelay.ReadOnly = true;
            this.dtpDelay.Size = new System.Drawing.Size(124, 21);
            this.dtpDelay.TabIndex = 33;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(9, 98);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(59, 12);
            this.Label22.TabIndex = 37;
            this.Label22.Text = "DelayTime";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(292, 25);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(35, 12);
            this.Label18.TabIndex = 36;
            this.Label18.Text = "H:M:S";
            // 
            // txtDataToal
            // 
            this.txtDataToal.Enabled = false;
            this.txtDataToal.Location = new System.Drawing.Point(152, 57);
            this.txtDataToal.Name = "txtDataToal";
            this.txtDataToal.Size = new System.Drawing.Size(124, 21);
            this.txtDataToal.TabIndex = 32;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(9, 60);
            this.Label13.MaximumSize = new System.Drawing.Size(151, 0);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(29, 12);
            this.Label13.TabIndex = 32;
            this.Label13.Text = "jlsc";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(152, 129);
            this.txtAddress.MaxLength = 3;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(120, 21);
            this.txtAddress.TabIndex = 34;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox1_KeyPress);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(9, 132);
            this.Label1.MaximumSize = new System.Drawing.Size(151, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(17, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "zh";
            // 
            // cboStop
            // 
            this.cboStop.FormattingEnabled = true;
            this.cboStop.Location = new System.Drawing.Point(152, 165);
            this.cboStop.Name = "cboStop";
            this.cboStop.Size = new System.Drawing.Size(121, 20);
            this.cboStop.TabIndex = 35;
            this.cboStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboStop_KeyPress);
            // 
            // dtpInterval
            // 
            this.dtpInterval.CustomFormat = "HH:mm:ss";
            this.dtpInterval.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInterval.Location = new System.Drawing.Point(152, 21);
            this.dtpInterval.Name = "dtpInterval";
            this.dtpInterval.ShowUpDown = true;
            this.dtpInterval.Size = new System.Drawing.Size(124, 21);
            this.dtpInterval.TabIndex = 31;
            this.dtpInterval.Value = new System.DateTime(2010, 7, 6, 23, 59, 59, 0);
            this.dtpInterval.ValueChanged += new System.EventHandler(this.dtpInterval_ValueChanged);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(9, 25);
            this.Label3.MaximumSize = new System.Drawing.Size(151, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(29, 12);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "jljg";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(9, 164);
            this.Label9.MaximumSize = new System.Drawing.Size(151, 0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(29, 12);
            this.Label9.TabIndex = 8;
            this.Label9.Text = "ajtz";
            // 
            // Label14
            // 
            this.Label14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Label14.AutoEllipsis = true;
            this.Label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label14.ForeColor = System.Drawing.Color.Red;
            this.Label14.Location = new System.Drawing.Point(677, 390);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(259, 44);
            this.Label14.TabIndex = 57;
            this.Label14.Text = "0";
            // 
            // btnSet
            // 
            this.btnSet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSet.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSet.Location = new System.Drawing.Point(677, 476);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 50);
            this.btnSet.TabIndex = 59;
            this.btnSet.Text = "csbc";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.Font = new System.Drawing.Font("宋体", 12F);
            this.btnExit.Location = new System.Drawing.Point(837, 476);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 50);
            this.btnExit.TabIndex = 60;
            this.btnExit.Text = "tc";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(959, 550);
            this.Controls.Add(this.pnl_group);
            this.Name = "FrmParameter";
            this.Text = "FrmParameter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmParameter_FormClosed);
            this.Load += new System.EventHandler(this.FrmParameter_Load);
            this.pnl_group.ResumeLayout(false);
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDelay)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// After the designer setup, attaches the shared numeric key filter to the four limit
        /// boxes. The designer wiring does not cover them, so typing there would be unfiltered
        /// without these lines.
        /// </summary>
        public FrmParameter()
        {
            InitializeComponent();
            // 绑定“限制TextBox输入字符”事件
            this.txtLimitUpT.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtLimitDownT.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtLimitUpH.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtLimitDownH.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        /// <summary>
        /// The order matters. InitializeFrm fills the combo lists first, because RefreshFrm sets
        /// SelectedIndex on them, and setting an index on an empty ComboBox throws.
        /// </summary>
        private void FrmParameter_Load(object sender, EventArgs e)
        {
            InitializeFrm();
            RefreshFrm();
            // Clears any leftover close request, so timer2 does not shut this new form on its
            // first tick.
            Class1.closeFrmP = false;
            // Centers the panel using integer division; a form narrower than the panel gets a
            // negative offset.
            this.pnl_group.Location = new System.Drawing.Point((this.Width - this.pnl_group.Width) / 2, (this.Height - this.pnl_group.Height) / 2);
        }
        /// <summary>
        /// Only sets text and list items from Language strings; it reads no device bytes except the
        /// capacity figure.
        /// </summary>
        private void InitializeFrm()
        {
            #region 初始化窗体
            //界面文本标签更换为当前语言
            this.Text = Language.LNG_ParameterInformation;           //站点信息
            this.Label1.Text = Language.LNG_StationNo;               //站号
            this.Label3.Text = Language.LNG_RecordInterval;          //记录间隔
            this.Label4.Text = Language.LNG_Temperature + Language.LNG_UpperLimit;//温度上限
            this.Label5.Text = Language.LNG_Temperature + Language.LNG_LowerLimit;//温度下限
            this.Label6.Text = Language.LNG_LastOnlineTime;          //最后上线时间
            this.Label7.Text = Language.LNG_WorkStatus;              //工作状态
            this.Label8.Text = Language.LNG_StartTime;               //启动时间
            this.Label9.Text = Language.LNG_StopByButton;            //按键停止
            this.Label11.Text = Language.LNG_RecordedCount;          //已纪录点数
            this.btnExit.Text = Language.LNG_Exit;                   //退出
            this.btnSet.Text = Language.LNG_Save;                    //保存
            this.Label14.Text = Language.LNG_SaveParamterWarning;    //当您确认设置无误后呀点击保存按键，将记录参数写入LOGE并清除记录数据
            this.btnClock.Text = Language.LNG_ClockOfDataLogger;     //设置挤记录仪时间


            // Item order is significant: index 0 reads back from a stop byte at or below 0x20, and
            // btnSet_Click writes 0x13 for index 0 and 0x31 for index 1.
            cboStop.Items.Clear();
            cboStop.Items.Add(Language.LNG_Permit);             //允许
            cboStop.Items.Add(Language.LNG_Prohibit);           //禁止
            cboVoice.Items.Clear();
            cboVoice.Items.Add(Language.LNG_Permit);            //允许
            cboVoice.Items.Add(Language.LNG_Prohibit);          //禁止
            // Indexes 0, 1 and 2 correspond to the alarm byte values 0, 3 and 10, both in
            // RefreshFrm and in btnSet_Click.
            cboAlarm.Items.Clear();
            cboAlarm.Items.Add(Language.LNG_Prohibit);          //禁止

            cboAlarm.Items.Add(Language.LNG_3Time);                      //3次

            cboAlarm.Items.Add(Language.LNG_10Time);                     //10次

            GroupBox1.Text = Language.LNG_RecordProperty;       //记录属性
            Label15.Text = Language.LNG_ExpectedStopTime;            //预期停止时间
            Label13.Text = Language.LNG_RecordTimeLength;            //记录时长
            GroupBox2.Text = Language.LNG_UserInformation;           //用户信息
            Label21.Text = Language.LNG_InputCharacters;             //输入字符
            IDCaption.Text = Language.LNG_IDLength;                  //ID号
            btnUser.Text = Language.LNG_SetUserInformation;          //设置用户信息
            GroupBox3.Text = Language.LNG_Clock;                     //时钟
            GroupBox5.Text = Language.LNG_WorkStatus;                //工作状态
            Label16.Text = Language.LNG_ActualStopTime;              //实际停止时间
            Label12.Text = Language.LNG_ModelPassword;               //型号
            Label2.Text = Language.LNG_TotalSpace;                   //总空量
            GroupBox4.Text = Language.LNG_Number;                    //编号
            btnId.Text = Language.LNG_SetNumber;                     //设置编号
            Label22.Text = Language.LNG_DelayTime;                   //延迟时间
            Label10.Text = Language.LNG_AlarmSetting;
            Label23.Text = Language.LNG_VoiceSet;
            Label25.Text = Language.LNG_TemUnit;
            Label24.Text = Language.LNG_Temperature + Language.LNG_Regulate;
            //增加湿度的上下限和调整值
            label31.Text = Language.LNG_Humidity + Language.LNG_UpperLimit;
            label32.Text = Language.LNG_Humidity + Language.LNG_LowerLimit;
            label28.Text = Language.LNG_Humidity + Language.LNG_Regulate;
            // Shows the capacity used by the expected stop and total record time calculations.
            TextBox2.Text = Class1.RecordingCapacity.ToString();
            #endregion
        }





        /// <summary>
        /// 刷新内容
        /// </summary>
        private void RefreshFrm()
        {
            // An exception that no inner try catches ends the refresh with a message box showing
            // it. Controls filled before that point keep their new values.
            try
            {
                int intDT;
                int iLastIndex;
                DateTime dtStopAT;
                double delaySeconds;
                #region 非参数设置时的状态
                // Outside parameter-setting work mode the form becomes read-only: inputs are
                // disabled, and the save warning and save button are hidden.
                if (Class1.nowWork != Language.LNG_ParameterSet)
                {
                    foreach (Control ctrl in pnl_group.Controls)
                    {
                        if (ctrl.Name.StartsWith("Group"))
                        {
                            foreach (Control item in ctrl.Controls)
                            {
                                // Only controls whose names start with one of these prefixes are
                                // disabled. Labels and the display-only text boxes are left as
                                // they are.
                                if (item.Name.StartsWith("txt") | item.Name.StartsWith("btn") | item.Name.StartsWith("cbo") | item.Name.StartsWith("dtp") | item.Name.StartsWith("Check") | item.Name.StartsWith("Num"))
                                {
                                    item.Enabled = false;
                                }
                            }
                        }
                    }
                    this.Label14.Visible = false;
                    this.btnSet.Visible = false;
                }
                #endregion
                //显示型号
                TextBox3.Text = Class1.Model;
                #region 根据机型初始化部分组件是否可视
                // Models without humidity get the humidity inputs disabled and their captions
                // greyed.
                if (Class1.Model == Language.LNG_RC4 | Class1.Model == Language.LNG_RC_4)
                {
                    txtLimitUpH.Enabled = false;
                    txtLimitDownH.Enabled = false;
                    Num_RegulateH.Enabled = false;
                    label31.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label32.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label28.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label27.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label29.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label30.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    // textBox1 is in front of Num_RegulateH at the same position, so showing it
                    // hides the regulation box behind an empty, disabled one.
                    textBox1.Visible = true;
                }
                else if (Class1.Model == Language.LNG_RC5)
                {
                    txtLimitUpH.Enabled = false;
                    txtLimitDownH.Enabled = false;
                    Num_RegulateH.Enabled = false;
                    cboAlarm.Enabled = false;
                    cboVoice.Enabled = false;
                    label31.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label32.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label28.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    Label10.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    Label23.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label27.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label29.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    label30.ForeColor = System.Drawing.SystemColors.ButtonShadow;
                    textBox1.Visible = true;
                    textBox5.Visible = true;
                    textBox4.Visible = true;
                }
                #endregion
                #region 设置记录间隔
                //获取设定间隔时间（数值转为TOD时间）
                try
                {
                    // Bytes 5, 6 and 7 are hours, minutes and seconds, joined after a fixed date
                    // so they parse as a full DateTime in Class1.cultureInfoUS.
                    string intervalText = "2000-01-01 " + Comm.property[5] + ":" + Comm.property[6] + ":" + Comm.property[7];
                    DateTime.TryParse(intervalText, Class1.cultureInfoUS,
                        System.Globalization.DateTimeStyles.None, out restoredDate);
                    // Setting the picker raises dtpInterval_ValueChanged, which enforces the
                    // 10-second minimum and fills txtDataToal. If the parse failed, restoredDate
                    // is DateTime.MinValue, which the picker rejects, and control lands in the
                    // catch.
                    this.dtpInterval.Value = restoredDate;
                    //计算数值
                    Class1.Interval = Convert.ToInt32(Comm.property[5]) * 3600 + Convert.ToInt32(Comm.property[6]) * 60 + Convert.ToInt32(Comm.property[7]);
                }
                catch (Exception)
                {
                    // Fallback: the picker gets whatever this parse yields, and Class1.Interval is
                    // set to 10 seconds.
                    DateTime.TryParse("2000-01-01 ",
                        Class1.cultureInfoUS,
                        System.Globalization.DateTimeStyles.None, out restoredDate);
                    this.dtpInterval.Value = restoredDate;
                    Class1.Interval = 10;
                }
                //显示时间格式
                Class1.str_Interval = Convert.ToInt32(Class1.Interval / 3600) + ":" + Convert.ToInt32(Class1.Interval % 3600 / 60) + ":" + Convert.ToInt32(Class1.Interval % 3600 % 60) + " " + "H:M:S";
                #endregion
                #region 根据参数设置工作状态
                try
                {
                    //启动或停止时间
                    restoredDate = DateTime.Parse(Convert.ToInt32(Comm.property[12]) * (256) + Convert.ToInt32(Comm.property[13]) + "-" + Comm.property[14] + "-" + Comm.property[15] + " " + Comm.property[16] + ":" + Comm.property[17] + ":" + Comm.property[18], Class1.cultureInfoUS, System.Globalization.DateTimeStyles.None);
                    //显示启动时间
                    this.TextBox6.Text = restoredDate.ToString(Class1.datetype + " " + Class1.timetype);
                }
                catch (Exception)
                {
                    // A fixed text is shown when the bytes do not form a valid date and time.
                    this.TextBox6.Text = "2000-01-01 01:01:10";//未工作则赋值为2000-01-01 01:01:10
                }
                try
                {
                    // StartTime is overwritten from bytes 20 to 26 only when status byte 19 is
                    // non-zero, so a stopped-never-started logger keeps the previous
                    // Comm.StartTime.
                    if (Comm.property[19] != 0)
                    {
                        DateTime.TryParse(Comm.property[20] * 256 + Comm.property[21] + "-" + Comm.property[22] + "-" + Comm.property[23] + " " + Comm.property[24] + ":" + Comm.property[25] + ":" + Comm.property[26], Class1.cultureInfoUS, System.Globalization.DateTimeStyles.None, out restoredDate);
                        Comm.StartTime = restoredDate;
                    }
                }

                catch (Exception)
                {
                    // TryParse does not throw, so this catch only runs if reading the bytes
                    // themselves fails.
                    DateTime.TryParse("2000-01-01 01:01:10", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out restoredDate);
                    Comm.StartTime = restoredDate;
                }
                #endregion
                #region 显示一般参数
                //串口站号
                this.txtAddress.Text = Convert.ToString(Comm.property[1]);
                //显示延迟时间
                this.dtpDelay.Value = Convert.ToDecimal(Class1.DelayValue(Comm.property[148]));
                //根据停止时间参数计算纪录满时所需时间,并显示预计停止时间
                //计算预计停止时间
                intDT = this.dtpInterval.Value.Hour * 3600 + this.dtpInterval.Value.Minute * 60 + this.dtpInterval.Value.Second;
                //从纪录开始参数、纪录点数、延迟时间估算
                switch (Comm.property[19])
                {
                    case 0:
                        this.TextBox7.Text = Language.LNG_NoStart;//未启动
                        this.TextBox8.Text = Language.LNG_NoStart;//未启动
                        this.TextBox14.Text = Language.LNG_NoStart;//未启动
                        TextBox15.Text = Language.LNG_NoStart;//未停止
                        break;
                    // Expected stop is the start plus one interval per remaining record. For
                    // example, capacity 16000 at 60 seconds gives 15999 × 60 = 959940 seconds
                    // after start.
                    case 1:
                        this.TextBox7.Text = Language.LNG_Start;//启动
                        this.TextBox8.Text = Comm.StartTime.ToString(Class1.datetype + " " + Class1.timetype);
                        //显示预期停止时间
                        this.TextBox14.Text = Comm.StartTime.AddSeconds((Class1.RecordingCapacity - 1) * intDT).ToString(Class1.datetype + " " + Class1.timetype);
                        TextBox15.Text = Language.LNG_NotStopped;//未停止

                        break;
                    case 2:
                        this.TextBox7.Text = Language.LNG_Stop;//停止
                        //从记录停止地址参数获取停止时间
                        this.TextBox8.Text = Comm.StartTime.ToString(Class1.datetype + " " + Class1.timetype);
                        // Number of records taken, read as a 16-bit value from bytes 29 and 30.
                        iLastIndex = Comm.property[29] * 256 + Comm.property[30];
                        //计算停止时间
                        dtStopAT = Comm.StartTime.AddSeconds(Class1.Interval * (iLastIndex - 1));
                        this.TextBox14.Text = Comm.StartTime.AddSeconds(((Class1.RecordingCapacity - 1) * Class1.Interval)).ToString(Class1.datetype + " " + Class1.timetype);
                        this.TextBox15.Text = dtStopAT.ToString(Class1.datetype + " " + Class1.timetype);
                        break;
                    case 3:
                        // The delay picker holds hours. For example, 1.5 becomes 5400 seconds and
                        // is added to the expected stop.
                        delaySeconds = (double)this.dtpDelay.Value * 60 * 60;
                        this.TextBox7.Text = Language.LNG_DelayStart;//延迟启动

                        this.TextBox8.Text = Comm.StartTime.ToString(Class1.datetype + " " + Class1.timetype);
                        this.TextBox14.Text = Comm.StartTime.AddSeconds((Class1.RecordingCapacity - 1) * intDT + (delaySeconds)).ToString(Class1.datetype + " " + Class1.timetype);
                        TextBox15.Text = Language.LNG_NotStopped;//未停止
                        break;
                }
                //上次停止方式
                if (Comm.property[27] <= 0x20)
                {
                    // A byte at or below 0x20 selects the first item. btnSet_Click writes 0x13 or
                    // 0x31, so a saved choice reads back as the same item.
                    this.cboStop.SelectedIndex = 0;
                }
                else
                {
                    this.cboStop.SelectedIndex = 1;
                }
                //已纪录点数
                this.TextBox11.Text = Convert.ToString(Comm.property[29] * (256) + Comm.property[30]);
                //最后上线时间
                try
                {
                    // Right after a clock write the form shows the PC's current time instead of
                    // the device bytes, and it clears the flag so the next refresh reads the
                    // device again.
                    if (Comm.SetClock)
                    {
                        // Formats Now in the US culture and parses it back with the same culture,
                        // which keeps the value at whole-second precision.
                        DateTime.TryParse(System.DateTime.Now.ToString(Class1.cultureInfoUS), Class1.cultureInfoUS, System.Globalization.DateTimeStyles.None, out dt);
                        Comm.SetClock = false;
                    }
                    else
                    {
                        // Device clock: the year comes from bytes 31 and 32, and month through
                        // second from bytes 33 to 37.
                        DateTime.TryParse(Comm.property[31] * 256 + Comm.property[32] + "-" + Comm.property[33] + "-" + Comm.property[34] + " " + Comm.property[35] + ":" + Comm.property[36] + ":" + Comm.property[37], Class1.cultureInfoUS, System.Globalization.DateTimeStyles.None, out dt);
                    }

                }
                catch (Exception)
                {
                    // TryParse does not throw, so this runs only if reading the bytes fails.
                    DateTime.TryParse("2000-01-01 01:01:01", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt);
                }
                // Starting the timer here means txtClock first shows dt plus one second, one tick
                // after the refresh.
                this.timer1.Enabled = true;
                #endregion
                #region 显示用户信息
                // Bytes 38 to 137 are the 100-byte user information area.
                byte[] userCode = new Byte[100];
                for (int i = 38; i <= 137; i++)
                {
                    userCode[i - 38] = Comm.property[i];
                }
                // Code page 0 selects the system default ANSI encoding, the same one
                // txtUser_TextChanged_1 uses to count bytes.
                this.txtUser.Text = System.Text.Encoding.GetEncoding(0).GetString(userCode);
                // Bytes 138 to 147 hold the 10-byte ID shown in txtID.
                byte[] IDbyte = new Byte[10];
                for (int i = 138; i <= 147; i++)
                {
                    IDbyte[i - 138] = Comm.property[i];
                }
                //ID号
                this.txtID.Text = System.Text.Encoding.GetEncoding(0).GetString(IDbyte);
                #endregion
                #region 声音设定
                // The voice byte uses the same at-or-below-0x20 rule as the stop byte, and it
                // round-trips with the 0x13 and 0x31 values btnSet_Click writes.
                if (Comm.property[149] <= 0x20)
                {
                    this.cboVoice.SelectedIndex = 0;
                }
                else
                {
                    this.cboVoice.SelectedIndex = 1;
                }
                #endregion
                #region 超温报警设定
                // The alarm byte values 0, 3 and 10 map to list indexes 0, 1 and 2. Any other
                // value falls back to the first item.
                if (Comm.property[150] == 0)
                {
                    this.cboAlarm.SelectedIndex = 0;
                }
                else if (Comm.property[150] == 3)
                {
                    this.cboAlarm.SelectedIndex = 1;
                }
                else if (Comm.property[150] == 10)
                {
                    this.cboAlarm.SelectedIndex = 2;
                }
                else
                {
                    this.cboAlarm.SelectedIndex = 0;
                }
                #endregion
                #region 温度单位
                //温度单位
                if (Comm.property[151] <= 0x20)
                {
                    // A byte at or below 0x20 means °F. btnSet_Click writes 0x13 for °F and 0x31
                    // for °C, so the mapping round-trips.
                    Class1.TemUnit = "°F";
                }
                else
                {
                    Class1.TemUnit = "°C";
                }
                // Fills the temperature limits and regulation in the chosen unit, and selects the
                // matching cboUnit item.
                ChangeTemp(Class1.TemUnit);
                #endregion
                #region 湿度型号读取湿度上下限
                //湿度型号需要读取湿度上下限和调节值
                if (Class1.Model == Language.LNG_RC4HA || Class1.Model == Language.LNG_RC4HC || Class1.Model == Language.LNG_RC4HD || Class1.Model == Language.LNG_RC4HE ||Class1.Model == Language.LNG_EC4A ||Class1.Model == Language.LNG_EC4C)
                {
                    //湿度上限
                    if (Comm.property[153] * 256 + Comm.property[154] > 32767)
                    {
                        // The pair is a signed 16-bit value in tenths. For example, bytes 0xFF and
                        // 0x9C give 65436, and 6543.6 − 6553.6 = −10.0.
                        this.txtLimitUpH.Text = Convert.ToString(Math.Round(((Comm.property[153] * 256 + Comm.property[154]) / 10d) - 6553.6, 1));
                    }
                    else
                    {
                        this.txtLimitUpH.Text = ((Comm.property[153] * 256 + Comm.property[154]) / 10d).ToString("0.0");
                    }
                    //湿度下限
                    if (Comm.property[155] * 256 + Comm.property[156] > 32767)
                    {
                        // The lower humidity limit uses the same signed tenths decoding, from
                        // bytes 155 and 156.
                        this.txtLimitDownH.Text = Convert.ToString(Math.Round(((Comm.property[155] * 256 + Comm.property[156]) / 10d) - 6553.6, 1));
                    }
                    else
                    {
                        this.txtLimitDownH.Text = ((Comm.property[155] * 256 + Comm.property[156]) / 10d).ToString("0.0");
                    }
                    //湿度调节值
                    if (Comm.property[157] * 256 + Comm.property[158] > 32767)
                    {
                        // Regulation from bytes 157 and 158. A negative result below −20 is shown
                        // as 0, which keeps the value within Num_RegulateH's range so setting it
                        // does not throw.
                        if ((decimal)Math.Round(((Comm.property[157] * 256 + Comm.property[158]) / 10d) - 6553.6, 1) < -20)
                        {
                            Num_RegulateH.Value = 0;
                        }
                        else
                        {
                            Num_RegulateH.Value = (decimal)Math.Round(((Comm.property[157] * 256 + Comm.property[158]) / 10d) - 6553.6, 1);
                        }
                    }
                    else
                    {
                        // A positive result above 20 is likewise shown as 0.
                        if ((decimal)Math.Round(((Comm.property[157] * 256 + Comm.property[158]) / 10d), 1) > 20)
                        {
                            Num_RegulateH.Value = 0;
                        }
                        else
                        {
                            Num_RegulateH.Value = (decimal)Math.Round(((Comm.property[157] * 256 + Comm.property[158]) / 10d), 1);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 时间定时器事件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // start and the updated dt hold the same value; the clock display advances one second
            // per timer1 tick.
            DateTime start = this.dt.AddSeconds(1);
            dt = dt.AddSeconds(1);
            txtClock.Text = start.ToString(Class1.datetype + " " + Class1.timetype);
        }
        /// <summary>
        /// 根据温度单位转换温度显示
        /// </summary>
        /// <param name="unit">温度单位</param>
        private void ChangeTemp(string unit)
        {
            try
            {
                // Byte 152 holds regulation in tenths as a signed byte. For example, 251 gives
                // 25.1, and because it is above 127, 25.1 − 25.6 = −0.5 °C.
                float RegulateT = Comm.property[152] / 10f;
                // Setting SelectedIndex can raise cboUnit_SelectedIndexChanged, which calls back
                // here with the combo text. The nested call sets the same index, so the event does
                // not fire again.
                if (unit == "°F")
                {
                    this.cboUnit.SelectedIndex = 1;
                    // The range is set before Value so that the value assigned below is accepted
                    // by the control.
                    Num_RegulateT.Maximum = 10;
                    Num_RegulateT.Minimum = -10;
                    Num_RegulateT.Increment = 1;
                    //温度调节值
                    if (Comm.property[152] > 127)
                    {
                        // °F regulation is shown in half-degree units. For example, −0.5 becomes
                        // −1.0; results below −10 show 0.
                        if ((decimal)Math.Round(((RegulateT - 25.6) / 0.5d), 1) < -10)
                        {
                            Num_RegulateT.Value = 0;
                        }
                        else
                        {
                            Num_RegulateT.Value = (decimal)Math.Round(((RegulateT - 25.6) / 0.5d), 1);
                        }
                    }
                    else
                    {
                        if ((decimal)Math.Round((RegulateT / 0.5d), 1) > 10)
                        {
                            Num_RegulateT.Value = 0;
                        }
                        else
                        {
                            // For example, byte 15 gives 1.5, and 1.5 / 0.5 = 3.0. Results above
                            // 10 show 0.
                            Num_RegulateT.Value = (decimal)Math.Round((RegulateT / 0.5d), 1);
                        }
                    }
                }
                else
                {
                    this.cboUnit.SelectedIndex = 0;
                    Num_RegulateT.Maximum = 5;
                    Num_RegulateT.Minimum = -5;
                    Num_RegulateT.Increment = (decimal)0.1;
                    //温度调节值
                    if (Comm.property[152] > 127)
                    {
                        if ((decimal)Math.Round((RegulateT - 25.6), 1) < -5)
                        {
                            Num_RegulateT.Value = 0;
                        }
                        else
                        {
                            // For example, byte 251 shows −0.5; results below −5 show 0.
                            Num_RegulateT.Value = (decimal)Math.Round((RegulateT - 25.6), 1);
                        }
                    }
                    else
                    {
                        if ((decimal)Math.Round(RegulateT, 1) > 5)
                        {
                            Num_RegulateT.Value = 0;
                        }
                        else
                        {
                            // For example, byte 12 shows 1.2; results above 5 show 0.
                            Num_RegulateT.Value = (decimal)Math.Round(RegulateT, 1);
                        }
                    }
                }
                //温度上限
                if (Comm.property[8] * (256) + Comm.property[9] > 32767)
                {
                    // Temperature limits are stored as signed tenths in bytes 8 and 9, and 10 and
                    // 11. Class1.CtoF receives the unit so it can present them in that unit.
                    this.txtLimitUpT.Text = Class1.CtoF((Single)((Comm.property[8] * (256) + Comm.property[9]) / 10d - 6553.6), unit).ToString("0.0");
                }
                else
                {
                    this.txtLimitUpT.Text = Class1.CtoF((Single)((Comm.property[8] * (256) + Comm.property[9]) / 10d), unit).ToString("0.0");
                }
                //温度下限
                if (Comm.property[10] * (256) + Comm.property[11] > 32767)
                {
                    this.txtLimitDownT.Text = Class1.CtoF((Single)((Comm.property[10] * (256) + Comm.property[11]) / 10d - 6553.6), unit).ToString("0.0");
                }
                else
                {
                    this.txtLimitDownT.Text = Class1.CtoF((Single)((Comm.property[10] * (256) + Comm.property[11]) / 10d), unit).ToString("0.0");
                }

                //更改显示的单位
                Label19.Text = unit;
                // Label19, Label20 and Label26 sit beside the upper limit, lower limit and
                // regulation boxes, and they show the current unit.
                Label20.Text = unit;
                Label26.Text = unit;


                // Class1.SetTempV receives the unit only after every field has been filled.
                Class1.SetTempV(unit);
            }
            catch (Exception)
            {
            }
        }
        #region 控件键盘选择事件

        /// <summary>
        /// Runs whenever the picker changes, including when RefreshFrm sets it. It keeps the
        /// interval at or above 10 seconds and recomputes the total record time.
        /// </summary>
        private void dtpInterval_ValueChanged(object sender, EventArgs e)
        {
            while (true)
            {
                int second = dtpInterval.Value.Hour * 3600 + dtpInterval.Value.Minute * 60 + dtpInterval.Value.Second;
                if (second >= 10)
                {
                    break;
                }
                else
                {
                    DateTime.TryParse("2000-1-1 0:0:10", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out restoredDate);
                    // Setting the value raises this handler again. The nested call fills
                    // txtDataToal, and then the loop sees 10 seconds and exits.
                    dtpInterval.Value = restoredDate;
                }
            }
            //记录时间间隔
            long recordInterval = dtpInterval.Value.Hour * 3600 + dtpInterval.Value.Minute * 60 + dtpInterval.Value.Second;
            // Total seconds the capacity lasts. For example, 60 seconds × 16000 = 960000.
            recordInterval *= Class1.RecordingCapacity;
            //计算000天00小时00分钟00秒格式
            Int64 day = recordInterval / 3600 / 24;
            Int64 hour = recordInterval % 86400 / 3600;
            Int64 min = recordInterval % 3600 / 60;
            Int64 ss = recordInterval % 3600 % 60;
            // 960000 seconds shows as 11 days, 2 hours, 40 minutes and 0 seconds, with the
            // Language unit words joined between the numbers.
            this.txtDataToal.Text = day + Language.LNG_Day + hour + Language.LNG_Hour + min + Language.LNG_Minute + ss + Language.LNG_Second;

        }

        /// <summary>
        /// 允许输入数字
        /// </summary>
        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to txtAddress: it allows digits 0 to 9, Enter and Backspace, and drops every
            // other key.
            if ((e.KeyChar < 48 | e.KeyChar > 57) & e.KeyChar != 13 & e.KeyChar != 8)    //如果输入的不是数字且不等于回车且不等于退格
            {
                e.Handled = true;                            //禁止输入该字符
            }
        }

        /// <summary>
        /// 禁止输入字符
        /// </summary>
        private void ComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region 控件鼠标选择事件

        /// <summary>
        /// ChangeTemp rebuilds the temperature fields from the stored device bytes. Switching the
        /// unit therefore replaces any unsaved edits to the limits and regulation.
        /// </summary>
        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeTemp(this.cboUnit.Text);
        }
        #endregion
        #region 按键触发动作

        #region 设置ID按键操作

        /// <summary>
        /// The four action buttons are disabled while the handler runs, so no second device
        /// operation can start. They are turned back on in both the success and exception paths.
        /// </summary>
        private void btnId_Click(object sender, EventArgs e)
        {
            try
            {
                //设置id名称
                this.btnId.Enabled = false;
                this.btnSet.Enabled = false;
                this.btnClock.Enabled = false;
                this.btnUser.Enabled = false;
                // The subscriber receives the trimmed ID, and Comm.IsId signals whether the write
                // took effect.
                this.setIDHandler(txtID.Text.Trim());
                if (Comm.IsId)
                {
                    // After a successful write, the form asks the subscriber to reconnect and then
                    // re-reads the bytes, so the form shows what the device now holds.
                    connHandler();
                    RefreshFrm();
                }
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }
            catch (Exception)
            {
                // Exceptions are swallowed here; the only visible result is that the buttons are
                // usable again.
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }

        }
        #endregion

        #region 设置User按键动作

        /// <summary>
        /// Same flow as btnId_Click, using the trimmed user text and Comm.IsUser.
        /// </summary>
        private void btnUser_Click(object sender, EventArgs e)
        {
            try
            {
                //设置用户信息
                this.btnId.Enabled = false;
                this.btnSet.Enabled = false;
                this.btnClock.Enabled = false;
                this.btnUser.Enabled = false;
                this.setUserHandler(txtUser.Text.Trim());
                if (Comm.IsUser)
                {
                    connHandler();
                    RefreshFrm();
                }
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }
            catch
            {
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }

        }
        #endregion

        #region 设置Clock按键操作

        /// <summary>
        /// Same flow with no argument and Comm.IsClock. RefreshFrm then shows the PC time, because
        /// the clock write sets Comm.SetClock.
        /// </summary>
        private void btnClock_Click(object sender, EventArgs e)
        {
            try
            {
                //设置时钟
                this.btnId.Enabled = false;
                this.btnSet.Enabled = false;
                this.btnClock.Enabled = false;
                this.btnUser.Enabled = false;
                this.clockHandler();
                if (Comm.IsClock)
                {
                    connHandler();
                    RefreshFrm();
                }
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }
            catch
            {
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            }

        }
        #endregion

        #region 退出
        /// <summary>
        /// Closing runs FrmParameter_FormClosed and then Dispose.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)//退出
        {
            this.Close();
        }
        #endregion

        #region 设置参数

        /// <summary>
        /// Checks run in order and stop at the first failure, each showing a message and putting
        /// focus on the offending box. Nothing is sent until the user confirms the final prompt.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            #region 捕捉非法
            // The address must parse as a 16-bit integer no greater than 255.
            if (!Int16.TryParse(txtAddress.Text, out short address) || address > 255)
            {
                MessageBox.Show(Language.LNG_WrongStation);
                txtAddress.Select();
                txtAddress.SelectAll();
                return;
            }
            if (!float.TryParse(txtLimitUpT.Text, out _))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_AlarmUpperLimit + Language.LNG_NotEmpty);
                txtLimitUpT.Focus();
                return;
            }
            if (!float.TryParse(txtLimitDownT.Text, out _))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_AlarmLowerLimit + Language.LNG_NotEmpty);
                txtLimitDownT.Focus();
                return;
            }
            // A leading dot gets a zero in front, so ".5" is shown and converted as "0.5".
            if (txtLimitUpT.Text.StartsWith("."))
            {
                txtLimitUpT.Text = "0" + txtLimitUpT.Text;
            }
            if (txtLimitDownT.Text.StartsWith("."))
            {
                txtLimitDownT.Text = "0" + txtLimitDownT.Text;
            }
            // The upper limit must be strictly greater than the lower; equal limits are rejected.
            if (Convert.ToSingle(txtLimitUpT.Text) - Convert.ToSingle(txtLimitDownT.Text) <= 0)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitError);
                txtLimitDownT.Select();
                txtLimitDownT.SelectAll();
                return;
            }
            // The bounds Class1.maxT and Class1.minT are compared with the values as typed, in the
            // unit currently selected.
            if (Convert.ToSingle(txtLimitUpT.Text) > Class1.maxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Class1.maxT + cboUnit.Text);
                txtLimitUpT.Select();
                txtLimitUpT.SelectAll();
                return;
            }
            if (Convert.ToSingle(txtLimitDownT.Text) < Class1.minT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + (Class1.minT) + cboUnit.Text);
                txtLimitDownT.Select();
                txtLimitDownT.SelectAll();
                return;
            }
            // The humidity checks apply only to the models whose humidity bytes RefreshFrm reads.
            if (Class1.Model == Language.LNG_RC4HA || Class1.Model == Language.LNG_RC4HC || Class1.Model == Language.LNG_RC4HD || Class1.Model == Language.LNG_RC4HE ||Class1.Model == Language.LNG_EC4A||Class1.Model == Language.LNG_EC4C)
            {
                if (!float.TryParse(txtLimitUpH.Text, out _))
                {
                    MessageBox.Show(Language.LNG_Humidity + Language.LNG_AlarmUpperLimit + Language.LNG_NotEmpty);
                    txtLimitUpH.Focus();
                    return;
                }
                if (!float.TryParse(txtLimitDownH.Text, out _))
                {
                    MessageBox.Show(Language.LNG_Humidity + Language.LNG_AlarmLowerLimit + Language.LNG_NotEmpty);
                    txtLimitDownH.Focus();
                    return;
                }
                if (Convert.ToSingle(txtLimitUpH.Text) - Convert.ToSingle(txtLimitDownH.Text) <= 0)
                {
                    MessageBox.Show(Language.LNG_Humidity + Language.LNG_LimitError);
                    txtLimitDownH.Select();
                    txtLimitDownH.SelectAll();
                    return;
                }
                if (Convert.ToSingle(txtLimitUpH.Text) > Class1.maxH)
                {
                    MessageBox.Show(Language.LNG_Humidity + Language.LNG_LimitMax + "100%RH");
                    txtLimitUpH.Select();
                    txtLimitUpH.SelectAll();
                    return;
                }
                if (Convert.ToSingle(txtLimitDownH.Text) < Class1.minH)
                {
                    MessageBox.Show(Language.LNG_Humidity + Language.LNG_LimitMin + "0%RH");
                    txtLimitDownH.Select();
                    txtLimitDownH.SelectAll();
                    return;
                }
            }
            #endregion
            this.PInterval = this.dtpInterval.Value;
            // The delay is turned into the byte form built by delaytime.
            this.PDelay = delaytime(Convert.ToString(this.dtpDelay.Value));
            this.PAddress = Convert.ToInt16(txtAddress.Text);
            #region 初始化
            // Limits are passed through Class1.FtoC with the selected unit before sending.
            PLimitUpT = Class1.FtoC(Convert.ToSingle(txtLimitUpT.Text.Trim()), cboUnit.Text);
            PlimitDownT = Class1.FtoC(Convert.ToSingle(txtLimitDownT.Text.Trim()), cboUnit.Text);
            // If either converted limit equals 666, the save stops here without a message.
            if (PLimitUpT == 666 | PlimitDownT == 666) return;
            if (cboStop.SelectedIndex == 0)
            {
                PStop = 0x13;
            }
            else
            {
                PStop = 0x31;
            }
            // If no item is selected, PAlarm keeps its previous value.
            switch (cboAlarm.SelectedIndex)
            {
                case 0:
                    PAlarm = 0;
                    break;
                case 1:
                    PAlarm = 3;
                    break;
                case 2:
                    PAlarm = 10;
                    break;
            }
            if (cboVoice.SelectedIndex == 0)
            {
                PVoice = 0x13;
            }
            else
            {
                PVoice = 0x31;
            }
            // °C is written as 0x31 and °F as 0x13, which RefreshFrm reads back through its
            // at-or-below-0x20 test.
            if (cboUnit.SelectedIndex == 0)
            {
                PUnit = 0x31;
                PRegulateT = (float)Math.Round(Num_RegulateT.Value, 1);
            }
            else
            {
                PUnit = 0x13;
                // °F regulation is halved to match the half-degree display. For example, 3 becomes
                // 1.5.
                PRegulateT = (float)Math.Round(Num_RegulateT.Value * 5.0m / 10, 1);
            }
            // The regulation sent is clamped to the range plus or minus 5.
            if (PRegulateT > 5)
            {
                PRegulateT = 5;
            }
            else if (PRegulateT < -5)
            {
                PRegulateT = -5;
            }
            // For other models the three humidity fields keep their last values, zero on a fresh
            // form.
            if (Class1.Model == Language.LNG_RC4HA || Class1.Model == Language.LNG_RC4HC || Class1.Model == Language.LNG_RC4HD || Class1.Model == Language.LNG_RC4HE ||Class1.Model == Language.LNG_EC4A||Class1.Model == Language.LNG_EC4C)
            {
                PLimitUpH = Convert.ToSingle(txtLimitUpH.Text.Trim());
                PlimitDownH = Convert.ToSingle(txtLimitDownH.Text.Trim());
                PRegulateH = Convert.ToSingle(Num_RegulateH.Value);
            }
            #endregion
            #region 询问是否确定
            //提交参数并重新刷新界面
            if (MessageBox.Show(Language.LNG_ClearDataLogger,
                Language.LNG_Prompts, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                //设置参数
                this.btnClock.Enabled = false;
                this.btnId.Enabled = false;
                this.btnSet.Enabled = false;
                this.btnUser.Enabled = false;
                // RefreshFrm runs after the handler returns, so the form re-reads whatever the
                // subscriber left in Comm.property.
                parHandler(PInterval, PLimitUpT, PlimitDownT, PDelay, PAddress, PStop, PAlarm, PVoice, PUnit, PRegulateT, PLimitUpH, PlimitDownH, PRegulateH);
                RefreshFrm();
                this.btnId.Enabled = true;
                this.btnSet.Enabled = true;
                this.btnClock.Enabled = true;
                this.btnUser.Enabled = true;
            } 
            #endregion
        }
        #endregion


        /// <summary>
        /// Turns the delay text into two hex digits: the whole hours, then 1 for a half hour and 0
        /// otherwise. For example, "2.5" gives "21", which is 33; "3" gives "30", which is 48;
        /// "0.5" gives "01", which is 1.
        /// </summary>
        private int delaytime(string v)
        {
            #region 转换延迟时间参数
            // Relies on the hours being a single digit, which dtpDelay's maximum of 6 guarantees.
            string hourDigit = v.Substring(0, 1);
            string halfHourDigit;
            if (v.Length > 2)
            {
                // Position 2 is the first digit after the decimal separator, whatever character
                // that separator is.
                if (v.Substring(2, 1) == "0")
                {
                    halfHourDigit = "0";
                }
                else
                {
                    halfHourDigit = "1";
                }
            }
            else
            {
                halfHourDigit = "0";
            }
            // Parses the two characters as base 16.
            return Convert.ToInt32(hourDigit + halfHourDigit, 16); 
            #endregion
        }

        private void FrmParameter_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Shared filter for the limit boxes: digits and Backspace pass, everything else is blocked
        /// unless a case below lets it through.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if ((e.KeyChar < 48 | e.KeyChar > 57) & e.KeyChar != 8)    //如果输入的不是数字且不等于退格
            {
                e.Handled = true;                            //禁止输入该字符
                switch (e.KeyChar)
                {
                    case '-':
                        // A minus sign is allowed only at the very start, and only if the text
                        // does not already begin with one.
                        if (tb.SelectionStart == 0 & (!tb.Text.StartsWith("-")))
                            e.Handled = false;
                        break;
                    case '.':
                        // One dot is allowed, after at least one digit or sign has been typed.
                        if (tb.Text != "" && tb.Text != "-" && (!tb.Text.Contains(".")))
                            e.Handled = false;
                        break;
                    case ',':
                        // A comma is allowed under the same conditions as the dot, and only if
                        // neither character is already present.
                        if (tb.Text != "" && tb.Text != "-" && (!tb.Text.Contains(".")) && (!tb.Text.Contains(",")))
                            e.Handled = false;
                        break;
                    default: break;
                }
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            #region 重置文本内容长度
            Byte[] userCode = System.Text.Encoding.GetEncoding(0).GetBytes(this.txtUser.Text);
            //重置文本框最大字符数
            txtUser.MaxLength = 100 - userCode.Length + txtUser.Text.Length; 
            #endregion
        }

        /// <summary>
        /// The next click into the box will select all its text again.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            SID = false;
        }

        /// <summary>
        /// Only the first click after entering selects everything; later clicks place the caret
        /// normally.
        /// </summary>
        private void txtID_Click(object sender, EventArgs e)
        {
            if (!SID)
            {
                SID = true;
                txtID.SelectAll();
            }
        }

        /// <summary>
        /// Only ASCII letters, digits and Backspace are accepted, which matches the ten-character
        /// ID area.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')
                || (e.KeyChar >= 'A') && (e.KeyChar <= 'Z')
                || (e.KeyChar >= '0') && (e.KeyChar <= '9')
                || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Lets other code close this form by setting Class1.closeFrmP. The flag is cleared first,
        /// so the next form does not close too.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (Class1.closeFrmP)
            {
                Class1.closeFrmP = false;
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the text within 100 bytes. For example, with 10 characters taking 14 bytes,
        /// MaxLength becomes 100 − 14 + 10 = 96, leaving room for 86 more single-byte characters.
        /// </summary>
        private void txtUser_TextChanged_1(object sender, EventArgs e)
        {
            byte[] userCode = System.Text.Encoding.GetEncoding(0).GetBytes(this.txtUser.Text);
            txtUser.MaxLength = 100 - userCode.Length + txtUser.Text.Length;
        }

        private void txtUser_Leave(object sender, EventArgs e)
        {
            sUser = false;
        }

        /// <summary>
        /// Enter is blocked so the multiline box never stores line breaks in the user area.
        /// </summary>
        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Same first-click select-all behavior as txtID_Click, driven by sUser.
        /// </summary>
        private void txtUser_Click(object sender, EventArgs e)
        {
            if (!sUser)
            {
                sUser = true;
                txtUser.SelectAll();
            }
        }

        /// <summary>
        /// Blocks typing so the alarm value can only come from the list; the next three handlers do
        /// the same for their combo boxes.
        /// </summary>
        private void cboAlarm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cboVoice_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cboUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cboStop_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void btnSet_Click_1(object sender, EventArgs e)
        {

        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {

        }
    }
}
