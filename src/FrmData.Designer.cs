namespace RC_4H
{
    partial class FrmData
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.picCurve1 = new System.Windows.Forms.PictureBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.lblValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve1)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(350, 560);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.rb1);
            this.pnlTop.Controls.Add(this.rb2);
            this.pnlTop.Controls.Add(this.rb3);
            this.pnlTop.Controls.Add(this.lblValue);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(670, 30);
            // 
            // rb1, rb2, rb3
            // 
            this.rb1.Location = new System.Drawing.Point(10, 5);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(80, 20);
            this.rb1.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rb2.Location = new System.Drawing.Point(90, 5);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(100, 20);
            this.rb2.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rb3.Location = new System.Drawing.Point(190, 5);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(90, 20);
            this.rb3.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(290, 7);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(500, 20);
            // 
            // picCurve1
            // 
            this.picCurve1.BackColor = System.Drawing.Color.White;
            this.picCurve1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCurve1.Name = "picCurve1";
            this.picCurve1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.picCurve1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.picCurve1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCurve1_MouseDown);
            this.picCurve1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCurve1_Drag);
            this.picCurve1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.picCurve1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCurve1_MouseUp);
            this.picCurve1.SizeChanged += new System.EventHandler(this.picCurve1_SizeChanged);
            // 
            // FrmData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.picCurve1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FrmData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmData_FormClosed);
            this.Load += new System.EventHandler(this.FrmData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblValue;
    }
}
