/*
 * Drives FormMain's factory pages and the dialogs they open against the transmitter script, then
 * checks the outcome by reading registers back or by searching the script's log for the FUNC lines
 * it prints. Typed values are committed by calling KeyPress handlers with '\r', grid rows are
 * picked by calling cell-click handlers, and PressButton's StateNow is set directly instead of
 * holding the button. CalibratorDriverTests talk to the CA71 script through CalibratorDriver, and
 * to raw socat pairs for the silent cases. DialogTests build FormInput, SetDAC and PressButton
 * without a main window but share DeviceControl's statics, so they stay in the "devices"
 * collection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ModbusDeviceScanner.Calib;
using PressButtonDemo.Calib;
using UI01;
using Xunit;
using PressButton = PressButtonDemo.FormMain.PressButton;

namespace UI01.Tests
{
    public class FactoryTests : ProgramTest
    {
        public FactoryTests(Devices devices) : base(devices)
        {
        }

        private static KeyPressEventArgs Key(char key)
        {
            return new KeyPressEventArgs(key);
        }

        /// <summary>
        /// Sets the text, then sends Enter through the box's KeyPress handler, which is where these
        /// boxes act on their value.
        /// </summary>
        private void Enter(string textBox, string handler, string text)
        {
            Control<TextBox>(textBox).Text = text;
            Call(form, handler, Control<TextBox>(textBox), Key('\r'));
        }

        private void SelectRow(string handler, int row)
        {
            // Column 0 of the given row, with a null sender.
            Call(form, handler, null, new DataGridViewCellEventArgs(0, row));
        }

        private void Enable(string port)
        {
            ComboBox ports = Control<ComboBox>("comboBoxPortAC_CA71");
            // The port is added to the list since it need not be among the ports the form listed.
            ports.Items.Add(port);
            ports.SelectedItem = port;
            // With StateNow at 1 the click handler turns AC on; at 0 it only asks for a hold when
            // AC is off, or turns AC off when it is on, as WithAcOnCalibReadsTheCa71 shows.
            Set(Control<PressButton>("buttonAC_enable"), "StateNow", 1);
            Click("buttonAC_enable_Click");
        }

        [Fact]
        public void InterpolationRowsTakeTheReadingAndTheStandardAndAreWritten()
        {
            Open();
            Control<TabControl>("tabControlMain").SelectedTab = Control<TabPage>("tabPageInterpolation");
            DataGridView grid = Control<DataGridView>("dataGridViewInterpolation");
            SelectRow("dataGridViewInterpolation_CellClick", 2);
            // Rows are shown 1-based, so row index 2 is "Row 3".
            Assert.Equal("Row 3 selected", Control<Label>("label_Interpolation_Note").Text);
            KeyPressEventArgs letter = Key('x');
            // A letter is refused by marking the key handled.
            Call(form, "textBoxFLstd_KeyPress", Control<TextBox>("textBoxFLstd"), letter);
            Assert.True(letter.Handled);
            Enter("textBoxFLstd", "textBoxFLstd_KeyPress", "3.5");
            // Enter puts the current reading, about 2.5, in column 0 and the typed standard in
            // column 1, then moves the current cell to the next row.
            Assert.InRange(float.Parse((string)grid.Rows[2].Cells[0].Value), 2.3f, 2.7f);
            Assert.Equal("3.5", grid.Rows[2].Cells[1].Value);
            Assert.Equal(3, grid.CurrentCell.RowIndex);

            Enter("textBoxFLstd", "textBoxFLstd_KeyPress", "7");
            SelectRow("dataGridViewInterpolation_CellClick", 3);
            // Row 3 holds 7 until it is deleted here, so the write must leave its register empty.
            Click("buttonInterpolation_Delete_Click");
            Click("buttonInterpolation_Write_Click");
            // Each row is one float of two registers after an offset of 20 from PressUnit, so row
            // 2 sits at PressUnit + 24 and row 3 at PressUnit + 26.
            Assert.Equal(3.5f, ReadFloat(Regs.PressUnit + 10 * 2 + 2 * 2));
            Assert.True(float.IsNaN(ReadFloat(Regs.PressUnit + 10 * 2 + 3 * 2)));

            // After ClearAll, writing sends NaN for the row that was filled.
            Click("buttonInterpolation_ClearAll_Click");
            Click("buttonInterpolation_Write_Click");
            Assert.True(float.IsNaN(ReadFloat(Regs.PressUnit + 10 * 2 + 2 * 2)));
        }

        [Fact]
        public void OriginalDataIsRecordedBackedUpAndRecalled()
        {
            Open();
            SelectRow("OriginalDataGrid_CellClick_1", 1);
            // Row 1's values sit two registers into each block: the typed pressure goes to
            // standardPressure + 2 and the reading, about 2.7, goes to originalVoltage + 2.
            Enter("textBoxPressure", "textBoxPressure_KeyPress", "10");
            Assert.Equal(10f, ReadFloat(Regs.standardPressure + 2));
            Assert.InRange(ReadFloat(Regs.originalVoltage + 2), 2.6f, 2.8f);
            // Backup copies the block into the _backup registers; Clear All then empties the live
            // ones, and Recall restores both the registers and the grid text.
            Click("buttonAll_Backup_Click");
            Assert.Equal(10f, ReadFloat(Regs.standardPressure_backup + 2));

            Click("button_Clear_All_Click");
            Assert.True(float.IsNaN(ReadFloat(Regs.standardPressure + 2)));
            Click("buttonAll_Recall_Click");
            Assert.Equal(10f, ReadFloat(Regs.standardPressure + 2));
            Assert.Equal("10", Control<DataGridView>("OriginalDataGrid").Rows[1].Cells[1].Value);

            SelectRow("OriginalDataGrid_CellClick_1", 1);
            // Deleting the selected row writes NaN back for it.
            Click("button_delete_Data_Click");
            Assert.True(float.IsNaN(ReadFloat(Regs.standardPressure + 2)));
        }

        [Fact]
        public void LowCutZeroesSmallReadingsAndRebootIsSent()
        {
            Open();
            // The reading, about 2.5, is below the cut of 5, so the output register reads exactly
            // 0.
            Control<NumericUpDown>("numericUpDown_Factory_PresssureLowCut").Value = 5;
            Click("buttonWrite_LowCut_Click");
            Assert.Equal(0f, ReadFloat(Regs.Pressure_Output_Float_mbar));
            // The transmitter script logs REBOOT when it receives the command this handler sends.
            Click("button1_Click");
            Assert.Contains("REBOOT", devices.TransmitterLog);
        }

        [Fact]
        public void CalibPointOpensSetDacWhoseControlsReachTheDevice()
        {
            Open();
            Answer(() => Click("buttonAnalogOutputCalibPoint_Click"), dialog =>
            {
                // Per the log lines below, track bar value 5 is sent as 5000 and the up-down's
                // 1234 unchanged, each after the values 1 and 0.
                Get<TrackBar>(dialog, "trackBarVolt_x1").Value = 5;
                Get<NumericUpDown>(dialog, "numericUpDownVolt2").Value = 1234;
                Call(dialog, "buttonSetDAC_Save_Click", null, EventArgs.Empty);
                Assert.Equal("3900", Get<TextBox>(dialog, "textBox_threshold_upper").Text);
                dialog.Close();
            });
            // Contains checks only that each line was logged, not the order of the lines.
            string log = devices.TransmitterLog;
            Assert.Contains("FUNC main=2 sub=1", log);
            Assert.Contains("FUNC main=2 sub=3 values=[1, 0, 5000]", log);
            Assert.Contains("FUNC main=2 sub=2 values=[1, 0, 1234]", log);
            Assert.Contains("FUNC main=2 sub=0", log);
            // Save also stores the second reference DAC value in the device register.
            Assert.Equal(1234, Read(Regs.outVoltageRefDAC_2nd, 1)[0]);
        }

        [Fact]
        public void AnalogOutputIsSentInSetDacUnits()
        {
            Open();
            // Per the logged lines, channel 2 in current mode sends [2, 1, …] and channel 1 in
            // voltage mode [1, 0, …]; 12 mA went out as 32000 and 2.5 V as 2500.
            Click("buttonCh2Curr_Click");
            Assert.Equal("mA", Control<Label>("labelAnalogOutputUnit").Text);
            Enter("textBoxAnalogOutput", "textBoxAnalogOutput_KeyPress", "12");
            Click("buttonCh1Volt_Click");
            Enter("textBoxAnalogOutput", "textBoxAnalogOutput_KeyPress", "2.5");
            Assert.Contains("FUNC main=2 sub=3 values=[2, 1, 32000]", devices.TransmitterLog);
            Assert.Contains("FUNC main=2 sub=3 values=[1, 0, 2500]", devices.TransmitterLog);
        }

        [Fact]
        public void CalibAsksEachPointThroughFormInputAndWritesTheResults()
        {
            Open();
            // typed rises after each dialog, so the five points receive 1 to 5 in order.
            float typed = 1;
            Assert.Equal(5, Answer(() => Click("buttonAnalogOutputCalib_Click"), dialog =>
            {
                Get<TextBox>(dialog, "textBoxQuantity").Text = (typed++).ToString();
                Call(dialog, "buttonNext_Click", null, EventArgs.Empty);
            }).Count);
            // Point 1 goes to out1Voltage and points 2 to 5 to consecutive floats from
            // out1VoltageRef_2nd, so the value 5 lands at offset 6.
            Assert.Equal(1f, ReadFloat(Regs.out1Voltage));
            Assert.Equal(5f, ReadFloat(Regs.out1VoltageRef_2nd + 6));
            Assert.Contains("FUNC main=2 sub=2 values=[1, 0, 4000]", devices.TransmitterLog);

            // Cancel stops the run and writes nothing.
            Assert.Single(Answer(() => Click("buttonAnalogOutputCalib_Click"), dialog => Call(dialog, "buttonCancel_Click", null, EventArgs.Empty)));
            // Cancel on the first dialog ends the run, so out1Voltage keeps the 1 from the first
            // run.
            Assert.Equal("Output calibration stopped", DeviceControl.ctrlStatus);
            Assert.Equal(1f, ReadFloat(Regs.out1Voltage));
        }

        [Fact]
        public void WithAcOnCalibReadsTheCa71()
        {
            Open();
            // With AC off and StateNow at 0, the handler only posts a hold hint.
            Set(Control<PressButton>("buttonAC_enable"), "StateNow", 0);
            Click("buttonAC_enable_Click");
            Assert.Equal("Hold AC for 4 s to enable it", DeviceControl.ctrlStatus);

            Enable(Devices.Ca71Port);
            Assert.Equal("AC on", DeviceControl.ctrlStatus);
            // The stand-in's analog stage at the DAC points 400, 1300 .. 4000 and 800, 1600 .. 4000.
            Calibrate("buttonCh1Volt_Click", Regs.out1Voltage, Regs.out1VoltageRef_2nd, 0.015f, 2.545f, 5.075f, 7.605f, 10.135f);
            Calibrate("buttonCh1Curr_Click", Regs.out1Current, Regs.out1CurrentRef_2nd, 4.006f, 7.982f, 11.958f, 15.934f, 19.91f);

            // StateNow 0 while AC is on turns it off.
            Set(Control<PressButton>("buttonAC_enable"), "StateNow", 0);
            Click("buttonAC_enable_Click");
            Assert.Equal("AC off", DeviceControl.ctrlStatus);
        }

        /// <summary>
        /// expected holds five values: the first is read at basic and the rest at points + 2 × (i −
        /// 1), so the fourth (i = 3) is read at points + 4.
        /// </summary>
        private void Calibrate(string channel, ushort basic, ushort points, params float[] expected)
        {
            Click(channel);
            Click("buttonAnalogOutputCalib_Click");
            Assert.Equal("Output calibration done", DeviceControl.ctrlStatus);
            for (int i = 0; i < 5; i++)
            {
                Assert.InRange(ReadFloat(i == 0 ? basic : (ushort)(points + 2 * (i - 1))), expected[i] - 0.001f, expected[i] + 0.001f);
            }
        }

        [Fact]
        public void AcStaysOffWhenNoCalibratorAnswers()
        {
            // Nothing serves the "-dev" end of this pair, so the program's queries get no reply;
            // its socat process stays until the fixture kills it.
            Devices.Pair("/tmp/ui01t-silent");
            Assert.Equal(new[] { "AC Error" }, Dismiss(() => Enable("/tmp/ui01t-silent")));
            Assert.False(Get<bool>(form, "ca71_enabled"));
        }
    }

    /// <summary>
    /// In the "devices" collection so the CA71 script is already running when the constructor opens
    /// its port.
    /// </summary>
    [Collection("devices")]
    public class CalibratorDriverTests : IDisposable
    {
        private CalibratorDriver ca71 = new CalibratorDriver();

        public CalibratorDriverTests()
        {
            Assert.True(ca71.OpenPort(Devices.Ca71Port));
        }

        public void Dispose()
        {
            ca71.close();
        }

        private void Send(string command)
        {
            // Passes a null reply reference; only the success flag is checked.
            string none = null;
            Assert.True(ca71.send_command(command, ref none));
        }

        [Fact]
        public void MeasureAndSourceSidesMapTheSameNumbersDifferently()
        {
            CalibratorDriver.ca71_mode mode;
            CalibratorDriver.ca71_range range;
            // Sets both sides to the same function code 3.
            Send("MF3");
            Send("SF3");
            Assert.True(ca71.meas_query_mode(out mode));
            // Code 3 reads back as volt_1V on the measure side but as volt_100mV on the source
            // side; codes 6 and 5 with range 0 likewise give Freq100Hz and Freq500Hz.
            Assert.Equal(CalibratorDriver.ca71_mode.volt_1V, mode);
            Assert.True(ca71.source_query_mode(out mode));
            Assert.Equal(CalibratorDriver.ca71_mode.volt_100mV, mode);

            Send("MF6");
            Send("MR0");
            Send("SF5");
            Send("SR0");
            Assert.True(ca71.meas_query_range(out range));
            Assert.Equal(CalibratorDriver.ca71_range.Freq100Hz, range);
            Assert.True(ca71.source_query_range(out range));
            Assert.Equal(CalibratorDriver.ca71_range.Freq500Hz, range);

            Send("MF4");
            // Under measure function 4 the thermocouple range is accepted and the 20 mA range is
            // refused.
            Assert.True(ca71.meas_set_range(CalibratorDriver.ca71_range.ThermocoupleJ));
            Assert.True(ca71.meas_query_range(out range));
            Assert.Equal(CalibratorDriver.ca71_range.ThermocoupleJ, range);
            Assert.False(ca71.meas_set_range(CalibratorDriver.ca71_range.Current20mA));
            // Range code 20 has no match, so the two-out query fails and reports unknown.
            Send("MR20");
            Assert.False(ca71.meas_query_range(out range, out mode));
            Assert.Equal(CalibratorDriver.ca71_range.unknown, range);
        }

        [Fact]
        public void SourceDataReportsTheCalibratorsErrorCode()
        {
            double data;
            Assert.True(ca71.source_set_data("1.5"));
            // The sourced value is read back through the measure side, within 0.001 of what was
            // sent; the text "abc" is refused.
            Assert.True(ca71.meas_get_data(out data));
            Assert.InRange(data, 1.499, 1.501);
            Assert.False(ca71.source_set_data("abc"));
            Assert.True(ca71.source_set_data(-2.25));
            Assert.True(ca71.meas_get_data(out data));
            Assert.InRange(data, -2.251, -2.249);

            // A comma-decimal machine still sends and reads the calibrator's dot-decimal text.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(ca71.source_set_data(3.75));
                Assert.True(ca71.meas_get_data(out data));
                Assert.InRange(data, 3.749, 3.751);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The over-range reply still parses as a number.
            Assert.True(ca71.source_set_data("123456"));
            Assert.True(ca71.meas_get_data(out data));
            // The reply for this value parses as exactly 99999000.
            Assert.Equal(99999000, data);
        }

        [Fact]
        public void ShortRepliesAndSilenceFail()
        {
            CalibratorDriver silent = new CalibratorDriver();
            Devices.Pair("/tmp/ui01t-short");
            // Opening the "-dev" end lets the test play the device, starting with silence.
            using (FileStream device = new FileStream("/tmp/ui01t-short-dev", FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.True(silent.OpenPort("/tmp/ui01t-short"));
                // A second OpenPort on the already open driver fails.
                Assert.False(silent.OpenPort("/tmp/ui01t-short"));
                string reply = "";
                // With nothing answering, the send fails, and _debug_trial reads 2 afterwards with
                // 1 passed as the last argument.
                Assert.False(silent.send_command("OD", ref reply, 1));
                Assert.Equal(2, silent._debug_trial);

                Thread answer = new Thread(() =>
                {
                    // Two unanswered tries, then the one to answer.
                    byte[] command = new byte[12];
                    int got = 0;
                    // Reads until 12 bytes have arrived, then writes a 9-byte reply.
                    while (got < 12)
                    {
                        got += device.Read(command, got, 12 - got);
                    }
                    device.Write(System.Text.Encoding.ASCII.GetBytes("+1.0E+0\r\n"), 0, 9);
                    device.Flush();
                });
                answer.Start();
                double data;
                // Even with a reply arriving, the read fails and the out value is NaN.
                Assert.False(silent.meas_get_data(out data));
                Assert.True(double.IsNaN(data));
                answer.Join();
                silent.close();
            }
            string none = null;
            // After close, sending returns false rather than throwing.
            Assert.False(silent.send_command("OD", ref none));
        }
    }

    [Collection("devices")]
    public class DialogTests
    {
        [Fact]
        public void FormInputTakesANumberOrCancels()
        {
            // calInputIndex selects the slot of the static arrays that the form shows and stores
            // into.
            DeviceControl.calInputIndex = 2;
            DeviceControl.calInputGuideQuantity[2] = "Point 3";
            DeviceControl.calInputQuantity[2] = "Measured";
            DeviceControl.calInputQuantityUnit[2] = "V";
            FormInput input = new FormInput();
            input.Show();
            TextBox box = ProgramTest.Get<TextBox>(input, "textBoxQuantity");
            Assert.Equal("", box.Text);
            Func<char, bool> refused = key =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                ProgramTest.Call(input, "textBoxQuantity_KeyPress", box, e);
                return e.Handled;
            };
            // A minus sign is accepted and letters are refused, both in an empty box and after a
            // number has been typed.
            Assert.False(refused('-'));
            Assert.True(refused('a'));
            box.Text = "-2.5";
            Assert.True(refused('x'));
            // Enter stores the parsed value in slot 2, leaves calCancel clear and hides the form.
            Assert.False(refused('\r'));
            Assert.Equal(-2.5f, DeviceControl.calInputValue[2]);
            Assert.False(DeviceControl.calCancel);
            Assert.False(input.Visible);

            input = new FormInput();
            input.Show();
            // Next with an empty box keeps the form open; Cancel then sets calCancel and leaves
            // slot 2 unchanged.
            ProgramTest.Call(input, "buttonNext_Click", null, EventArgs.Empty);
            Assert.True(input.Visible);
            ProgramTest.Call(input, "buttonCancel_Click", null, EventArgs.Empty);
            Assert.True(DeviceControl.calCancel);
            Assert.Equal(-2.5f, DeviceControl.calInputValue[2]);
        }

        [Fact]
        public void MakeDacSetsBit15OnlyForFlaggedPointsOfNativeVoltageUnits()
        {
            DeviceControl.portOpen = false;
            SetDAC dialog = new SetDAC();
            Func<int, ushort> make = index => (ushort)ProgramTest.Call(dialog, "make_dac", (ushort)4095, index);
            // Only bit 2 of the flag is set, so only point index 2 qualifies.
            DeviceControl.factoryCalibDacPointValueVoltExFlag = 1 << 2;
            DeviceControl.unitFwNativeVoltageOutput = false;
            Assert.Equal(4095, make(2));
            DeviceControl.unitFwNativeVoltageOutput = true;
            // 0x8FFF is 4095 with bit 15 (0x8000) added; index 1, not flagged, stays 4095.
            Assert.Equal(0x8FFF, make(2));
            Assert.Equal(4095, make(1));
            // Restored because the setting is static and shared with later tests.
            DeviceControl.unitFwNativeVoltageOutput = false;
            dialog.Dispose();
        }

        [Fact]
        public void PressButtonStepsThroughItsStatesWhileHeld()
        {
            PressButton button = new PressButton();
            button.SetStates(3, new[] { "A", "B", "C" });
            // Long enough that only the calls below step the held button.
            button.StateTimeIntervalMs = 60000;
            Assert.Equal(60000, button.StateTimeIntervalMs);
            int clickedAt = -1;
            button.Click += (s, e) => clickedAt = button.StateIndex;
            // Pressing starts at state 0, "A", and each tick steps one state: two ticks reach "C",
            // the third wraps to "A" and the fourth leaves state 1.
            ProgramTest.Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            for (int i = 0; i < 2; i++)
            {
                ProgramTest.Call(button, "StateTimerTickCallBack", null, null);
            }
            Assert.Equal("C", button.Text);
            ProgramTest.Call(button, "StateTimerTickCallBack", null, null);
            Assert.Equal("A", button.Text);
            ProgramTest.Call(button, "StateTimerTickCallBack", null, null);

            // A text set manually while the button is held survives the release.
            button.SetTextManual("DONE");
            ProgramTest.Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Release raises Click while StateIndex is still 1, then resets it to 0.
            Assert.Equal(1, clickedAt);
            Assert.Equal(0, button.StateIndex);
            Assert.Equal("DONE", button.Text);
            // A second release shows state 0's text again.
            ProgramTest.Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("A", button.Text);
        }
    }
}
