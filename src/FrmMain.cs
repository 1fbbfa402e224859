/*
 * Runs the main window: it lays out its controls in code, loads the settings on Load, and then
 * polls once a second for the logger. The plugged field keeps the last known state, so timer1 acts
 * only when plugging or unplugging changes it; it then rereads the logger or flags the parameter
 * window to close, and refreshes the label and buttons. The parameter window opens modally with
 * its events wired to Comm's writes. The data window gets Comm.ReadData's table, and the settings
 * window opens modally.
 */
using System;
using System.Windows.Forms;

namespace RC_4H
{
    /// <summary>
    /// The main window: watches for the logger and opens the parameter, data and settings windows.
    /// </summary>
    public class FrmMain : Form
    {
        private System.ComponentModel.IContainer components;
        private Timer timer1;
        internal Label lblModel;
        internal Button btnParameterInformation;
        internal Button btnParameterSet;
        internal Button btnData;
        internal Button btnSystemEmailSet;
        /// <summary>
        /// Set from ReadLogger's result, not from IsConnected. A failed read leaves it false, so
        /// the next tick sees a difference again and retries.
        /// </summary>
        private bool plugged;

        public FrmMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblModel = new System.Windows.Forms.Label();
            this.btnParameterInformation = new System.Windows.Forms.Button();
            this.btnParameterSet = new System.Windows.Forms.Button();
            this.btnData = new System.Windows.Forms.Button();
            this.btnSystemEmailSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.lblModel.Location = new System.Drawing.Point(20, 20);
            this.lblModel.Size = new System.Drawing.Size(360, 20);
            this.btnParameterInformation.Location = new System.Drawing.Point(20, 50);
            this.btnParameterInformation.Size = new System.Drawing.Size(170, 40);
            this.btnParameterInformation.Click += new System.EventHandler(this.btnParameterInformation_Click);
            this.btnParameterSet.Location = new System.Drawing.Point(210, 50);
            this.btnParameterSet.Size = new System.Drawing.Size(170, 40);
            this.btnParameterSet.Click += new System.EventHandler(this.btnParameterSet_Click);
            this.btnData.Location = new System.Drawing.Point(20, 100);
            this.btnData.Size = new System.Drawing.Size(170, 40);
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            this.btnSystemEmailSet.Location = new System.Drawing.Point(210, 100);
            this.btnSystemEmailSet.Size = new System.Drawing.Size(170, 40);
            this.btnSystemEmailSet.Click += new System.EventHandler(this.btnSystemEmailSet_Click);
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.btnParameterInformation);
            this.Controls.Add(this.btnParameterSet);
            this.Controls.Add(this.btnData);
            this.Controls.Add(this.btnSystemEmailSet);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Language.LNG_MainTitle;
            btnParameterInformation.Text = Language.LNG_ParameterInformation;
            btnParameterSet.Text = Language.LNG_ParameterSet;
            btnData.Text = Language.LNG_DataAnalysis;
            btnSystemEmailSet.Text = Language.LNG_SystemEmailSet;
            // Settings load before the timer starts, because the first tick reads synchronous and
            // autoupload.
            Class1.ReadSettings();
            ShowLogger();
            timer1.Enabled = true;
            // Ticks once at once, so a logger that is already plugged in is read without waiting a
            // second.
            timer1_Tick(null, null);
        }

        /// <summary>
        /// Polls for the logger: reads it when it is plugged in, and closes the parameter window when it
        /// is unplugged.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Comm.IsConnected() == plugged)
            {
                return;
            }
            plugged = Comm.ReadLogger();
            if (plugged)
            {
                if (Class1.synchronous)
                {
                    // The clock is written and then the block is reread, so the shared state shows
                    // the new clock.
                    Comm.WriteClock();
                    Comm.ReadLogger();
                }
                ShowLogger();
                // On a new connection the data window opens by itself; each plug-in opens one.
                if (Class1.autoupload && !Class1.autoUpNum)
                {
                    new FrmData(Comm.ReadData()).Show();
                }
            }
            else
            {
                Class1.closeFrmP = true;
                ShowLogger();
            }
        }

        private void ShowLogger()
        {
            // Example: "Connected: RC-4HA"; the e-mail button stays enabled in both states.
            lblModel.Text = plugged ? Language.LNG_Connected + Class1.Model : Language.LNG_NoLogger;
            btnParameterInformation.Enabled = plugged;
            btnParameterSet.Enabled = plugged;
            btnData.Enabled = plugged;
        }

        private void OpenParameter(string work)
        {
            // The title string doubles as the mode value, so the parameter window can tell reading
            // from setting.
            Class1.nowWork = work;
            // Rereads the logger so the window starts from its current block.
            Comm.ReadLogger();
            FrmParameter frm = new FrmParameter();
            frm.eSetID += new FrmParameter.dSetID(Comm.WriteID);
            frm.eSetUser += new FrmParameter.dSetUser(Comm.WriteUser);
            frm.eClock += new FrmParameter.dClock(Comm.WriteClock);
            frm.eConn += new FrmParameter.dConn(Reconnect);
            frm.ePar += new FrmParameter.dPar(SetParameter);
            frm.ShowDialog(this);
            // A closed form's timer2 would go on taking Class1.closeFrmP from the next one.
            frm.Dispose();
            Class1.nowWork = "";
        }

        private void Reconnect()
        {
            if (!Comm.ReadLogger())
            {
                Class1.closeFrmP = true;
            }
        }

        private void SetParameter(DateTime interval, float UpperT, float LowerT, int delay, int address, int Stop, int Alarm, int Voice, int unit, float Regulate, float UpperH, float LowerH, float RegulateH)
        {
            if (Comm.WritePar(interval, UpperT, LowerT, delay, address, Stop, Alarm, Voice, unit, Regulate, UpperH, LowerH, RegulateH))
            {
                // Rereads only after a successful write, so the shared state matches the logger.
                Comm.ReadLogger();
            }
        }

        private void btnParameterInformation_Click(object sender, EventArgs e)
        {
            OpenParameter(Language.LNG_ParameterInformation);
        }

        private void btnParameterSet_Click(object sender, EventArgs e)
        {
            OpenParameter(Language.LNG_ParameterSet);
        }

        private void btnData_Click(object sender, EventArgs e)
        {
            // ReadData uses the count and start time of the block, so it is refreshed first.
            Comm.ReadLogger();
            new FrmData(Comm.ReadData()).Show();
        }

        private void btnSystemEmailSet_Click(object sender, EventArgs e)
        {
            new frmEmailSet().ShowDialog(this);
        }
    }
}
