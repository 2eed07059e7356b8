namespace ModbusDeviceScanner.Calib
{
    partial class SetDAC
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownVolt5 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownVolt4 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownVolt3 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownVolt2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownVolt11 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownCurr5 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownCurr4 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownCurr3 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownCurr2 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownCurr11 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonSetDAC_Save = new System.Windows.Forms.Button();
            this.buttonSetDAC_Cancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.trackBarVolt_x100 = new System.Windows.Forms.TrackBar();
            this.label_dac_Vout = new System.Windows.Forms.Label();
            this.button_dac_volt_reset = new System.Windows.Forms.Button();
            this.trackBarVolt_x10 = new System.Windows.Forms.TrackBar();
            this.trackBarVolt_x1 = new System.Windows.Forms.TrackBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.trackBarCurr_x100 = new System.Windows.Forms.TrackBar();
            this.label_dac_Iout = new System.Windows.Forms.Label();
            this.button_dac_curr_reset = new System.Windows.Forms.Button();
            this.trackBarCurr_x10 = new System.Windows.Forms.TrackBar();
            this.trackBarCurr_x1 = new System.Windows.Forms.TrackBar();
            this.button_dac_init_write = new System.Windows.Forms.Button();
            this.textBox_threshold_upper = new System.Windows.Forms.TextBox();
            this.textBox_threshold_lower = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_endpoint_lower = new System.Windows.Forms.TextBox();
            this.textBox_endpoint_upper = new System.Windows.Forms.TextBox();
            this.button_dac_init_read = new System.Windows.Forms.Button();
            this.button_dac_enable_high = new System.Windows.Forms.Button();
            this.button_dac_disable_high = new System.Windows.Forms.Button();
            this.button_dac_enable_low = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt11)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr11)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownVolt5);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numericUpDownVolt4);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numericUpDownVolt3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDownVolt2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownVolt11);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 273);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voltage";
            // 
            // numericUpDownVolt5
            // 
            this.numericUpDownVolt5.Location = new System.Drawing.Point(145, 216);
            this.numericUpDownVolt5.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt5.Name = "numericUpDownVolt5";
            this.numericUpDownVolt5.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownVolt5.TabIndex = 9;
            this.numericUpDownVolt5.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt5.ValueChanged += new System.EventHandler(this.numericUpDownVolt5_ValueChanged);
            this.numericUpDownVolt5.Click += new System.EventHandler(this.numericUpDownVolt5_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(65, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Point 5";
            // 
            // numericUpDownVolt4
            // 
            this.numericUpDownVolt4.Location = new System.Drawing.Point(145, 171);
            this.numericUpDownVolt4.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt4.Name = "numericUpDownVolt4";
            this.numericUpDownVolt4.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownVolt4.TabIndex = 7;
            this.numericUpDownVolt4.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt4.ValueChanged += new System.EventHandler(this.numericUpDownVolt4_ValueChanged);
            this.numericUpDownVolt4.Click += new System.EventHandler(this.numericUpDownVolt4_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Point 4";
            // 
            // numericUpDownVolt3
            // 
            this.numericUpDownVolt3.Location = new System.Drawing.Point(145, 127);
            this.numericUpDownVolt3.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt3.Name = "numericUpDownVolt3";
            this.numericUpDownVolt3.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownVolt3.TabIndex = 5;
            this.numericUpDownVolt3.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt3.ValueChanged += new System.EventHandler(this.numericUpDownVolt3_ValueChanged);
            this.numericUpDownVolt3.Click += new System.EventHandler(this.numericUpDownVolt3_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Point 3";
            // 
            // numericUpDownVolt2
            // 
            this.numericUpDownVolt2.Location = new System.Drawing.Point(145, 82);
            this.numericUpDownVolt2.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt2.Name = "numericUpDownVolt2";
            this.numericUpDownVolt2.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownVolt2.TabIndex = 3;
            this.numericUpDownVolt2.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt2.ValueChanged += new System.EventHandler(this.numericUpDownVolt2_ValueChanged);
            this.numericUpDownVolt2.Click += new System.EventHandler(this.numericUpDownVolt2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Point 2";
            // 
            // numericUpDownVolt11
            // 
            this.numericUpDownVolt11.Location = new System.Drawing.Point(145, 34);
            this.numericUpDownVolt11.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt11.Name = "numericUpDownVolt11";
            this.numericUpDownVolt11.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownVolt11.TabIndex = 1;
            this.numericUpDownVolt11.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownVolt11.ValueChanged += new System.EventHandler(this.numericUpDownVolt11_ValueChanged);
            this.numericUpDownVolt11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownVolt11_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Point 1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownCurr5);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownCurr4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.numericUpDownCurr3);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.numericUpDownCurr2);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.numericUpDownCurr11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(270, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 273);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current";
            // 
            // numericUpDownCurr5
            // 
            this.numericUpDownCurr5.Location = new System.Drawing.Point(145, 216);
            this.numericUpDownCurr5.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr5.Name = "numericUpDownCurr5";
            this.numericUpDownCurr5.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownCurr5.TabIndex = 9;
            this.numericUpDownCurr5.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr5.ValueChanged += new System.EventHandler(this.numericUpDownCurr5_ValueChanged);
            this.numericUpDownCurr5.Click += new System.EventHandler(this.numericUpDownCurr5_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(65, 224);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 23);
            this.label8.TabIndex = 8;
            this.label8.Text = "Point 5";
            // 
            // numericUpDownCurr4
            // 
            this.numericUpDownCurr4.Location = new System.Drawing.Point(145, 171);
            this.numericUpDownCurr4.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr4.Name = "numericUpDownCurr4";
            this.numericUpDownCurr4.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownCurr4.TabIndex = 7;
            this.numericUpDownCurr4.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr4.ValueChanged += new System.EventHandler(this.numericUpDownCurr4_ValueChanged);
            this.numericUpDownCurr4.Click += new System.EventHandler(this.numericUpDownCurr4_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(65, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 23);
            this.label9.TabIndex = 6;
            this.label9.Text = "Point 4";
            // 
            // numericUpDownCurr3
            // 
            this.numericUpDownCurr3.Location = new System.Drawing.Point(145, 127);
            this.numericUpDownCurr3.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr3.Name = "numericUpDownCurr3";
            this.numericUpDownCurr3.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownCurr3.TabIndex = 5;
            this.numericUpDownCurr3.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr3.ValueChanged += new System.EventHandler(this.numericUpDownCurr3_ValueChanged);
            this.numericUpDownCurr3.Click += new System.EventHandler(this.numericUpDownCurr3_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(65, 135);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 23);
            this.label10.TabIndex = 4;
            this.label10.Text = "Point 3";
            // 
            // numericUpDownCurr2
            // 
            this.numericUpDownCurr2.Location = new System.Drawing.Point(145, 82);
            this.numericUpDownCurr2.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr2.Name = "numericUpDownCurr2";
            this.numericUpDownCurr2.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownCurr2.TabIndex = 3;
            this.numericUpDownCurr2.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr2.ValueChanged += new System.EventHandler(this.numericUpDownCurr2_ValueChanged);
            this.numericUpDownCurr2.Click += new System.EventHandler(this.numericUpDownCurr2_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(65, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 23);
            this.label11.TabIndex = 2;
            this.label11.Text = "Point 2";
            // 
            // numericUpDownCurr11
            // 
            this.numericUpDownCurr11.Location = new System.Drawing.Point(145, 34);
            this.numericUpDownCurr11.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr11.Name = "numericUpDownCurr11";
            this.numericUpDownCurr11.Size = new System.Drawing.Size(69, 31);
            this.numericUpDownCurr11.TabIndex = 1;
            this.numericUpDownCurr11.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDownCurr11.ValueChanged += new System.EventHandler(this.numericUpDownCurr11_ValueChanged);
            this.numericUpDownCurr11.Click += new System.EventHandler(this.numericUpDownCurr11_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(65, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 23);
            this.label12.TabIndex = 0;
            this.label12.Text = "Point 1";
            // 
            // buttonSetDAC_Save
            // 
            this.buttonSetDAC_Save.Location = new System.Drawing.Point(34, 298);
            this.buttonSetDAC_Save.Name = "buttonSetDAC_Save";
            this.buttonSetDAC_Save.Size = new System.Drawing.Size(192, 66);
            this.buttonSetDAC_Save.TabIndex = 13;
            this.buttonSetDAC_Save.Text = "SAVE";
            this.buttonSetDAC_Save.UseVisualStyleBackColor = true;
            this.buttonSetDAC_Save.Click += new System.EventHandler(this.buttonSetDAC_Save_Click);
            // 
            // buttonSetDAC_Cancel
            // 
            this.buttonSetDAC_Cancel.Location = new System.Drawing.Point(292, 298);
            this.buttonSetDAC_Cancel.Name = "buttonSetDAC_Cancel";
            this.buttonSetDAC_Cancel.Size = new System.Drawing.Size(192, 66);
            this.buttonSetDAC_Cancel.TabIndex = 14;
            this.buttonSetDAC_Cancel.Text = "CANCEL";
            this.buttonSetDAC_Cancel.UseVisualStyleBackColor = true;
            this.buttonSetDAC_Cancel.Click += new System.EventHandler(this.buttonSetDAC_Cancel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.trackBarVolt_x100);
            this.groupBox3.Controls.Add(this.label_dac_Vout);
            this.groupBox3.Controls.Add(this.button_dac_volt_reset);
            this.groupBox3.Controls.Add(this.trackBarVolt_x10);
            this.groupBox3.Controls.Add(this.trackBarVolt_x1);
            this.groupBox3.Location = new System.Drawing.Point(12, 386);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 264);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Voltage Output";
            // 
            // trackBarVolt_x100
            // 
            this.trackBarVolt_x100.Location = new System.Drawing.Point(22, 153);
            this.trackBarVolt_x100.Name = "trackBarVolt_x100";
            this.trackBarVolt_x100.Size = new System.Drawing.Size(192, 45);
            this.trackBarVolt_x100.TabIndex = 10;
            this.trackBarVolt_x100.ValueChanged += new System.EventHandler(this.trackBarVolt_x100_ValueChanged);
            // 
            // label_dac_Vout
            // 
            this.label_dac_Vout.AutoSize = true;
            this.label_dac_Vout.Location = new System.Drawing.Point(94, 27);
            this.label_dac_Vout.Name = "label_dac_Vout";
            this.label_dac_Vout.Size = new System.Drawing.Size(35, 23);
            this.label_dac_Vout.TabIndex = 9;
            this.label_dac_Vout.Text = "0 V";
            // 
            // button_dac_volt_reset
            // 
            this.button_dac_volt_reset.Location = new System.Drawing.Point(42, 204);
            this.button_dac_volt_reset.Name = "button_dac_volt_reset";
            this.button_dac_volt_reset.Size = new System.Drawing.Size(121, 48);
            this.button_dac_volt_reset.TabIndex = 2;
            this.button_dac_volt_reset.Text = "RESET";
            this.button_dac_volt_reset.UseVisualStyleBackColor = true;
            this.button_dac_volt_reset.Click += new System.EventHandler(this.button_dac_volt_reset_Click);
            // 
            // trackBarVolt_x10
            // 
            this.trackBarVolt_x10.Location = new System.Drawing.Point(22, 102);
            this.trackBarVolt_x10.Name = "trackBarVolt_x10";
            this.trackBarVolt_x10.Size = new System.Drawing.Size(192, 45);
            this.trackBarVolt_x10.TabIndex = 1;
            this.trackBarVolt_x10.ValueChanged += new System.EventHandler(this.trackBarVolt_x10_ValueChanged);
            // 
            // trackBarVolt_x1
            // 
            this.trackBarVolt_x1.Location = new System.Drawing.Point(22, 53);
            this.trackBarVolt_x1.Name = "trackBarVolt_x1";
            this.trackBarVolt_x1.Size = new System.Drawing.Size(192, 45);
            this.trackBarVolt_x1.TabIndex = 0;
            this.trackBarVolt_x1.ValueChanged += new System.EventHandler(this.trackBarVolt_x1_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.trackBarCurr_x100);
            this.groupBox4.Controls.Add(this.label_dac_Iout);
            this.groupBox4.Controls.Add(this.button_dac_curr_reset);
            this.groupBox4.Controls.Add(this.trackBarCurr_x10);
            this.groupBox4.Controls.Add(this.trackBarCurr_x1);
            this.groupBox4.Location = new System.Drawing.Point(271, 386);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(233, 264);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Current Output";
            // 
            // trackBarCurr_x100
            // 
            this.trackBarCurr_x100.Location = new System.Drawing.Point(22, 153);
            this.trackBarCurr_x100.Name = "trackBarCurr_x100";
            this.trackBarCurr_x100.Size = new System.Drawing.Size(192, 45);
            this.trackBarCurr_x100.TabIndex = 10;
            this.trackBarCurr_x100.ValueChanged += new System.EventHandler(this.trackBarCurr_x100_ValueChanged);
            // 
            // label_dac_Iout
            // 
            this.label_dac_Iout.AutoSize = true;
            this.label_dac_Iout.Location = new System.Drawing.Point(94, 27);
            this.label_dac_Iout.Name = "label_dac_Iout";
            this.label_dac_Iout.Size = new System.Drawing.Size(50, 23);
            this.label_dac_Iout.TabIndex = 9;
            this.label_dac_Iout.Text = "0 mA";
            // 
            // button_dac_curr_reset
            // 
            this.button_dac_curr_reset.Location = new System.Drawing.Point(42, 204);
            this.button_dac_curr_reset.Name = "button_dac_curr_reset";
            this.button_dac_curr_reset.Size = new System.Drawing.Size(121, 48);
            this.button_dac_curr_reset.TabIndex = 2;
            this.button_dac_curr_reset.Text = "RESET";
            this.button_dac_curr_reset.UseVisualStyleBackColor = true;
            this.button_dac_curr_reset.Click += new System.EventHandler(this.button_dac_curr_reset_Click);
            // 
            // trackBarCurr_x10
            // 
            this.trackBarCurr_x10.Location = new System.Drawing.Point(22, 102);
            this.trackBarCurr_x10.Name = "trackBarCurr_x10";
            this.trackBarCurr_x10.Size = new System.Drawing.Size(192, 45);
            this.trackBarCurr_x10.TabIndex = 1;
            this.trackBarCurr_x10.ValueChanged += new System.EventHandler(this.trackBarCurr_x10_ValueChanged);
            // 
            // trackBarCurr_x1
            // 
            this.trackBarCurr_x1.Location = new System.Drawing.Point(22, 53);
            this.trackBarCurr_x1.Maximum = 23;
            this.trackBarCurr_x1.Name = "trackBarCurr_x1";
            this.trackBarCurr_x1.Size = new System.Drawing.Size(192, 45);
            this.trackBarCurr_x1.TabIndex = 0;
            this.trackBarCurr_x1.ValueChanged += new System.EventHandler(this.trackBarCurr_x1_ValueChanged);
            // 
            // button_dac_init_write
            // 
            this.button_dac_init_write.Location = new System.Drawing.Point(379, 689);
            this.button_dac_init_write.Name = "button_dac_init_write";
            this.button_dac_init_write.Size = new System.Drawing.Size(121, 29);
            this.button_dac_init_write.TabIndex = 17;
            this.button_dac_init_write.Text = "WRITE";
            this.button_dac_init_write.UseVisualStyleBackColor = true;
            this.button_dac_init_write.Click += new System.EventHandler(this.button_dac_init_write_Click);
            // 
            // textBox_threshold_upper
            // 
            this.textBox_threshold_upper.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_threshold_upper.Location = new System.Drawing.Point(58, 656);
            this.textBox_threshold_upper.Name = "textBox_threshold_upper";
            this.textBox_threshold_upper.Size = new System.Drawing.Size(58, 27);
            this.textBox_threshold_upper.TabIndex = 18;
            this.textBox_threshold_upper.Text = "1750";
            // 
            // textBox_threshold_lower
            // 
            this.textBox_threshold_lower.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_threshold_lower.Location = new System.Drawing.Point(58, 689);
            this.textBox_threshold_lower.Name = "textBox_threshold_lower";
            this.textBox_threshold_lower.Size = new System.Drawing.Size(58, 27);
            this.textBox_threshold_lower.TabIndex = 19;
            this.textBox_threshold_lower.Text = "750";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 673);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 23);
            this.label6.TabIndex = 20;
            this.label6.Text = "SW";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(135, 673);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 23);
            this.label7.TabIndex = 21;
            this.label7.Text = "Default";
            // 
            // textBox_endpoint_lower
            // 
            this.textBox_endpoint_lower.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_endpoint_lower.Location = new System.Drawing.Point(207, 689);
            this.textBox_endpoint_lower.Name = "textBox_endpoint_lower";
            this.textBox_endpoint_lower.Size = new System.Drawing.Size(58, 27);
            this.textBox_endpoint_lower.TabIndex = 23;
            this.textBox_endpoint_lower.Text = "215";
            // 
            // textBox_endpoint_upper
            // 
            this.textBox_endpoint_upper.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_endpoint_upper.Location = new System.Drawing.Point(207, 656);
            this.textBox_endpoint_upper.Name = "textBox_endpoint_upper";
            this.textBox_endpoint_upper.Size = new System.Drawing.Size(58, 27);
            this.textBox_endpoint_upper.TabIndex = 22;
            this.textBox_endpoint_upper.Text = "3150";
            // 
            // button_dac_init_read
            // 
            this.button_dac_init_read.Location = new System.Drawing.Point(379, 656);
            this.button_dac_init_read.Name = "button_dac_init_read";
            this.button_dac_init_read.Size = new System.Drawing.Size(121, 29);
            this.button_dac_init_read.TabIndex = 24;
            this.button_dac_init_read.Text = "READ";
            this.button_dac_init_read.UseVisualStyleBackColor = true;
            this.button_dac_init_read.Click += new System.EventHandler(this.button_dac_init_read_Click);
            // 
            // button_dac_enable_high
            // 
            this.button_dac_enable_high.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_dac_enable_high.Location = new System.Drawing.Point(271, 656);
            this.button_dac_enable_high.Name = "button_dac_enable_high";
            this.button_dac_enable_high.Size = new System.Drawing.Size(47, 29);
            this.button_dac_enable_high.TabIndex = 25;
            this.button_dac_enable_high.Text = "H1";
            this.button_dac_enable_high.UseVisualStyleBackColor = true;
            this.button_dac_enable_high.Click += new System.EventHandler(this.button_dac_enable_high_Click);
            // 
            // button_dac_disable_high
            // 
            this.button_dac_disable_high.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_dac_disable_high.Location = new System.Drawing.Point(324, 656);
            this.button_dac_disable_high.Name = "button_dac_disable_high";
            this.button_dac_disable_high.Size = new System.Drawing.Size(47, 29);
            this.button_dac_disable_high.TabIndex = 26;
            this.button_dac_disable_high.Text = "H0";
            this.button_dac_disable_high.UseVisualStyleBackColor = true;
            this.button_dac_disable_high.Click += new System.EventHandler(this.button_dac_disable_high_Click);
            // 
            // button_dac_enable_low
            // 
            this.button_dac_enable_low.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_dac_enable_low.Location = new System.Drawing.Point(270, 687);
            this.button_dac_enable_low.Name = "button_dac_enable_low";
            this.button_dac_enable_low.Size = new System.Drawing.Size(47, 29);
            this.button_dac_enable_low.TabIndex = 27;
            this.button_dac_enable_low.Text = "L1";
            this.button_dac_enable_low.UseVisualStyleBackColor = true;
            this.button_dac_enable_low.Click += new System.EventHandler(this.button_dac_enable_low_Click);
            // 
            // SetDAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 382);
            this.Controls.Add(this.button_dac_enable_low);
            this.Controls.Add(this.button_dac_disable_high);
            this.Controls.Add(this.button_dac_enable_high);
            this.Controls.Add(this.button_dac_init_read);
            this.Controls.Add(this.textBox_endpoint_lower);
            this.Controls.Add(this.textBox_endpoint_upper);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_threshold_lower);
            this.Controls.Add(this.textBox_threshold_upper);
            this.Controls.Add(this.button_dac_init_write);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonSetDAC_Cancel);
            this.Controls.Add(this.buttonSetDAC_Save);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "SetDAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetDAC";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetDAC_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolt11)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurr11)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolt_x1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurr_x1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownVolt5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownVolt4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownVolt3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownVolt2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownVolt11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownCurr5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownCurr4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownCurr3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownCurr2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDownCurr11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonSetDAC_Save;
        private System.Windows.Forms.Button buttonSetDAC_Cancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_dac_Vout;
        private System.Windows.Forms.Button button_dac_volt_reset;
        private System.Windows.Forms.TrackBar trackBarVolt_x10;
        private System.Windows.Forms.TrackBar trackBarVolt_x1;
        private System.Windows.Forms.TrackBar trackBarVolt_x100;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TrackBar trackBarCurr_x100;
        private System.Windows.Forms.Label label_dac_Iout;
        private System.Windows.Forms.Button button_dac_curr_reset;
        private System.Windows.Forms.TrackBar trackBarCurr_x10;
        private System.Windows.Forms.TrackBar trackBarCurr_x1;
        private System.Windows.Forms.Button button_dac_init_write;
        private System.Windows.Forms.TextBox textBox_threshold_upper;
        private System.Windows.Forms.TextBox textBox_threshold_lower;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_endpoint_lower;
        private System.Windows.Forms.TextBox textBox_endpoint_upper;
        private System.Windows.Forms.Button button_dac_init_read;
        private System.Windows.Forms.Button button_dac_enable_high;
        private System.Windows.Forms.Button button_dac_disable_high;
        private System.Windows.Forms.Button button_dac_enable_low;
    }
}
