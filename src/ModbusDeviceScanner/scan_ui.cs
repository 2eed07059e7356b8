/*
 * Defines the scan form's fixed search space of 247 station IDs, 5 baud rates and 6 framings, its
 * controls and the state shared with the scan thread, and builds the window. The constructor sizes
 * each progress bar to that space, sets up the five result columns, starts the scan thread and
 * then toggles _RUN so that scanning begins at once. The mb_tbl_* arrays hold found devices side
 * by side by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ModbusDeviceScanner
{
    // Scan window
    public partial class Scan : System.Windows.Forms.Form
    {
        // Constant
        private const int addressMax = 247;
        /// <summary>
        /// Array positions are the indexes sent to the device and compared with its reported
        /// settings, so reordering these changes the meaning of stored results.
        /// </summary>
        private int[] baudrates = new int[5] { 9600, 19200, 38400, 57600, 115200 };
        private string[] dataTypes = new string[6] { "N81", "N82", "E81", "E82", "O81", "O82" };

        // Control
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBarBaud;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBarDataType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBarStationID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBarProgress;
        private System.Windows.Forms.Button buttonStartStop;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelStationID;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonExport;
        
        // Variable
        private Thread myThread;
        private Thread myThread2;
        /// <summary>
        /// A byte, starting at 1; the scan loop's end value of 248 still fits.
        /// </summary>
        private byte station_id_now = 1;
        private int progress_max = 1;
        private int baud_now;
        private int data_type_now;
        private int device_count;
        private Scan Itself;
        private bool _RUN;
        private bool _PAUSE;
        private bool _EXIT;

        // External variable
        public int[] mb_tbl_id = new int[addressMax];
        public int[] mb_tbl_rate = new int[addressMax];
        public int[] mb_tbl_type = new int[addressMax];

        public string[] mb_tbl_name = new string[addressMax];
        public string[] mb_tbl_version = new string[addressMax];
        public int mb_tbl_count;

        // Constructor
        public Scan()
        {
            InitializeComponent();

            progressBarBaud.Minimum = 0;
            progressBarBaud.Maximum = baudrates.Length;
            progressBarDataType.Minimum = 0;
            progressBarDataType.Maximum = dataTypes.Length;
            progressBarStationID.Minimum = 1;
            progressBarStationID.Maximum = addressMax;
            // The smallest overall count in the scan loop is 1 (baud 0, framing 0, station 1).
            progressBarProgress.Minimum = 1;
            // 5 × 6 × 247 = 7410, which progress_max copies for the percentage.
            progressBarProgress.Maximum = baudrates.Length * dataTypes.Length * addressMax;
            progress_max = progressBarProgress.Maximum;

            dataGridView1.ColumnCount = 5;
            dataGridView1.Columns[0].Name = "Station ID";
            dataGridView1.Columns[1].Name = "Baud Rate";
            dataGridView1.Columns[2].Name = "Data Type";
            dataGridView1.Columns[3].Name = "Model Name";
            dataGridView1.Columns[4].Name = "FW Version";

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The thread starts idle and polls _RUN every 100 ms until the call below sets it.
            myThread = new System.Threading.Thread(ScanModbus2);
            myThread.Start();

            // start scan immediately
            buttonStartStop_Click(null, null);

            Itself = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and attaches the button Click handlers and the
        /// FormClosing handler that the shutdown sequence depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBarBaud = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBarDataType = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBarStationID = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.buttonStartStop = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelBaud = new System.Windows.Forms.Label();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelStationID = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarBaud
            // 
            this.progressBarBaud.Location = new System.Drawing.Point(82, 23);
            this.progressBarBaud.Name = "progressBarBaud";
            this.progressBarBaud.Size = new System.Drawing.Size(426, 25);
            this.progressBarBaud.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Baud";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Data Type";
            // 
            // progressBarDataType
            // 
            this.progressBarDataType.Location = new System.Drawing.Point(82, 68);
            this.progressBarDataType.Name = "progressBarDataType";
            this.progressBarDataType.Size = new System.Drawing.Size(426, 24);
            this.progressBarDataType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "Station ID";
            // 
            // progressBarStationID
            // 
            this.progressBarStationID.Location = new System.Drawing.Point(82, 112);
            this.progressBarStationID.Name = "progressBarStationID";
            this.progressBarStationID.Size = new System.Drawing.Size(426, 24);
            this.progressBarStationID.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Progress";
            // 
            // progressBarProgress
            // 
            this.progressBarProgress.Location = new System.Drawing.Point(82, 156);
            this.progressBarProgress.Name = "progressBarProgress";
            this.progressBarProgress.Size = new System.Drawing.Size(426, 25);
            this.progressBarProgress.TabIndex = 6;
            // 
            // buttonStartStop
            // 
            this.buttonStartStop.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonStartStop.Location = new System.Drawing.Point(15, 439);
            this.buttonStartStop.Name = "buttonStartStop";
            this.buttonStartStop.Size = new System.Drawing.Size(160, 61);
            this.buttonStartStop.TabIndex = 8;
            this.buttonStartStop.Text = "SCAN";
            this.buttonStartStop.UseVisualStyleBackColor = true;
            this.buttonStartStop.Click += new System.EventHandler(this.buttonStartStop_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(394, 439);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(160, 61);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBaud.Location = new System.Drawing.Point(514, 34);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(35, 14);
            this.labelBaud.TabIndex = 11;
            this.labelBaud.Text = "9600";
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(514, 78);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(29, 14);
            this.labelDataType.TabIndex = 12;
            this.labelDataType.Text = "N81";
            // 
            // labelStationID
            // 
            this.labelStationID.AutoSize = true;
            this.labelStationID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStationID.Location = new System.Drawing.Point(514, 122);
            this.labelStationID.Name = "labelStationID";
            this.labelStationID.Size = new System.Drawing.Size(14, 14);
            this.labelStationID.TabIndex = 13;
            this.labelStationID.Text = "1";
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(514, 167);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(30, 14);
            this.labelProgress.TabIndex = 14;
            this.labelProgress.Text = "0 %";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 197);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(539, 225);
            this.dataGridView1.TabIndex = 15;
            // 
            // buttonExport
            // 
            this.buttonExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonExport.Location = new System.Drawing.Point(202, 439);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(169, 61);
            this.buttonExport.TabIndex = 16;
            this.buttonExport.Text = "CLOSE AND EXPORT";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // Scan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 518);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.labelStationID);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStartStop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBarProgress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBarStationID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBarDataType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBarBaud);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Scan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Scan_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
