/*
 * Lets the user edit the link settings kept in DeviceControl. The constructor copies the current
 * settings into the controls, whose baud and framing lists are filled from modbus.baudrates and
 * modbus.dataTypes so that list positions equal the stored indexes. SCAN opens the typed port,
 * runs the Scan dialog modally, closes the port and lists the devices found; choosing one fills
 * the controls. Only OK writes the controls back, and no button leaves the port open.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace UI01
{
    /// <summary>
    /// Interface settings: port, baud, framing and station ID of the transmitter. SCAN searches
    /// the port with the Scan dialog; a device it exports can be picked to fill the settings.
    /// </summary>
    public class FormConfig : Form
    {
        #region Main Code

        private ComboBox comboBoxPort;
        private ComboBox comboBoxBaud;
        private ComboBox comboBoxFraming;
        private NumericUpDown numericUpDownID;
        private ComboBox comboBoxFound;
        private Button buttonScan;
        private Button buttonOK;
        private Button buttonCancel;

        public FormConfig()
        {
            InitializeComponent();

            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            // The port box accepts typing, so a saved name missing from the current system list
            // still shows.
            comboBoxPort.Text = DeviceControl.portName;
            foreach (int baud in Modbus_Poll.modbus.baudrates)
            {
                comboBoxBaud.Items.Add(baud.ToString());
            }
            comboBoxFraming.Items.AddRange(Modbus_Poll.modbus.dataTypes);
            comboBoxBaud.SelectedIndex = DeviceControl.baudIndex;
            comboBoxFraming.SelectedIndex = DeviceControl.dataTypeIndex;
            // Must lie between 1 and 247, the control's range, or the assignment throws.
            numericUpDownID.Value = DeviceControl.unitTargetStationID;
        }

        #endregion

        #region OTHERS

        private void buttonScan_Click(object sender, EventArgs e)
        {
            if (!Modbus_Poll.modbus.Open(comboBoxPort.Text, comboBoxBaud.SelectedIndex, comboBoxFraming.SelectedIndex))
            {
                MessageBox.Show(Modbus_Poll.modbus.modbusStatus, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (ModbusDeviceScanner.Scan scan = new ModbusDeviceScanner.Scan())
            {
                scan.ShowDialog(this);
            }
            Modbus_Poll.modbus.Close();

            comboBoxFound.Items.Clear();
            if (DeviceControl.mb_device_table_update)
            {
                for (int i = 0; i < DeviceControl.mb_device_count; i++)
                {
                    DeviceControl.mb_device_t device = DeviceControl.mb_device[i];
                    comboBoxFound.Items.Add("ID " + device.id + ", " + device.baud_string + " " + device.data_type_string + ", " + device.model_name.TrimEnd('\0') + " " + device.fw_version.TrimEnd('\0'));
                }
                if (comboBoxFound.Items.Count > 0)
                {
                    // Selecting the first entry raises SelectedIndexChanged, so the first device's
                    // settings are filled in at once.
                    comboBoxFound.SelectedIndex = 0;
                }
            }
        }

        private void comboBoxFound_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list sets the index to -1, which matches no device.
            if (comboBoxFound.SelectedIndex < 0)
            {
                return;
            }
            // The list was filled from mb_device index 0 upward, so the selected position is the
            // device's index.
            DeviceControl.mb_device_t device = DeviceControl.mb_device[comboBoxFound.SelectedIndex];
            comboBoxBaud.SelectedIndex = device.baud_id;
            comboBoxFraming.SelectedIndex = device.data_type;
            // A device id outside 1 to 247 would throw here.
            numericUpDownID.Value = device.id;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DeviceControl.portName = comboBoxPort.Text;
            DeviceControl.baudIndex = comboBoxBaud.SelectedIndex;
            DeviceControl.dataTypeIndex = comboBoxFraming.SelectedIndex;
            // The cast cannot lose bits because the control allows at most 247.
            DeviceControl.unitTargetStationID = (byte)numericUpDownID.Value;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #region Designer Code

        private Label AddLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Labels sit 4 pixels below their row so they line up with the 22-pixel control beside
            // them.
            label.Location = new Point(18, y + 4);
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            comboBoxPort = new ComboBox();
            comboBoxBaud = new ComboBox();
            comboBoxFraming = new ComboBox();
            numericUpDownID = new NumericUpDown();
            comboBoxFound = new ComboBox();
            buttonScan = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            AddLabel("Port", 18);
            comboBoxPort.Location = new Point(120, 18);
            comboBoxPort.Size = new Size(180, 22);
            AddLabel("Baud rate", 52);
            comboBoxBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBaud.Location = new Point(120, 52);
            comboBoxBaud.Size = new Size(180, 22);
            AddLabel("Data type", 86);
            comboBoxFraming.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFraming.Location = new Point(120, 86);
            comboBoxFraming.Size = new Size(180, 22);
            AddLabel("Station ID", 120);
            numericUpDownID.Location = new Point(120, 120);
            numericUpDownID.Size = new Size(180, 22);
            numericUpDownID.Minimum = 1;
            numericUpDownID.Maximum = 247;
            AddLabel("Found", 154);
            comboBoxFound.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFound.Location = new Point(120, 154);
            comboBoxFound.Size = new Size(300, 22);
            comboBoxFound.SelectedIndexChanged += new EventHandler(comboBoxFound_SelectedIndexChanged);
            buttonScan.Location = new Point(320, 18);
            buttonScan.Size = new Size(100, 56);
            buttonScan.Text = "SCAN";
            buttonScan.Click += new EventHandler(buttonScan_Click);
            buttonOK.Location = new Point(120, 196);
            buttonOK.Size = new Size(140, 40);
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Location = new Point(280, 196);
            buttonCancel.Size = new Size(140, 40);
            buttonCancel.Text = "CANCEL";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            ClientSize = new Size(440, 254);
            Controls.Add(comboBoxPort);
            Controls.Add(comboBoxBaud);
            Controls.Add(comboBoxFraming);
            Controls.Add(numericUpDownID);
            Controls.Add(comboBoxFound);
            Controls.Add(buttonScan);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("Tahoma", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConfig";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Interface Config";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
