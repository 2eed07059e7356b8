/*
 * Main window of a Windows Forms tool that configures and monitors one pressure transmitter over
 * the shared Modbus_Poll.modbus link, with port and station settings held in DeviceControl.
 * Opening the port reads the unit, info, output and setting blocks; after that each tab is read
 * from the device when it is selected, and its Apply or Write buttons pack control values into
 * register blocks and write them back. While the Display tab is showing, timerDisplay polls the
 * pressure, plots it and can log it to numbered CSV files. DeviceControl.portOpen gates almost
 * every device call, and QuantityUnit[0].Ch1_unit picks the register block, the unit labels and
 * the velocity conversion together. The factory tab edits the original data table, backs it up and
 * calibrates the analog output, optionally measuring with a CA71 calibrator on a second serial
 * port.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms.VisualStyles;
using System.IO;


using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

namespace UI01
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Pause after the CA71 measuring function is switched and before its mode is queried back
        /// in ca71_measure_select.
        /// </summary>
        private const int autocalib_delay_mode_ms = 2000;

        /// <summary>
        /// Unit order of the device's Pressure_Output_Float block and of p_to_v's table.
        /// </summary>
        private static readonly string[] unit_names = { "mbar", "Pa", "hPa", "kPa", "mmH2O", "mmWS", "inH2O", "mmHg" };
        /// <summary>
        /// Seconds shown across the chart for each X zoom step; step 3 is the designer's 60.
        /// </summary>
        private static readonly int[] x_zoom_seconds = { 10, 20, 30, 60, 120, 300, 600, 900, 1200, 1800, 3600 };
        /// <summary>
        /// Half-span multipliers for the Y zoom track bar: index 0 doubles the scale range, 1 keeps
        /// it and 2 halves it; the label shows the reciprocal, x0.5 to x2.
        /// </summary>
        private static readonly double[] y_zoom_factor = { 2.0, 1.0, 0.5 };
        /// <summary>
        /// Analog output ranges as upper and lower ends, for voltage and for current output.
        /// </summary>
        private static readonly float[,] volt_ranges = { { 10, 0 }, { 5, 0 }, { 5, 1 } };
        /// <summary>
        /// Same upper-then-lower layout for current in mA; a row's index is its index in
        /// comboBoxAnalogRange1, and read_output matches device floats against these rows exactly.
        /// </summary>
        private static readonly float[,] curr_ranges = { { 20, 4 }, { 20, 0 } };
        /// <summary>
        /// Rows of the original data table; each row is one float of two registers in each of two
        /// blocks, so the whole table is 22 * 2 * 2 = 88 registers.
        /// </summary>
        private const int original_data_rows = 22;
        /// <summary>
        /// Rows of the interpolation table; its standard column starts 2 * 10 = 20 registers after
        /// the original column at PressUnit.
        /// </summary>
        private const int interpolation_rows = 10;

        /// <summary>
        /// Holds the selected unit as an index into unit_names; the same index selects the register
        /// block read_pressure reads and the p_to_v multiplier.
        /// </summary>
        private struct quantity_unit
        {
            public int Ch1_unit;
        }
        /// <summary>
        /// Only element 0 is used.
        /// </summary>
        private quantity_unit[] QuantityUnit = new quantity_unit[1];

        /// <summary>
        /// True while the Display tab is selected; timerDisplay_Tick returns at once when it is
        /// false, and buttonInterpolation_Write_Click refuses to run when it is true.
        /// </summary>
        private bool display_timer_enable;
        /// <summary>
        /// One time per chart point in the same order, so plot_export_creat_file can pair entry i
        /// with point i.
        /// </summary>
        private List<DateTime> plot_date_time = new List<DateTime>();
        /// <summary>
        /// Points plotted since the last clear; it is also the X value of the newest point, since
        /// points are numbered from 1.
        /// </summary>
        private int plot_data_counter;
        /// <summary>
        /// Seconds across the X axis, taken from x_zoom_seconds; 60 matches the track bar's
        /// starting step.
        /// </summary>
        private int plot_x_seconds = 60;
        private StreamWriter plot_export_sw;

        /// <summary>
        /// True while a CSV log is open; it keeps the Display tab selected and makes closing the
        /// port or the form stop the log first.
        /// </summary>
        private bool LogEnable;
        private StreamWriter plot_logger_sw;
        private string plot_logger_file_name;
        private string plot_logger_file_extname;
        /// <summary>
        /// Number of the current log file; -1 before the first file exists, so the first one gets
        /// _000.
        /// </summary>
        private int plot_logger_file_counter;
        /// <summary>
        /// Rows in the current log file; when it reaches plot_logger_data_max the next row goes to
        /// a new numbered file.
        /// </summary>
        private int plot_logger_data_counter;
        private int plot_logger_data_max = 65535;
        /// <summary>
        /// Timer ticks between logged rows, set from the Log menu; plot_logger_tick counts ticks
        /// since the last row.
        /// </summary>
        private int plot_logger_interval_s = 10;
        private int plot_logger_tick;

        /// <summary>
        /// Worksheet used by excel_open_insert; the OLE DB schema lists it as Calibration$.
        /// </summary>
        private string SheetName = "Calibration";
        /// <summary>
        /// Empty until a workbook is chosen; buttonInfo_Write_Click asks for one while it is empty.
        /// </summary>
        private string excel_file_name = "";

        /// <summary>
        /// Driver for the CA71 calibrator on its own serial port; measured values are taken from it
        /// only while ca71_enabled is true.
        /// </summary>
        private CalibratorDriver ca71 = new CalibratorDriver();
        private bool ca71_enabled;
        /// <summary>
        /// Channel and output kind for DAC calibration as set by calib_select: type 0 is voltage, 1
        /// is current.
        /// </summary>
        private ushort calib_channel = 1;
        private ushort calib_type;

        public FormMain()
        {
            // The designer controls must exist before the lists below are filled and their indexes
            // set.
            InitializeComponent();

            // Items go in unit_names order, so the combo index is the unit code written to the
            // device.
            comboBoxCh1Unit.Items.AddRange(unit_names);
            comboBoxQuantity1.Items.AddRange(new object[] { "Pressure", "Velocity" });
            comboBoxSignal.Items.AddRange(new object[] { "Linear", "Square Root" });
            comboBoxFilter.Items.AddRange(new object[] { "0.1 s", "0.5 s", "1 s", "2 s", "5 s" });
            // Baud and frame lists come from the Modbus class, so a combo index is the same index
            // DeviceControl and the device registers use.
            foreach (int baud in Modbus_Poll.modbus.baudrates)
            {
                comboBoxDeviceBaudRate.Items.Add(baud.ToString());
            }
            comboBoxDeviceFrameType.Items.AddRange(Modbus_Poll.modbus.dataTypes);
            comboBox_Setting_Disp2.Items.AddRange(new object[] { "Voltage", "Current" });
            comboBox_Setting_Disp4.Items.AddRange(new object[] { "Linear", "Square Root" });
            // Lists the serial ports present when the form is built; a port added later does not
            // appear until restart.
            comboBoxPortAC_CA71.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

            dataGridViewInterpolation.ColumnCount = 2;
            dataGridViewInterpolation.Columns[0].Name = "Original";
            dataGridViewInterpolation.Columns[1].Name = "Standard";
            // Row count is fixed: write and read paths index these rows directly.
            dataGridViewInterpolation.Rows.Add(interpolation_rows);
            OriginalDataGrid.ColumnCount = 2;
            OriginalDataGrid.Columns[0].Name = "Voltage (V)";
            OriginalDataGrid.Columns[1].Name = "Pressure";
            OriginalDataGrid.Rows.Add(original_data_rows);
            // Filled only by device reads and the data buttons, never by typing into cells.
            OriginalDataGrid.ReadOnly = true;
            for (int i = 0; i < original_data_rows; i++)
            {
                // Row headers count from 1 while row indexes count from 0.
                OriginalDataGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                if (i < interpolation_rows)
                {
                    dataGridViewInterpolation.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }

            // Two-state buttons: held into state 1 they change what a click does, see
            // button_Setting_Offset_Click and buttonAC_enable_Click.
            button_Setting_Offset.SetStates(2, new string[] { "Write Offset", "Zero Now" });
            buttonAC_enable.SetStates(2, new string[] { "AC: OFF", "AC: ENABLE" });

            // When the check changes, radioButtonVolt1_CheckedChanged fills the analog range list,
            // which read_output later selects from.
            radioButtonVolt1.Checked = true;
            comboBoxQuantity1.SelectedIndex = 0;
            comboBoxSignal.SelectedIndex = 0;
            comboBoxFilter.SelectedIndex = 0;
            comboBoxDeviceBaudRate.SelectedIndex = 0;
            comboBoxDeviceFrameType.SelectedIndex = 0;
            comboBox_Setting_Method.SelectedIndex = 0;
            comboBox_Setting_Disp2.SelectedIndex = 0;
            comboBox_Setting_Disp4.SelectedIndex = 0;
            comboBoxDelayAC.SelectedIndex = 0;
            if (comboBoxPortAC_CA71.Items.Count > 0)
            {
                comboBoxPortAC_CA71.SelectedIndex = 0;
            }
            // Called directly so the alarm boxes' Enabled state matches the check box before any
            // change event.
            checkBoxAlarmEnable1_CheckedChanged(null, null);
            // Going from -1 to 0 runs comboBoxCh1Unit_SelectedIndexChanged, which sets every unit
            // label; the port is still closed, so nothing is written.
            comboBoxCh1Unit.SelectedIndex = 0;
            // Running both zoom handlers once makes the axes and zoom labels match the track bars
            // from the start.
            trackBar_XZoom_ValueChanged(null, null);
            trackBar_YZoom_ValueChanged(null, null);
            updateStatusLabel();
        }

        private void updateStatusLabel()
        {
            toolStripStatusLabelCtrl.Text = DeviceControl.ctrlStatus;
            // Indexes unit_names with the current unit code, so that code must stay within its
            // eight entries.
            toolStripStatusLabelUnit.Text = unit_names[QuantityUnit[0].Ch1_unit];
            toolStripStatusLabelMb.Text = Modbus_Poll.modbus.modbusStatus;
        }

        #region Device registers

        /// <summary>
        /// Text is packed two characters a register, low byte first, and ends at the first zero.
        /// </summary>
        private static string regs_to_string(ushort[] regs, int index, int count)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // i walks all 2 * count bytes: i / 2 picks the register and i % 2 the low then high
            // byte, so register 0x4241 gives 'A' then 'B'.
            for (int i = 0; i < count * 2; i++)
            {
                char c = (char)((regs[index + i / 2] >> (8 * (i % 2))) & 0xFF);
                // A zero byte ends the text early; without one, every byte of the count registers
                // is taken.
                if (c == 0)
                {
                    break;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private bool read_regs(ushort start, ushort count, out ushort[] regs)
        {
            // A fresh array of count registers is handed to the read; callers must check the
            // result before using it.
            regs = new ushort[count];
            return Modbus_Poll.modbus.ReadUInt16(DeviceControl.unitTargetStationID, start, count, ref regs);
        }

        private bool write_regs(ushort start, ushort[] regs)
        {
            // The register count sent is the array's length, so the caller's array is exactly the
            // block written.
            return Modbus_Poll.modbus.WriteUInt16(DeviceControl.unitTargetStationID, start, (ushort)regs.Length, regs);
        }

        private bool write_float(ushort start, float value)
        {
            // Writes a single float, which takes two registers at start.
            return Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, start, 1, new float[] { value });
        }

        /// <summary>
        /// The present reading in the chosen unit; NaN when the device does not answer.
        /// </summary>
        private float read_pressure()
        {
            float[] value = new float[1];
            // Each unit has its own float four registers apart: with Ch1_unit 3 (kPa) the read
            // starts at Pressure_Output_Float_mbar + 12.
            if (!Modbus_Poll.modbus.ReadFloat(DeviceControl.unitTargetStationID, (ushort)(Regs.Pressure_Output_Float_mbar + 4 * QuantityUnit[0].Ch1_unit), 1, ref value))
            {
                return float.NaN;
            }
            return value[0];
        }

        /// <summary>
        /// NaN leaves the box as it is; other values are clamped to its range.
        /// </summary>
        private static void set_numeric(NumericUpDown box, float value)
        {
            if (float.IsNaN(value))
            {
                return;
            }
            // Converted to decimal, then clamped: a value of 1500 in a box with Maximum 1000 shows
            // 1000.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        private void status(bool ok, string done, string failed)
        {
            // Only the text matching ok is shown, so callers pass an empty text for the branch
            // they never take.
            DeviceControl.ctrlStatus = ok ? done : failed;
            updateStatusLabel();
        }

        private bool read_info()
        {
            ushort[] id;
            ushort[] regs;
            ushort[] date;
            ushort[] factory;
            // Four block reads chained with ||; the first failure stops the rest, and no label
            // changes unless every block arrived.
            if (!read_regs(Regs.modelName, 50, out id) || !read_regs(Regs.ch1_voltageOrCurrent, 54, out regs) ||
                !read_regs(Regs.yearCalibration, 6, out date) || !read_regs(Regs.maxPressure, 22, out factory))
            {
                return false;
            }
            // Model name, serial number and firmware version are 16-register text fields inside
            // the 50-register block read from modelName, so each offset is taken from that block's
            // start.
            labelInfo_ModelName.Text = regs_to_string(id, 0, 16);
            labelInfo_SerialNo.Text = regs_to_string(id, Regs.serialNo - Regs.modelName, 16);
            labelInfo_FwVer.Text = regs_to_string(id, Regs.firmwareVersion - Regs.modelName, 16);
            // The checksum register is shown as four hex digits.
            labelInfo_FwChkSum.Text = id[Regs.firmwareChecksum - Regs.modelName].ToString("X4");
            labelVersionHwAsm.Text = regs[Regs.VersionAsm_Hw - Regs.ch1_voltageOrCurrent].ToString();
            labelInfo_OUT1_Voltage.Text = regs[Regs.out1VoltageDAC - Regs.ch1_voltageOrCurrent].ToString();
            labelInfo_OUT1_Current.Text = regs[Regs.out1CurrentDAC - Regs.ch1_voltageOrCurrent].ToString();
            // date[2] holds two two-digit parts: a value of 315 shows as 03 and 15 after the year
            // from date[0].
            labelInfo_Date.Text = string.Format("{0}/{1:D2}/{2:D2}", date[0], date[2] / 100, date[2] % 100);
            labelInfo_SensorType.Text = date[Regs.tableVerCode - Regs.yearCalibration].ToString();
            // Floats span two registers; RegsToFloat takes the offset of the first one within the
            // factory block.
            labelInfo_Upper_Pressure.Text = FloatToString(Modbus_Poll.modbus.RegsToFloat(factory, 0));
            labelInfo_Lower_Pressure.Text = FloatToString(Modbus_Poll.modbus.RegsToFloat(factory, Regs.minPressure - Regs.maxPressure));
            labelInfo_FlowOffset.Text = FloatToString(Modbus_Poll.modbus.RegsToFloat(factory, Regs.pressureOffset - Regs.maxPressure));
            labelInfo_Multiple.Text = FloatToString(Modbus_Poll.modbus.RegsToFloat(factory, Regs.multiple - Regs.maxPressure));
            return true;
        }

        private bool read_output()
        {
            ushort[] regs;
            ushort[] signal;
            if (!read_regs(Regs.ch1_voltageOrCurrent, 28, out regs) || !read_regs(Regs.signalType, 1, out signal))
            {
                return false;
            }
            // A first register of 1 selects current output; any other value selects voltage.
            if (regs[0] == 1)
            {
                radioButtonCurr1.Checked = true;
            }
            else
            {
                radioButtonVolt1.Checked = true;
            }
            // The ranges are chosen after the radio button is set, so they match the list the
            // radio handler has just filled.
            float[,] ranges = radioButtonCurr1.Checked ? curr_ranges : volt_ranges;
            for (int i = 0; i < ranges.GetLength(0); i++)
            {
                // Exact float compare against each row; if the device range matches none, the
                // combo keeps its present selection.
                if (ranges[i, 0] == Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_upperOutRange - Regs.ch1_voltageOrCurrent) &&
                    ranges[i, 1] == Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_lowerOutRange - Regs.ch1_voltageOrCurrent))
                {
                    comboBoxAnalogRange1.SelectedIndex = i;
                }
            }
            // Codes past the end of a list clamp to its last item instead of throwing.
            comboBoxQuantity1.SelectedIndex = Math.Min((int)regs[Regs.ch1_phyQuantity - Regs.ch1_voltageOrCurrent], comboBoxQuantity1.Items.Count - 1);
            comboBoxFilter.SelectedIndex = Math.Min((int)regs[Regs.ch1_responseRate - Regs.ch1_voltageOrCurrent], comboBoxFilter.Items.Count - 1);
            comboBoxSignal.SelectedIndex = Math.Min((int)signal[0], comboBoxSignal.Items.Count - 1);
            checkBoxAlarmEnable1.Checked = regs[Regs.ch1_alarmMode - Regs.ch1_voltageOrCurrent] != 0;
            set_numeric(numericUpDownAnalogUpper1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_upperMeasureRange - Regs.ch1_voltageOrCurrent));
            set_numeric(numericUpDownAnalogLower1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_lowerMeasureRange - Regs.ch1_voltageOrCurrent));
            set_numeric(numericUpDownSwitchUpper1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_upperPoint - Regs.ch1_voltageOrCurrent));
            set_numeric(numericUpDownSwitchLower1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_lowerPoint - Regs.ch1_voltageOrCurrent));
            set_numeric(numericUpDownLevelUpper1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_upperLevel - Regs.ch1_voltageOrCurrent));
            set_numeric(numericUpDownLevelLower1, Modbus_Poll.modbus.RegsToFloat(regs, Regs.ch1_lowerLevel - Regs.ch1_voltageOrCurrent));
            return true;
        }

        private bool read_setting()
        {
            ushort[] link;
            ushort[] regs;
            ushort[] range;
            if (!read_regs(Regs.address485, 6, out link) || !read_regs(Regs.pressureOffset, 14, out regs) ||
                !read_regs(Regs.ch1_upperMeasureRange, 8, out range))
            {
                return false;
            }
            // Modbus station addresses run 1 to 247; a device value outside that is clamped into
            // it.
            numericUpDownDeviceID.Value = Math.Max(1, Math.Min(247, (int)link[0]));
            // Link values sit in every other register, ID at 0, baud at 2 and frame at 4, the same
            // layout buttonSettingApply_Click writes.
            comboBoxDeviceBaudRate.SelectedIndex = Math.Min((int)link[2], comboBoxDeviceBaudRate.Items.Count - 1);
            comboBoxDeviceFrameType.SelectedIndex = Math.Min((int)link[4], comboBoxDeviceFrameType.Items.Count - 1);
            set_numeric(numericUpDown_Setting_PresssureOffset, Modbus_Poll.modbus.RegsToFloat(regs, 0));
            set_numeric(numericUpDown_Setting_Multiple, Modbus_Poll.modbus.RegsToFloat(regs, Regs.multiple - Regs.pressureOffset));
            // Each of these two-item choices clamps a device code above 1 to index 1.
            comboBox_Setting_Method.SelectedIndex = Math.Min((int)regs[Regs.DipSwitchEnable - Regs.pressureOffset], 1);
            comboBox_Setting_Disp2.SelectedIndex = Math.Min((int)regs[Regs.DipSwitchOutType - Regs.pressureOffset], 1);
            comboBox_Setting_Disp4.SelectedIndex = Math.Min((int)regs[Regs.signalType - Regs.pressureOffset], 1);
            set_numeric(numericUpDownAnalogUpper1_2, Modbus_Poll.modbus.RegsToFloat(range, 0));
            set_numeric(numericUpDownAnalogLower1_2, Modbus_Poll.modbus.RegsToFloat(range, Regs.ch1_lowerMeasureRange - Regs.ch1_upperMeasureRange));
            return true;
        }

        /// <summary>
        /// Fills a grid's two columns from two float blocks; NaN shows as an empty cell.
        /// </summary>
        private bool read_table(DataGridView grid, ushort first, ushort second)
        {
            // One float per grid row, so each block is as long as the grid.
            float[] a = new float[grid.RowCount];
            float[] b = new float[grid.RowCount];
            if (!Modbus_Poll.modbus.ReadFloat(DeviceControl.unitTargetStationID, first, (ushort)a.Length, ref a) ||
                !Modbus_Poll.modbus.ReadFloat(DeviceControl.unitTargetStationID, second, (ushort)b.Length, ref b))
            {
                return false;
            }
            for (int i = 0; i < grid.RowCount; i++)
            {
                // A NaN on the device shows as a blank cell; write_original_data and
                // buttonInterpolation_Write_Click turn blanks back into NaN.
                grid.Rows[i].Cells[0].Value = float.IsNaN(a[i]) ? "" : FloatToString(a[i]);
                grid.Rows[i].Cells[1].Value = float.IsNaN(b[i]) ? "" : FloatToString(b[i]);
            }
            return true;
        }

        private bool read_factory()
        {
            ushort[] lowcut;
            // The grid is read first, then the low cut float at zeroPosition; || skips the second
            // read if the first fails.
            if (!read_table(OriginalDataGrid, Regs.originalVoltage, Regs.standardPressure) || !read_regs(Regs.zeroPosition, 2, out lowcut))
            {
                return false;
            }
            set_numeric(numericUpDown_Factory_PresssureLowCut, Modbus_Poll.modbus.RegsToFloat(lowcut, 0));
            return true;
        }

        /// <summary>
        /// Reads the values shown on one tab. The Display tab has none of its own.
        /// </summary>
        private bool read_tab(TabPage page)
        {
            if (page == tabPageOutput)
            {
                return read_output();
            }
            if (page == tabPageSetting)
            {
                return read_setting();
            }
            if (page == tabPageInterpolation)
            {
                // Ten original floats at PressUnit, then ten standards starting 20 registers
                // later, two registers a float.
                return read_table(dataGridViewInterpolation, Regs.PressUnit, (ushort)(Regs.PressUnit + 2 * interpolation_rows));
            }
            if (page == tabPageInfo)
            {
                return read_info();
            }
            if (page == tabPageFactory)
            {
                return read_factory();
            }
            // The Display tab and any other page need no device read, so they count as success.
            return true;
        }

        #endregion

        #region Menu and window

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FormConfig edits the DeviceControl port settings; it can only be opened with the
            // port closed, because opening disables this menu item.
            using (FormConfig config = new FormConfig())
            {
                config.ShowDialog(this);
            }
            // Shows the port, framing and station now configured; the port itself is not opened
            // here.
            status(true, "Port " + DeviceControl.portName + ", " + Modbus_Poll.modbus.baudrates[DeviceControl.baudIndex] + " " +
                Modbus_Poll.modbus.dataTypes[DeviceControl.dataTypeIndex] + ", ID " + DeviceControl.unitTargetStationID, "");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DeviceControl.portOpen)
            {
                // Closing: polling and the log stop before the port goes away, so no tick or log
                // row uses a closed link.
                timerDisplay.Stop();
                if (LogEnable)
                {
                    // With LogEnable set, button_Log_Click takes its stop branch and closes the
                    // log file.
                    button_Log_Click(null, null);
                }
                DeviceControl.portOpen = false;
                Modbus_Poll.modbus.Close();
                openToolStripMenuItem.Text = "Open";
                configToolStripMenuItem.Enabled = true;
                status(true, "Closed", "");
                return;
            }
            if (!Modbus_Poll.modbus.Open(DeviceControl.portName, DeviceControl.baudIndex, DeviceControl.dataTypeIndex))
            {
                status(false, "", "Cannot open " + DeviceControl.portName);
                MessageBox.Show(Modbus_Poll.modbus.modbusStatus, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The read timeout is set before the first requests below.
            Modbus_Poll.modbus.SetReadTimeOut(500);
            // Every tab is filled on open, so a device that does not answer is found here.
            ushort[] unit;
            // The unit register comes first; portOpen stays false on every failure, so no other
            // handler talks to the device.
            if (!read_regs(Regs.unit, 1, out unit) || !read_info() || !read_output() || !read_setting())
            {
                // The status text of the failed read is saved before Close is called and shown in
                // the message.
                string reason = Modbus_Poll.modbus.modbusStatus;
                Modbus_Poll.modbus.Close();
                status(false, "", "No answer from station " + DeviceControl.unitTargetStationID);
                MessageBox.Show("Station " + DeviceControl.unitTargetStationID + " on " + DeviceControl.portName + " does not answer: " + reason,
                    "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // portOpen is set before the unit combo is changed, so its handler writes the unit
            // back; if the index is already the same, no handler runs.
            DeviceControl.portOpen = true;
            comboBoxCh1Unit.SelectedIndex = Math.Min((int)unit[0], unit_names.Length - 1);
            openToolStripMenuItem.Text = "Close";
            configToolStripMenuItem.Enabled = false;
            // Polling starts only if the Display tab is already showing; otherwise
            // tabControlMain_Selected starts it when that tab is picked.
            display_timer_enable = tabControlMain.SelectedTab == tabPageDisplay;
            timerDisplay.Enabled = display_timer_enable;
            status(true, "Connected to " + labelInfo_ModelName.Text, "");
        }

        private void aaboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("UI01 pressure transmitter tool\r\nVersion " + Application.ProductVersion +
                "\r\nModbus RTU over RS-485", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, then FormClosed.
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops and the log closes, flushing its buffered rows, before Main_FormClosed
            // closes the port.
            timerDisplay.Stop();
            if (LogEnable)
            {
                button_Log_Click(null, null);
            }
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the form has closed; the Modbus port and the CA71 port are both closed
            // here.
            Modbus_Poll.modbus.Close();
            ca71.close();
        }

        /// <summary>
        /// A running log needs the display timer, so the Display tab cannot be left while it runs.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (LogEnable && e.TabPage != tabPageDisplay)
            {
                e.Cancel = true;
                // Cancel keeps the Display tab selected, and the status line says why.
                status(false, "", "Stop the log before leaving the Display tab");
            }
        }

        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPageDisplay)
            {
                // The flag is set even with the port closed, so openToolStripMenuItem_Click can
                // start the timer later.
                display_timer_enable = true;
                timerDisplay.Enabled = DeviceControl.portOpen;
            }
            else if (DeviceControl.portOpen)
            {
                // Every other tab is read from the device each time it is selected, and the status
                // line reports the result.
                status(read_tab(e.TabPage), e.TabPage.Text + " read", e.TabPage.Text + " read error");
            }
        }

        private void tabControlMain_Deselected(object sender, TabControlEventArgs e)
        {
            // Deselected comes before Selecting, which refuses the change while a log runs.
            if (e.TabPage == tabPageDisplay && !LogEnable)
            {
                // With the flag false, a tick already queued returns at once.
                display_timer_enable = false;
                timerDisplay.Stop();
            }
        }

        #endregion

        #region Display

        private void timerDisplay_Tick(object sender, EventArgs e)
        {
            // Nothing happens unless the port is open and the Display tab is showing.
            if (!DeviceControl.portOpen || !display_timer_enable)
            {
                return;
            }
            float value = read_pressure();
            DataPointCollection points = chart1.Series[0].Points;
            // X values run 1, 2, 3 from plot_data_counter; a failed read adds a point at Y 0
            // marked empty, so the chart leaves a gap and export writes NaN.
            int index = points.AddXY(plot_data_counter + 1, float.IsNaN(value) ? 0 : value);
            if (float.IsNaN(value))
            {
                points[index].IsEmpty = true;
                labelValue1.Text = "----";
            }
            else
            {
                labelValue1.Text = FloatToString(value);
            }
            // One time stamp per point keeps plot_date_time in step with the series.
            plot_date_time.Add(DateTime.Now);
            plot_data_counter++;
            plot_x_axis_update();

            // The tick count grows only while logging: with interval 10 a row is written every
            // tenth tick, the first on the tick right after the log starts, because
            // plot_logger_start preloads the count.
            if (LogEnable && ++plot_logger_tick >= plot_logger_interval_s)
            {
                plot_logger_tick = 0;
                // A full file is first replaced by a new numbered one; if that fails, logging is
                // already off and no row is written.
                if (plot_logger_data_counter < plot_logger_data_max || plot_logger_creat_other_file())
                {
                    // Each row begins with a line break, so the header stays on the first line and
                    // no file ends with an empty line.
                    plot_logger_sw.WriteLine("");
                    plot_logger_sw.Write(string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "," + (float.IsNaN(value) ? "NaN" : value.ToString()));
                    plot_logger_data_counter++;
                }
            }
            updateStatusLabel();
        }

        private void plot_x_axis_update()
        {
            Axis x = chart1.ChartAreas[0].AxisX;
            // Integer division gives six grid steps: 60 s marks every 10, 10 s every 1.
            x.Interval = plot_x_seconds / 6;
            // The window stays at 1 to plot_x_seconds + 1 until enough points exist, then scrolls:
            // 60 s and 100 points show X 41 to 101.
            x.Maximum = Math.Max(plot_data_counter, plot_x_seconds) + 1;
            x.Minimum = x.Maximum - plot_x_seconds;
        }

        /// <summary>
        /// The Y range is the scale range stretched about its middle by the Y zoom.
        /// </summary>
        private void plot_y_axis_update()
        {
            double min = (double)numericUpDown_Min_Scale.Value;
            double max = (double)numericUpDown_Max_Scale.Value;
            // Example: scale 0 to 100 at zoom index 0 (factor 2.0) gives half 100, an axis of -50
            // to 150 and grid steps of 20.
            double half = (max - min) / 2 * y_zoom_factor[trackBar_YZoom.Value];
            Axis y = chart1.ChartAreas[0].AxisY;
            y.Minimum = (min + max) / 2 - half;
            y.Maximum = (min + max) / 2 + half;
            y.Interval = half / 5;
        }

        private void comboBoxCh1Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is the unit code used for the device register, unit_names and
            // p_to_v.
            QuantityUnit[0].Ch1_unit = comboBoxCh1Unit.SelectedIndex;
            string unit = unit_names[QuantityUnit[0].Ch1_unit];
            if (DeviceControl.portOpen)
            {
                // Written only with the port open; at start-up and with the port closed only the
                // labels change.
                status(write_regs(Regs.unit, new ushort[] { (ushort)QuantityUnit[0].Ch1_unit }), "Unit " + unit, "Unit write error");
            }
            labelQuantity1.Text = "Pressure (" + unit + ")";
            chart1.ChartAreas[0].AxisY.Title = unit;
            // Every tab shows the same unit text.
            label_Setting_Unit.Text = label_Interpolation_Unit.Text = label_Factory_Unit.Text = label_Information_Unit_Offset.Text = unit;
            // The velocity labels depend on the pressure unit, so both are worked out again.
            numericUpDownAnalogUpper1_ValueChanged(null, null);
            numericUpDownAnalogLower1_ValueChanged(null, null);
            updateStatusLabel();
        }

        private void numericUpDown_Min_Scale_ValueChanged(object sender, EventArgs e)
        {
            // Keeps min strictly below max: a min at or above max is set to max - 1, which raises
            // this event again, passes the test and redraws.
            if (numericUpDown_Min_Scale.Value >= numericUpDown_Max_Scale.Value)
            {
                status(false, "", "Minimum must be below maximum");
                numericUpDown_Min_Scale.Value = numericUpDown_Max_Scale.Value - 1;
                return;
            }
            plot_y_axis_update();
        }

        private void numericUpDown_Max_Scale_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the min rule: a max at or below min becomes min + 1 and the event runs
            // again.
            if (numericUpDown_Max_Scale.Value <= numericUpDown_Min_Scale.Value)
            {
                status(false, "", "Maximum must be above minimum");
                numericUpDown_Max_Scale.Value = numericUpDown_Min_Scale.Value + 1;
                return;
            }
            plot_y_axis_update();
        }

        private void trackBar_XZoom_ValueChanged(object sender, EventArgs e)
        {
            // The track bar value indexes x_zoom_seconds, so its range must stay within that
            // table.
            plot_x_seconds = x_zoom_seconds[trackBar_XZoom.Value];
            label_XZoom.Text = "X: " + plot_x_seconds + " s";
            plot_x_axis_update();
        }

        private void trackBar_YZoom_ValueChanged(object sender, EventArgs e)
        {
            // The label shows magnification: factor 2.0 reads x0.5 and 0.5 reads x2.
            label_YZoom.Text = "Y: x" + (1 / y_zoom_factor[trackBar_YZoom.Value]);
            plot_y_axis_update();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Points, times and counter are cleared together so export pairing stays aligned.
            chart1.Series[0].Points.Clear();
            plot_date_time.Clear();
            plot_data_counter = 0;
            plot_x_axis_update();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV file (*.csv)|*.csv";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The file holds every point since the last clear, and the status gives their count.
            plot_export_creat_file(dialog.FileName);
            status(true, "Exported " + plot_data_counter + " points", "");
        }

        private void button_Log_Click(object sender, EventArgs e)
        {
            if (LogEnable)
            {
                LogEnable = false;
                // Close flushes the rows still buffered, since the writer does not flush on its
                // own.
                plot_logger_sw.Close();
            }
            else
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "CSV file (*.csv)|*.csv";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen name is split so each file gets its number before the extension:
                // run.csv becomes run_000.csv, run_001.csv and so on.
                plot_logger_file_name = Path.Combine(Path.GetDirectoryName(dialog.FileName), Path.GetFileNameWithoutExtension(dialog.FileName));
                plot_logger_file_extname = Path.GetExtension(dialog.FileName);
                plot_logger_start();
            }
            // The button text follows LogEnable, so a cancelled dialog leaves it OFF.
            buttonLog.Text = "Log (" + (LogEnable ? "ON" : "OFF") + ")";
        }

        /// <summary>
        /// The first file is numbered _000; each full file rolls over to the next number.
        /// </summary>
        private void plot_logger_start()
        {
            // StreamWriter.Null lets the first Close in plot_logger_creat_other_file run on a
            // writer that has no file.
            plot_logger_sw = StreamWriter.Null;
            // -1 + 1 gives _000 for the first file.
            plot_logger_file_counter = -1;
            // Starting the count at the interval makes the first row come on the next tick.
            plot_logger_tick = plot_logger_interval_s;
            // LogEnable is set before the file is made; if making it fails,
            // plot_logger_creat_other_file sets it back to false.
            LogEnable = true;
            plot_logger_creat_other_file();
        }

        private void log_interval_select(ToolStripMenuItem item, int seconds)
        {
            foreach (ToolStripMenuItem other in LogtoolStripMenuItem1.DropDownItems)
            {
                // Only the clicked item stays checked, like a radio group.
                other.Checked = other == item;
            }
            // The new interval applies from the next tick; ticks already counted are kept.
            plot_logger_interval_s = seconds;
        }

        private void toolStripMenuItem_1_second_Click(object sender, EventArgs e)
        {
            log_interval_select(ToolStripMenuItem_1_second, 1);
        }

        private void ToolStripMenuItem_10_seconds_Click(object sender, EventArgs e)
        {
            log_interval_select(ToolStripMenuItem_10_seconds, 10);
        }

        private void ToolStripMenuItem_30_seconds_Click(object sender, EventArgs e)
        {
            log_interval_select(ToolStripMenuItem_30_seconds, 30);
        }

        private void ToolStripMenuItem_1_minute_Click(object sender, EventArgs e)
        {
            log_interval_select(ToolStripMenuItem_1_minute, 60);
        }

        private void ToolStripMenuItem_10_minutes_Click(object sender, EventArgs e)
        {
            log_interval_select(ToolStripMenuItem_10_minutes, 600);
        }

        #endregion

        #region Output

        private void radioButtonVolt1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVolt1.Checked)
            {
                fill_analog_ranges(volt_ranges, "V");
            }
        }

        private void radioButtonCurr1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCurr1.Checked)
            {
                fill_analog_ranges(curr_ranges, "mA");
            }
        }

        private void fill_analog_ranges(float[,] ranges, string unit)
        {
            comboBoxAnalogRange1.Items.Clear();
            for (int i = 0; i < ranges.GetLength(0); i++)
            {
                // Items read lower-upper: volt_ranges gives 0-10 V, 0-5 V and 1-5 V, curr_ranges
                // 4-20 mA and 0-20 mA.
                comboBoxAnalogRange1.Items.Add(ranges[i, 1] + "-" + ranges[i, 0] + " " + unit);
            }
            // Selecting row 0 raises comboBoxAnalogRange1_SelectedIndexChanged, which renames the
            // analog labels.
            comboBoxAnalogRange1.SelectedIndex = 0;
        }

        /// <summary>
        /// The analog upper and lower pressures are where the output reaches the range's ends.
        /// </summary>
        private void comboBoxAnalogRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            float[,] ranges = radioButtonCurr1.Checked ? curr_ranges : volt_ranges;
            string unit = radioButtonCurr1.Checked ? " mA" : " V";
            // While the list is cleared SelectedIndex is -1, which is read as row 0.
            int index = Math.Max(0, comboBoxAnalogRange1.SelectedIndex);
            label4.Text = "Analog Upper (" + ranges[index, 0] + unit + ")";
            label5.Text = "Analog Lower (" + ranges[index, 1] + unit + ")";
        }

        private void checkBoxAlarmEnable1_CheckedChanged(object sender, EventArgs e)
        {
            // The alarm boxes are editable only with alarm on; their values are still packed by
            // buttonOutputApply1_Click either way.
            numericUpDownSwitchUpper1.Enabled = numericUpDownSwitchLower1.Enabled = checkBoxAlarmEnable1.Checked;
            numericUpDownLevelUpper1.Enabled = numericUpDownLevelLower1.Enabled = checkBoxAlarmEnable1.Checked;
        }

        private void buttonOutputApply1_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen)
            {
                return;
            }
            float[,] ranges = radioButtonCurr1.Checked ? curr_ranges : volt_ranges;
            // A 28-register image of the output block in the layout read_output reads; registers
            // not set below go out as zero.
            ushort[] regs = new ushort[28];
            // 1 selects current output, 0 voltage, as read_output decodes it.
            regs[0] = (ushort)(radioButtonCurr1.Checked ? 1 : 0);
            // Range floats come from the selected row: 4-20 mA puts 20 in the upper slot and 4 in
            // the lower.
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_upperOutRange - Regs.ch1_voltageOrCurrent, ranges[comboBoxAnalogRange1.SelectedIndex, 0]);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_lowerOutRange - Regs.ch1_voltageOrCurrent, ranges[comboBoxAnalogRange1.SelectedIndex, 1]);
            regs[Regs.ch1_phyQuantity - Regs.ch1_voltageOrCurrent] = (ushort)comboBoxQuantity1.SelectedIndex;
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_upperMeasureRange - Regs.ch1_voltageOrCurrent, (float)numericUpDownAnalogUpper1.Value);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_lowerMeasureRange - Regs.ch1_voltageOrCurrent, (float)numericUpDownAnalogLower1.Value);
            regs[Regs.ch1_responseRate - Regs.ch1_voltageOrCurrent] = (ushort)comboBoxFilter.SelectedIndex;
            regs[Regs.ch1_alarmMode - Regs.ch1_voltageOrCurrent] = (ushort)(checkBoxAlarmEnable1.Checked ? 1 : 0);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_upperPoint - Regs.ch1_voltageOrCurrent, (float)numericUpDownSwitchUpper1.Value);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_lowerPoint - Regs.ch1_voltageOrCurrent, (float)numericUpDownSwitchLower1.Value);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_upperLevel - Regs.ch1_voltageOrCurrent, (float)numericUpDownLevelUpper1.Value);
            Modbus_Poll.modbus.FloatToRegs(regs, Regs.ch1_lowerLevel - Regs.ch1_voltageOrCurrent, (float)numericUpDownLevelLower1.Value);
            // The signal type lies outside the block and is written second; && skips it when the
            // block write fails.
            bool ok = write_regs(Regs.ch1_voltageOrCurrent, regs) &&
                write_regs(Regs.signalType, new ushort[] { (ushort)comboBoxSignal.SelectedIndex });
            status(ok, "Output settings written", "Output settings write error");
        }

        #endregion

        #region Setting

        /// <summary>
        /// The device answers on its old settings, then changes; the link follows it.
        /// </summary>
        private void buttonSettingApply_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen)
            {
                return;
            }
            // Values at even places with zeros between, matching the layout read_setting reads.
            ushort[] regs = { (ushort)numericUpDownDeviceID.Value, 0, (ushort)comboBoxDeviceBaudRate.SelectedIndex, 0, (ushort)comboBoxDeviceFrameType.SelectedIndex, 0 };
            if (write_regs(Regs.address485, regs))
            {
                // Only after the device took the write does the program switch its own station ID
                // and framing, so its next request uses the new settings.
                DeviceControl.unitTargetStationID = (byte)regs[0];
                DeviceControl.baudIndex = regs[2];
                DeviceControl.dataTypeIndex = regs[4];
                Modbus_Poll.modbus.SetFraming(DeviceControl.baudIndex, DeviceControl.dataTypeIndex);
            }
            // Success is judged by whether the local ID now equals the one written.
            status(DeviceControl.unitTargetStationID == regs[0], "Modbus protocol written", "Modbus protocol write error");
        }

        /// <summary>
        /// A short click writes offset and multiple. Held into its second state, it first sets the
        /// offset that brings the present reading to zero.
        /// </summary>
        private void button_Setting_Offset_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen)
            {
                return;
            }
            if (button_Setting_Offset.StateIndex == 1)
            {
                // The reading is taken in the chosen unit and then subtracted from the present
                // offset: offset 0.5 and reading 2.0 give -1.5, clamped to the box's range.
                float reading = read_pressure();
                if (float.IsNaN(reading))
                {
                    status(false, "", "Zero error");
                    return;
                }
                set_numeric(numericUpDown_Setting_PresssureOffset, (float)numericUpDown_Setting_PresssureOffset.Value - reading);
            }
            // Offset and multiple go out as two single-float writes; a failed first write skips
            // the second.
            bool ok = write_float(Regs.pressureOffset, (float)numericUpDown_Setting_PresssureOffset.Value) &&
                write_float(Regs.multiple, (float)numericUpDown_Setting_Multiple.Value);
            status(ok, "Offset written", "Offset write error");
        }

        /// <summary>
        /// Temperature, humidity, air pressure and K are the program's own; they drive the
        /// velocity labels of the Output tab.
        /// </summary>
        private void button_Setting_V_Params_Click(object sender, EventArgs e)
        {
            // Only the velocity labels are recomputed; nothing is written to the device.
            numericUpDownAnalogUpper1_ValueChanged(null, null);
            numericUpDownAnalogLower1_ValueChanged(null, null);
            status(true, "Velocity parameters set", "");
        }

        private void comboBox_Setting_Method_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The DIP switches rule unless the software method is chosen.
            bool software = comboBox_Setting_Method.SelectedIndex == 1;
            // In DIP mode the display choices and the range boxes are locked.
            comboBox_Setting_Disp2.Enabled = comboBox_Setting_Disp4.Enabled = software;
            numericUpDownAnalogUpper1_2.Enabled = numericUpDownAnalogLower1_2.Enabled = software;
            show_dip_note();
        }

        private void comboBox_Setting_Disp2_SelectedIndexChanged(object sender, EventArgs e)
        {
            show_dip_note();
        }

        private void comboBox_Setting_Disp4_SelectedIndexChanged(object sender, EventArgs e)
        {
            show_dip_note();
        }

        private void show_dip_note()
        {
            // Example: software method with Disp2 at index 1 and Disp4 at index 0 shows DIP 2 ON,
            // DIP 4 OFF.
            label34.Text = comboBox_Setting_Method.SelectedIndex == 1 ?
                "DIP 2 " + (comboBox_Setting_Disp2.SelectedIndex == 1 ? "ON" : "OFF") + ", DIP 4 " + (comboBox_Setting_Disp4.SelectedIndex == 1 ? "ON" : "OFF") :
                "Set by the DIP switches";
        }

        private void button_Setting_Display_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen)
            {
                return;
            }
            // Method at DipSwitchEnable, a zero, then the output type two registers on.
            ushort[] dip = { (ushort)comboBox_Setting_Method.SelectedIndex, 0, (ushort)comboBox_Setting_Disp2.SelectedIndex };
            ushort[] range = new ushort[8];
            Modbus_Poll.modbus.FloatToRegs(range, 0, (float)numericUpDownAnalogUpper1_2.Value);
            Modbus_Poll.modbus.FloatToRegs(range, Regs.ch1_lowerMeasureRange - Regs.ch1_upperMeasureRange, (float)numericUpDownAnalogLower1_2.Value);
            // DIP block, then signal type, then the measure range only in software mode; with
            // method 0 the range write is skipped and still counts as success.
            bool ok = write_regs(Regs.DipSwitchEnable, dip) &&
                write_regs(Regs.signalType, new ushort[] { (ushort)comboBox_Setting_Disp4.SelectedIndex }) &&
                (comboBox_Setting_Method.SelectedIndex == 0 || write_regs(Regs.ch1_upperMeasureRange, range));
            status(ok, "Display settings written", "Display settings write error");
        }

        #endregion

        #region Interpolation and original data

        /// <summary>
        /// Lets a number through key by key, like FormInput; true when Enter ends a valid number.
        /// </summary>
        private static bool number_key_press(TextBox box, KeyPressEventArgs e)
        {
            float d;
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Enter is swallowed and returns true only when the whole text parses.
                return float.TryParse(box.Text, out d);
            }
            // The text as it would read after the key replaces the selection: typing 'a' into 1.2
            // gives 1.2a, which fails to parse, so the key is blocked.
            string text = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.KeyChar.ToString());
            // Backspace and a lone sign are let through so a number can be cleared or begun with a
            // sign.
            if (e.KeyChar != (char)Keys.Back && text != "-" && text != "+" && !float.TryParse(text, out d))
            {
                e.Handled = true;
            }
            return false;
        }

        private static int selected_row(DataGridView grid)
        {
            // With no current cell, row 0 is used.
            return grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex;
        }

        private static void select_row(DataGridView grid, int row)
        {
            // Rows outside the grid are ignored, so moving past the last row leaves the selection
            // where it was.
            if (row >= 0 && row < grid.RowCount)
            {
                grid.CurrentCell = grid.Rows[row].Cells[0];
                grid.Rows[row].Selected = true;
            }
        }

        private void dataGridViewInterpolation_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row -1, which select_row ignores; the note then shows the row
            // that stays current.
            select_row(dataGridViewInterpolation, e.RowIndex);
            label_Interpolation_Note.Text = "Row " + (selected_row(dataGridViewInterpolation) + 1) + " selected";
        }

        private void textBoxFLstd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a valid number does the same as the Write button.
            if (number_key_press(textBoxFLstd, e))
            {
                buttonWrite_Interpolation_Click(sender, e);
            }
        }

        /// <summary>
        /// The present reading goes in as the original value and the typed one as the standard;
        /// the next row is then selected.
        /// </summary>
        private void buttonWrite_Interpolation_Click(object sender, EventArgs e)
        {
            double standard = 0;
            if (!DeviceControl.portOpen || !StringToDouble(textBoxFLstd.Text, ref standard, "Standard Value"))
            {
                return;
            }
            // The reading is taken in the chosen unit, the same unit as the typed standard.
            float reading = read_pressure();
            if (float.IsNaN(reading))
            {
                status(false, "", "Read error");
                return;
            }
            int row = selected_row(dataGridViewInterpolation);
            dataGridViewInterpolation.Rows[row].Cells[0].Value = FloatToString(reading);
            dataGridViewInterpolation.Rows[row].Cells[1].Value = FloatToString((float)standard);
            // On the last row, row + 1 is out of range and the selection stays on that row.
            select_row(dataGridViewInterpolation, row + 1);
        }

        private void buttonInterpolation_Delete_Click(object sender, EventArgs e)
        {
            // Only the grid is cleared; the device keeps its table until
            // buttonInterpolation_Write_Click writes it.
            int row = selected_row(dataGridViewInterpolation);
            dataGridViewInterpolation.Rows[row].Cells[0].Value = "";
            dataGridViewInterpolation.Rows[row].Cells[1].Value = "";
        }

        private void buttonInterpolation_ClearAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewInterpolation.Rows)
            {
                // Blank cells are written to the device as NaN on the next table write.
                row.Cells[0].Value = row.Cells[1].Value = "";
            }
            select_row(dataGridViewInterpolation, 0);
        }

        private void OriginalDataGrid_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give -1 and are ignored.
            select_row(OriginalDataGrid, e.RowIndex);
        }

        private void textBoxPressure_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (number_key_press(textBoxPressure, e))
            {
                button_Write_Data_Click(sender, e);
            }
        }

        /// <summary>
        /// Writes both columns of the original data table, blanks as NaN.
        /// </summary>
        private bool write_original_data()
        {
            float[] voltage = new float[original_data_rows];
            float[] pressure = new float[original_data_rows];
            bool valid = true;
            // The loop stops at the first cell that does not parse, and the status then shows the
            // write error.
            for (int i = 0; i < original_data_rows && valid; i++)
            {
                // Convert.ToString turns a null cell into an empty string, which string_to_float
                // reads as NaN.
                voltage[i] = string_to_float(Convert.ToString(OriginalDataGrid.Rows[i].Cells[0].Value), out valid);
                pressure[i] = valid ? string_to_float(Convert.ToString(OriginalDataGrid.Rows[i].Cells[1].Value), out valid) : 0;
            }
            // Voltages and pressures go out as two writes of 22 floats, and nothing is written
            // unless every cell parsed.
            bool ok = valid && Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, Regs.originalVoltage, original_data_rows, voltage) &&
                Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, Regs.standardPressure, original_data_rows, pressure);
            status(ok, "Original data written", "Original data write error");
            return ok;
        }

        /// <summary>
        /// Records the sensor's raw voltage with the typed standard pressure in the selected row.
        /// </summary>
        private void button_Write_Data_Click(object sender, EventArgs e)
        {
            double pressure = 0;
            ushort[] raw;
            if (!DeviceControl.portOpen || !StringToDouble(textBoxPressure.Text, ref pressure, "Pressure"))
            {
                return;
            }
            // The raw sensor voltage is one float at pressureVoltageADC.
            if (!read_regs(Regs.pressureVoltageADC, 2, out raw))
            {
                status(false, "", "Read error");
                return;
            }
            int row = selected_row(OriginalDataGrid);
            OriginalDataGrid.Rows[row].Cells[0].Value = FloatToString(Modbus_Poll.modbus.RegsToFloat(raw, 0));
            OriginalDataGrid.Rows[row].Cells[1].Value = FloatToString((float)pressure);
            // The whole table is written after each new row; the selection moves on only when that
            // succeeds, so a failed row can be retried in place.
            if (write_original_data())
            {
                select_row(OriginalDataGrid, row + 1);
            }
        }

        private void button_delete_Data_Click(object sender, EventArgs e)
        {
            int row = selected_row(OriginalDataGrid);
            // The blank row reaches the device as NaN when the port is open; otherwise only the
            // grid changes.
            OriginalDataGrid.Rows[row].Cells[0].Value = OriginalDataGrid.Rows[row].Cells[1].Value = "";
            if (DeviceControl.portOpen)
            {
                write_original_data();
            }
        }

        private void button_Clear_All_Click(object sender, EventArgs e)
        {
            // Every row is blanked, and with the port open all 22 go to the device as NaN.
            foreach (DataGridViewRow row in OriginalDataGrid.Rows)
            {
                row.Cells[0].Value = row.Cells[1].Value = "";
            }
            select_row(OriginalDataGrid, 0);
            if (DeviceControl.portOpen)
            {
                write_original_data();
            }
        }

        #endregion

        #region Info

        private void buttonInfo_Open_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 97-2003 workbook (*.xls)|*.xls";
            // No overwrite prompt, because a chosen workbook is appended to rather than replaced.
            dialog.OverwritePrompt = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                excel_file_name = dialog.FileName;
                status(true, "Workbook " + Path.GetFileName(excel_file_name), "");
            }
        }

        /// <summary>
        /// Appends the record shown on the tab; text fields carry their own quotes.
        /// </summary>
        private void buttonInfo_Write_Click(object sender, EventArgs e)
        {
            if (excel_file_name == "")
            {
                buttonInfo_Open_Click(sender, e);
                if (excel_file_name == "")
                {
                    return;
                }
            }
            // Jet SQL column definitions, used only when the sheet does not exist yet; the data
            // array below must keep the same count, 14, and order.
            string[] fields = { "Time char(20)", "ModelName char(32)", "SerialNo char(32)", "FwVersion char(32)", "FwChecksum char(8)",
                "HwVersion char(8)", "CalibDate char(10)", "SensorType char(8)", "Multiple double", "UpperPressure double",
                "LowerPressure double", "DacVoltage double", "DacCurrent double", "Offset double" };
            // Text fields carry single quotes and numbers go in bare, because the values are
            // joined straight into the INSERT statement.
            string[] data = { "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'", "'" + labelInfo_ModelName.Text + "'", "'" + labelInfo_SerialNo.Text + "'",
                "'" + labelInfo_FwVer.Text + "'", "'" + labelInfo_FwChkSum.Text + "'", "'" + labelVersionHwAsm.Text + "'", "'" + labelInfo_Date.Text + "'",
                "'" + labelInfo_SensorType.Text + "'", labelInfo_Multiple.Text, labelInfo_Upper_Pressure.Text, labelInfo_Lower_Pressure.Text,
                labelInfo_OUT1_Voltage.Text, labelInfo_OUT1_Current.Text, labelInfo_FlowOffset.Text };
            excel_open_insert(excel_file_name, fields, data);
            // The status shows modbusStatus, which excel_open_insert sets on success.
            updateStatusLabel();
        }

        #endregion

        #region Factory

        private void buttonSET_MNF_Mode_Click(object sender, EventArgs e)
        {
            set_factory_mode(true);
        }

        private void buttonMNF_Done_Click(object sender, EventArgs e)
        {
            set_factory_mode(false);
        }

        private void set_factory_mode(bool enable)
        {
            if (!DeviceControl.portOpen)
            {
                return;
            }
            // The local flag follows the device only when the write succeeds.
            if (write_regs(Regs.factoryMode, new ushort[] { (ushort)(enable ? 1 : 0) }))
            {
                DeviceControl.factoryModeEnabled = enable;
            }
            // Velocity labels show only in factory mode, so their visibility is checked again.
            comboBoxSignal_SelectedIndexChanged(null, null);
            status(DeviceControl.factoryModeEnabled == enable, "Factory mode " + (enable ? "on" : "off"), "Factory mode write error");
        }

        /// <summary>
        /// Copies the 88 registers of original voltages and standard pressures between their
        /// working and backup places, which keep the same layout.
        /// </summary>
        private bool copy_original_data(ushort from, ushort to)
        {
            ushort[] regs;
            return DeviceControl.portOpen && read_regs(from, 88, out regs) && write_regs(to, regs);
        }

        private void buttonAll_Backup_Click(object sender, EventArgs e)
        {
            // Working table to backup; the grid is left as it is.
            status(copy_original_data(Regs.originalVoltage, Regs.originalVoltageDAC_backup), "Backup done", "Backup error");
        }

        private void buttonAll_Recall_Click(object sender, EventArgs e)
        {
            // After copying back, the grid is read again so it shows the recalled table.
            bool ok = copy_original_data(Regs.originalVoltageDAC_backup, Regs.originalVoltage) && read_factory();
            status(ok, "Recall done", "Recall error");
        }

        private void buttonWrite_LowCut_Click(object sender, EventArgs e)
        {
            if (DeviceControl.portOpen)
            {
                // Nothing happens with the port closed.
                status(write_float(Regs.zeroPosition, (float)numericUpDown_Factory_PresssureLowCut.Value), "Low cut written", "Low cut write error");
            }
        }

        private void calib_select(ushort channel, ushort type)
        {
            calib_channel = channel;
            calib_type = type;
            // Example: channel 2, type 1 reads CH2 Current in mA.
            labelAnalogOutput.Text = "CH" + channel + (type == 0 ? " Voltage" : " Current");
            labelAnalogOutputUnit.Text = type == 0 ? "V" : "mA";
        }

        private void buttonCh1Volt_Click(object sender, EventArgs e)
        {
            calib_select(1, 0);
        }

        private void buttonCh1Curr_Click(object sender, EventArgs e)
        {
            calib_select(1, 1);
        }

        private void buttonCh2Volt_Click(object sender, EventArgs e)
        {
            calib_select(2, 0);
        }

        private void buttonCh2Curr_Click(object sender, EventArgs e)
        {
            calib_select(2, 1);
        }

        /// <summary>
        /// Sends the typed output in SetDAC's units: millivolts, or microamperes plus 20000.
        /// </summary>
        private void textBoxAnalogOutput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (number_key_press(textBoxAnalogOutput, e) && DeviceControl.portOpen)
            {
                // float.Parse cannot fail here, since number_key_press returned true only after
                // TryParse took the same text; negative values become 0.
                float value = Math.Max(0, float.Parse(textBoxAnalogOutput.Text));
                // Example: 2.5 V gives 2500, 12 mA gives 12000 + 20000 = 32000, and results above
                // 65535 are capped.
                ushort code = (ushort)Math.Min(ushort.MaxValue, calib_type == 0 ? value * 1000 : value * 1000 + 20000);
                // pms_factory_dac(1) is sent before every output, and && skips the output when it
                // fails.
                status(DeviceControl.pms_factory_dac(1) && DeviceControl.pms_dac_calib_set_output(calib_channel, calib_type, code),
                    "Output " + textBoxAnalogOutput.Text + " " + labelAnalogOutputUnit.Text, "Output error");
            }
        }

        private void buttonAnalogOutputCalibPoint_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen || !DeviceControl.LoadDACPoints())
            {
                status(false, "", "DAC points read error");
                return;
            }
            // The SetDAC dialog reads this copy of the factory flag, so it is set just before the
            // dialog opens.
            DeviceControl.factoryModeEnabled_SetDAC = DeviceControl.factoryModeEnabled;
            using (ModbusDeviceScanner.Calib.SetDAC dialog = new ModbusDeviceScanner.Calib.SetDAC())
            {
                dialog.ShowDialog(this);
            }
            updateStatusLabel();
        }

        /// <summary>
        /// Puts out each of the five DAC points in turn and takes the output measured there, from
        /// the CA71 when AC is on or else typed into FormInput, then writes the five values.
        /// </summary>
        private void buttonAnalogOutputCalib_Click(object sender, EventArgs e)
        {
            if (!DeviceControl.portOpen || !DeviceControl.LoadDACPoints() || !DeviceControl.pms_factory_dac(1))
            {
                status(false, "", "Calibration start error");
                return;
            }
            // Five DAC codes: the basic point first, then the four further points of the chosen
            // kind.
            ushort[] dac = calib_type == 0 ?
                new ushort[] { DeviceControl.factoryCalibDacPointValueVolt_Basic[0], DeviceControl.factoryCalibDacPointValueVolt[0], DeviceControl.factoryCalibDacPointValueVolt[1], DeviceControl.factoryCalibDacPointValueVolt[2], DeviceControl.factoryCalibDacPointValueVolt[3] } :
                new ushort[] { DeviceControl.factoryCalibDacPointValueCurr_Basic[0], DeviceControl.factoryCalibDacPointValueCurr[0], DeviceControl.factoryCalibDacPointValueCurr[1], DeviceControl.factoryCalibDacPointValueCurr[2], DeviceControl.factoryCalibDacPointValueCurr[3] };
            // The delay combo's first word is seconds: a text of 3 s gives 3000 ms.
            int delay_ms = Convert.ToInt32(comboBoxDelayAC.Text.Split(' ')[0]) * 1000;
            // With AC on, the CA71 is set to the matching function before the first point; a
            // failure there skips the loop.
            bool ok = !ca71_enabled || ca71_measure_select();
            for (int i = 0; i < dac.Length && ok; i++)
            {
                ok = DeviceControl.pms_dac_calib_set_dac(calib_channel, calib_type, dac[i]);
                if (ok && ca71_enabled)
                {
                    double measured;
                    // The output settles for the chosen delay before the CA71 is read; the UI
                    // thread waits meanwhile.
                    System.Threading.Thread.Sleep(delay_ms);
                    ok = ca71.meas_get_data(out measured);
                    DeviceControl.calInputValue[i] = (float)measured;
                }
                else if (ok)
                {
                    // Prompt texts for FormInput are left in DeviceControl at index i.
                    DeviceControl.calInputIndex = i;
                    DeviceControl.calInputGuideQuantity[i] = "Point " + (i + 1) + " of " + dac.Length + ": DAC " + dac[i];
                    DeviceControl.calInputQuantity[i] = "Measured " + labelAnalogOutput.Text;
                    DeviceControl.calInputQuantityUnit[i] = labelAnalogOutputUnit.Text;
                    // calCancel is set true first, so ok becomes true only if the flag is cleared
                    // while the dialog is open; otherwise the loop stops.
                    DeviceControl.calCancel = true;
                    using (PressButtonDemo.Calib.FormInput input = new PressButtonDemo.Calib.FormInput())
                    {
                        input.ShowDialog(this);
                    }
                    ok = !DeviceControl.calCancel;
                }
            }
            // Factory DAC mode is turned off after the loop, whether it finished or stopped.
            DeviceControl.pms_factory_dac(0);
            if (ok)
            {
                float[] measured = DeviceControl.calInputValue;
                // The first measured value goes alone to out1Voltage or out1Current, the other
                // four as one four-float write to the _2nd block; a failed first write skips the
                // second.
                ok = write_float(calib_type == 0 ? Regs.out1Voltage : Regs.out1Current, measured[0]) &&
                    Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, calib_type == 0 ? Regs.out1VoltageRef_2nd : Regs.out1CurrentRef_2nd, 4,
                        new float[] { measured[1], measured[2], measured[3], measured[4] });
            }
            status(ok, "Output calibration done", "Output calibration stopped");
        }

        /// <summary>
        /// Puts the CA71 on its 10 V or current measuring function, DC, and lets it settle.
        /// </summary>
        private bool ca71_measure_select()
        {
            string none = null;
            CalibratorDriver.ca71_mode mode;
            bool volt = calib_type == 0;
            if (!ca71.send_command(volt ? "MF2" : "MF7", ref none, ca71._ca71_command_retry))
            {
                return false;
            }
            // Waits so the instrument has switched before its mode is queried.
            System.Threading.Thread.Sleep(autocalib_delay_mode_ms);
            // Succeeds only when the reported mode is the one asked for and the range is then set.
            return ca71.meas_query_mode(out mode) && mode == (volt ? CalibratorDriver.ca71_mode.volt_10V : CalibratorDriver.ca71_mode.curr) &&
                ca71.meas_set_range(volt ? CalibratorDriver.ca71_range.DirectCurrent : CalibratorDriver.ca71_range.Current20mA);
        }

        /// <summary>
        /// A short click turns AC off; AC turns on only when the button is held into its second
        /// state and the CA71 answers on the chosen port.
        /// </summary>
        private void buttonAC_enable_Click(object sender, EventArgs e)
        {
            if (ca71_enabled)
            {
                // From the on state any click turns AC off and closes the CA71 port.
                ca71_enabled = false;
                ca71.close();
                status(true, "AC off", "");
                return;
            }
            // From the off state only a click in state 1 goes on; any other click just sets the
            // status text.
            if (buttonAC_enable.StateIndex != 1)
            {
                status(false, "", "Hold AC for 4 s to enable it");
                return;
            }
            CalibratorDriver.ca71_mode mode;
            // AC is on only if the port opens and the CA71 answers a mode query.
            ca71_enabled = ca71.OpenPort(Convert.ToString(comboBoxPortAC_CA71.SelectedItem)) && ca71.meas_query_mode(out mode);
            if (ca71_enabled)
            {
                buttonAC_enable.SetTextManual("AC: ON");
            }
            else
            {
                // The port is closed again after a failed attempt, so the next try starts clean.
                ca71.close();
                MessageBox.Show("No CA71 answers on " + comboBoxPortAC_CA71.SelectedItem, "AC Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            status(ca71_enabled, "AC on", "AC error");
        }

        #endregion


        private bool plot_logger_creat_other_file()
        {
            try
            {
                // Closing the current writer flushes its rows; on the first call it is
                // StreamWriter.Null.
                plot_logger_sw.Close();
                plot_logger_data_counter = 0;
                // The number is the next counter value in three digits: counter 4 gives _005.
                string file_name = plot_logger_file_name + "_" + (plot_logger_file_counter + 1).ToString("D3") + plot_logger_file_extname;
                plot_logger_sw = new System.IO.StreamWriter(file_name);
                // Rows collect in the buffer and reach the disk on Close, at the next roll or when
                // logging stops.
                plot_logger_sw.AutoFlush = false;
                plot_logger_sw.Write("Time");
                // The header is Time plus the name of series 0, the only series written.
                for (int j = 0; j < 1; j++)
                {
                    plot_logger_sw.Write("," + chart1.Series[j].Name);
                }
                plot_logger_sw.Flush();
                // The counter moves on only after the file is open, so a failed attempt keeps the
                // old number.
                plot_logger_file_counter++;
            }
            catch (Exception)
            {
                // Any error while making the file stops logging, updates the button and shows a
                // message; the caller then writes no row.
                LogEnable = false;
                buttonLog.Text = "Log (" + (LogEnable ? "ON" : "OFF") + ")";
                MessageBox.Show("Exception Occured while logging\r\nLog is stopped!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void plot_export_creat_file(string filename)
        {
            // The whole plot is written at once, each row pairing plot_date_time[index] with chart
            // point index.
            plot_export_sw = new System.IO.StreamWriter(filename);
            plot_export_sw.Write("Time");
            for (int j = 0; j < 1; j++)
            {
                plot_export_sw.Write("," + chart1.Series[j].Name);
            }
            // index runs 0 to plot_data_counter - 1; ndata only bounds the loop and stays two
            // ahead of index.
            for (int ndata = 2, index = 0; ndata < (plot_data_counter + 2); ndata++, index++)
            {
                plot_export_sw.WriteLine("");
                plot_export_sw.Write(string.Format("{0:yyyy/MM/dd HH:mm:ss}", plot_date_time[index]));
                for (int nseries = 0; nseries < 1; nseries++)
                {
                    plot_export_sw.Write(",");
                    // Empty points from failed reads are written as NaN.
                    if (chart1.Series[nseries].Points[index].IsEmpty)
                    {
                        plot_export_sw.Write("NaN");
                    }
                    else
                    {
                        plot_export_sw.Write(chart1.Series[nseries].Points[index].YValues[0]);
                    }
                }
            }
            // Closing flushes and releases the file before the status line reports the export.
            plot_export_sw.Close();
        }

        private bool excel_open_insert(string FileName, string[] FieldNameAndType, string[] data)
        {
            string strExtendProp = "Excel 8.0;";//Excel version 8.0
            // Jet 4.0 OLE DB connection to an .xls workbook, with the sheet treated as a table.
            string strConn = "provider=Microsoft.Jet.Oledb.4.0;Data Source='" + FileName + "';Extended Properties=" + strExtendProp;
            string strOlecmd = "";

            try
            {
                using (OleDbConnection oleDbCon = new OleDbConnection(strConn))
                {
                    oleDbCon.Open();

                    bool isExist = false;
                    // The schema lists one row per table; column 2 is its name, and a worksheet
                    // named Calibration appears as Calibration$.
                    using (DataTable dt = oleDbCon.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null))
                    {
                        DataRowCollection drc = dt.Rows;
                        int count = drc.Count;
                        for (int i = 0; i < count; i++)
                        {
                            string tableName = drc[i][2].ToString().Trim();
                            Console.WriteLine(tableName);
                            if (tableName == (SheetName + "$"))
                            {
                                isExist = true;
                                break;
                            }
                        }


                        //新建工作表 
                        //create new sheet
                        if (!isExist)
                        {
                            // Definitions are joined with commas, as in Time char(20),ModelName
                            // char(32) and so on.
                            string FieldAndType = "";
                            bool b = true;
                            foreach (string ss in FieldNameAndType)
                            {
                                if (!b)
                                {
                                    FieldAndType += ",";
                                }
                                else
                                {
                                    b = false;
                                }

                                FieldAndType += ss;
                            }
                            // CREATE TABLE adds the sheet with a header row of the field names.
                            strOlecmd = "CREATE TABLE [" + SheetName + "] (" + FieldAndType + ")";
                            using (OleDbCommand oleCommand = new OleDbCommand(strOlecmd, oleDbCon))
                            {
                                oleCommand.ExecuteNonQuery();
                            }
                        }

                        //向工作表中添加数据 
                        //Add data to the sheet
                        string TextList = "";
                        bool a = true;
                        foreach (string ss in data)
                        {
                            // Any field reading N/A, quoted or not, stops before anything is
                            // inserted.
                            if (ss == "N/A" || ss == "'N/A'")
                            {
                                MessageBox.Show("Data Field Invalid, Data not Log", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            if (!a)
                            {
                                TextList += ",";
                            }
                            else
                            {
                                a = false;
                            }
                            TextList += ss;
                        }
                        // Values go in the column order of the field list, so the two arrays must
                        // line up.
                        strOlecmd = "INSERT INTO [" + SheetName + "$] VALUES(" + TextList + ")";
                        using (OleDbCommand oleCommand = new OleDbCommand(strOlecmd, oleDbCon))
                        {
                            oleCommand.ExecuteNonQuery();
                        }


                    }
                }
            }
            catch (Exception)
            {
                // Any OLE DB error ends here with a message, and modbusStatus keeps its old text.
                MessageBox.Show("Create MS Excel File Error, Data not log", "OLEDB Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // On success the status line shows this text through updateStatusLabel.
            Modbus_Poll.modbus.modbusStatus = "Write successful";
            return true;
        }

        private float ObjectToFloat(object obj)
        {
            // validConvert true means there is no text: null or empty input gives NaN.
            bool validConvert = false;
            string s = "";
            if (obj == null)
            {
                validConvert = true;
            }
            else
            {
                s = obj.ToString();
                if (s == "")
                {
                    validConvert = true;
                }
            }
            float result;
            if (!validConvert)
            {
                try
                {
                    result = Convert.ToSingle(s);
                }
                catch (Exception)
                {
                    // Text that does not convert also gives NaN; an all-ones bit pattern is a NaN
                    // float.
                    uint NaN_i = 0xFFFFFFFF;
                    result = BitConverter.ToSingle(BitConverter.GetBytes(NaN_i), 0);
                }
            }
            else
            {
                uint NaN_i = 0xFFFFFFFF;
                result = BitConverter.ToSingle(BitConverter.GetBytes(NaN_i), 0);
            }

            return result;
        }

        private string ObjectToString(object obj)
        {
            // null becomes an empty string instead of throwing.
            if (obj == null)
            {
                return "";
            }

            return obj.ToString();
        }

        private string FloatToString(float value)
        {
            char[] trimArray = { '0', '.' };
            // Four decimals, then trailing zeros and a bare point are trimmed: 1.5 gives 1.5000,
            // then 1.5; 2 gives 2.0000, then 2.
            string str = value.ToString("F4");
            while (str.LastIndexOfAny(trimArray) == str.Length - 1)
            {
                string c = str.Substring(str.Length - 1);
                str = str.Remove(str.Length - 1, 1);
                // Stopping once the point is removed keeps integer zeros: 10.0000 ends as 10, not
                // 1.
                if (str.Length <= 1 || c == ".")
                {
                    break;
                }
            }
            return str;
        }

        private bool StringToDouble(string text, ref double number, string item_name)
        {
            double tmp;
            // Empty or unparsable text shows a message and leaves number unchanged; callers then
            // stop.
            if (text != "")
            {
                if (double.TryParse(text, out tmp))
                {
                    number = tmp;
                    return true;
                }
            }
            MessageBox.Show("Invalid Input of " + item_name, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }


        private double p_to_v(float T, float RH, float K, float Pa, float Pd, int Punit)
        {
            int sign = 1;
            // Factors to pascals in unit_names order: mbar and hPa 100, Pa 1, kPa 1000, mmH2O and
            // mmWS about 9.807, inH2O about 249.1, mmHg about 133.3.
            double[] PdMultiplier = { 100.0,
                                      1.0,
                                      100.0,
                                      1000.0,
                                      9.806805923310778,
                                      9.806805923310778,
                                      249.08461404339053,
                                      133.32266751993174,
                                      9.806805923310778
            };

            // Unit codes outside the table clamp to its first or last factor.
            if (Punit < 0)
            {
                Punit = 0;
            }
            if (Punit >= PdMultiplier.Length)
            {
                Punit = PdMultiplier.Length - 1;
            }
            Pd = Convert.ToSingle(Pd * PdMultiplier[Punit]);
            // A negative differential pressure is worked as positive, and the sign is put back on
            // the velocity.
            if (Pd < 0)
            {
                sign = -1;
                Pd *= -1;
            }
            // Air temperature in kelvin for the density terms.
            double K0_T = 273.15 + T;
            // Saturation vapour pressure in Pa from temperature in degrees Celsius; at 20 degrees
            // it is about 2338 Pa, and RH scales it to the vapour part.
            double Pv = 610.78 * Math.Pow(10, 7.5 * T / (237.3 + T));
            //飽和水茲氣壓
            double Pw = RH * Pv / 100;
            // Moist air density: the dry part uses gas constant 287.058 and the vapour part
            // 461.495, both in J/(kg K), with Pa in pascals.
            double den = (Pa - Pw) / (287.058 * K0_T) + Pw / (461.495 * K0_T);
            // Velocity from v = K * sqrt(2 * Pd / density). Example: 20 degrees, 0 % RH, 101325
            // Pa, K 1 and 1 mbar give a density of about 1.204 and about 12.89 m/s.
            float Vf = (Convert.ToSingle(K * Math.Sqrt(2 * Pd / den)));
            Vf *= sign;
            return Vf;
        }

        private void comboBoxSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Linear signal hides the velocity labels.
            if (comboBoxSignal.SelectedIndex == 0)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = false;
                return;
            }
            // They are shown only for square-root signal on pressure in factory mode; otherwise
            // their visibility is left as it was.
            if (comboBoxQuantity1.SelectedIndex == 0 && DeviceControl.factoryModeEnabled)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = true;
                numericUpDownAnalogUpper1_ValueChanged(null, null);
                numericUpDownAnalogLower1_ValueChanged(null, null);
            }
        }

        private void numericUpDownAnalogUpper1_ValueChanged(object sender, EventArgs e)
        {
            // Only square-root signal on pressure has a velocity; the label's visibility is set by
            // the signal and quantity handlers.
            if (comboBoxSignal.SelectedIndex == 1 && comboBoxQuantity1.SelectedIndex == 0)
            {
                float tm = Convert.ToSingle(numericUpDown_Setting_V_TM.Value);
                float rh = Convert.ToSingle(numericUpDown_Setting_V_RH.Value);
                float k = Convert.ToSingle(numericUpDown_Setting_V_K.Value);
                float pair = Convert.ToSingle(numericUpDown_Setting_V_Pair.Value * 100); // hPa to Pa
                float analog = Convert.ToSingle(numericUpDownAnalogUpper1.Value);
                // The analog upper pressure is taken in the chosen unit and shown in m/s to two
                // decimals.
                label_p2v_upper.Text = p_to_v(tm, rh, k, pair, analog, QuantityUnit[0].Ch1_unit).ToString("F2") + " m/s";
            }
        }

        private void numericUpDownAnalogLower1_ValueChanged(object sender, EventArgs e)
        {
            // Same as the upper handler, using the analog lower pressure.
            if (comboBoxSignal.SelectedIndex == 1 && comboBoxQuantity1.SelectedIndex == 0)
            {
                float tm = Convert.ToSingle(numericUpDown_Setting_V_TM.Value);
                float rh = Convert.ToSingle(numericUpDown_Setting_V_RH.Value);
                float k = Convert.ToSingle(numericUpDown_Setting_V_K.Value);
                float pair = Convert.ToSingle(numericUpDown_Setting_V_Pair.Value * 100); // hPa to Pa
                float analog = Convert.ToSingle(numericUpDownAnalogLower1.Value);
                label_p2v_lower.Text = p_to_v(tm, rh, k, pair, analog, QuantityUnit[0].Ch1_unit).ToString("F2") + " m/s";
            }
        }

        private void comboBoxQuantity1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Velocity quantity hides the pressure-to-velocity labels.
            if (comboBoxQuantity1.SelectedIndex != 0)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = false;
                return;
            }
            if (comboBoxQuantity1.SelectedIndex == 0 && comboBoxSignal.SelectedIndex == 1 && DeviceControl.factoryModeEnabled)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = true;
                numericUpDownAnalogUpper1_ValueChanged(null, null);
                numericUpDownAnalogLower1_ValueChanged(null, null);
                return;
            }
        }



        private float string_to_float(string text, out bool valid)
        {
            // Whitespace-only text counts as blank.
            text = text.Trim();

            // Blank text is valid and becomes NaN, which read_table shows as blank again.
            if (text == "")
            {
                valid = true;
                return float.NaN;
            }
            float result;
            // On failure valid is false and the result is 0.
            valid = float.TryParse(text, out result);
            return result;
        }

        private void buttonInterpolation_Write_Click(object sender, EventArgs e)
        {
            // Refused with the port closed or while the display timer flag is set, that is while
            // the Display tab is showing.
            if (!DeviceControl.portOpen || display_timer_enable)
            {
                return;
            }
            // The table is written only after the factory unlock succeeds; otherwise nothing is
            // reported.
            if (DeviceControl.pms_factory_unlock())
            {
                bool valid = false;
                // The first ten floats are originals and the last ten standards, the layout
                // read_tab reads back.
                float[] data = new float[20];
                //原始值, 出力目標值
                //Original value, output target value
                for (int i = 0; i < 10; i++)
                {
                    // Stops at the first bad cell; blank cells pass as NaN.
                    data[i] = string_to_float(Convert.ToString(dataGridViewInterpolation.Rows[i].Cells[0].Value), out valid);
                    if (!valid)
                        break;

                    data[i + 10] = string_to_float(Convert.ToString(dataGridViewInterpolation.Rows[i].Cells[1].Value), out valid);
                    if (!valid)
                        break;
                }
                if (!valid)
                {
                    MessageBox.Show("Invalid Number.", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // All 20 floats are written in one request starting at PressUnit.
                if (Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, Regs.PressUnit, 20, data))
                {
                    DeviceControl.ctrlStatus = "Write Interpolation Table Done";
                }
                else
                {
                    DeviceControl.ctrlStatus = "Write Interpolation Table Error";
                }
                updateStatusLabel();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends one fixed factory command; only a failure is reported.
            if (!DeviceControl.pms_factory_command(1026, 0x330D))
            {
                MessageBox.Show("Reboot Command Fail.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components, then the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
