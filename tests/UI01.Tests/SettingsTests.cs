/*
 * Checks that the settings tabs write to the simulated transmitter and that reconnecting reads
 * those values back into the controls. The areas covered are output channel settings, factory-mode
 * velocity labels, communication parameters, offset and zeroing, the display method and its DIP
 * switch text, the workbook export, input validation, and a failed apply. Tests set controls,
 * invoke handlers by name, then either read registers directly with Read and ReadFloat at Regs
 * addresses or reconnect and compare controls. Reconnect first closes through the open/close
 * toggle, so it must only be called on an open link.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using UI01;
using Xunit;

namespace UI01.Tests
{
    public class SettingsTests : ProgramTest
    {
        public SettingsTests(Devices devices) : base(devices)
        {
        }

        private void Reconnect()
        {
            Click("openToolStripMenuItem_Click");
            Open();
        }

        [Fact]
        public void OutputApplyWritesTheChannelAndReconnectingReadsItBack()
        {
            Open();
            Control<RadioButton>("radioButtonCurr1").Checked = true;
            // Current mode fills the range list with the two mA ranges. Choosing index 1 (0-20 mA)
            // relabels the lower limit to 0 mA.
            Assert.Equal(new object[] { "4-20 mA", "0-20 mA" }, new object[] { Control<ComboBox>("comboBoxAnalogRange1").Items[0], Control<ComboBox>("comboBoxAnalogRange1").Items[1] });
            Control<ComboBox>("comboBoxAnalogRange1").SelectedIndex = 1;
            Assert.Equal("Analog Lower (0 mA)", Control<Label>("label5").Text);
            Control<NumericUpDown>("numericUpDownAnalogUpper1").Value = 12.5m;
            Control<ComboBox>("comboBoxSignal").SelectedIndex = 1;
            Control<CheckBox>("checkBoxAlarmEnable1").Checked = true;
            // Enabling the alarm is what makes the switch limit editable.
            Assert.True(Control<NumericUpDown>("numericUpDownSwitchUpper1").Enabled);
            Control<NumericUpDown>("numericUpDownSwitchUpper1").Value = 7.5m;
            Click("buttonOutputApply1_Click");
            Assert.Equal("Output settings written", DeviceControl.ctrlStatus);

            // The controls are changed after writing so that, once reconnected, any match must
            // come from the device and not from stale control values.
            Control<RadioButton>("radioButtonVolt1").Checked = true;
            Control<CheckBox>("checkBoxAlarmEnable1").Checked = false;
            Assert.False(Control<NumericUpDown>("numericUpDownSwitchUpper1").Enabled);
            Reconnect();
            Assert.True(Control<RadioButton>("radioButtonCurr1").Checked);
            Assert.Equal("0-20 mA", Control<ComboBox>("comboBoxAnalogRange1").Text);
            Assert.Equal(12.5m, Control<NumericUpDown>("numericUpDownAnalogUpper1").Value);
            Assert.Equal(1, Control<ComboBox>("comboBoxSignal").SelectedIndex);
            Assert.True(Control<CheckBox>("checkBoxAlarmEnable1").Checked);
            Assert.Equal(7.5m, Control<NumericUpDown>("numericUpDownSwitchUpper1").Value);
        }

        [Fact]
        public void VelocityLabelsShowInFactoryModeForSquareRootPressure()
        {
            Open();
            Control<TabControl>("tabControlMain").SelectedTab = Control<TabPage>("tabPageOutput");
            Control<ComboBox>("comboBoxSignal").SelectedIndex = 1;
            Assert.False(Control<Label>("label_p2v_upper").Visible);
            Click("buttonSET_MNF_Mode_Click");
            // The factory button writes 1 to the factory mode register, and only in that mode do
            // the velocity labels appear for the square-root signal.
            Assert.Equal(1, Read(Regs.factoryMode, 1)[0]);
            Assert.True(Control<Label>("label_p2v_upper").Visible);
            Control<NumericUpDown>("numericUpDownAnalogUpper1").Value = 1;
            Assert.Equal("12.78 m/s", Control<Label>("label_p2v_upper").Text);
            Control<NumericUpDown>("numericUpDown_Setting_V_TM").Value = 0;
            Click("button_Setting_V_Params_Click");
            // Writing the velocity parameters recomputes the label for the same upper value, so
            // setting V_TM to 0 moves it from 12.78 to 12.20 m/s.
            Assert.Equal("12.20 m/s", Control<Label>("label_p2v_upper").Text);

            Click("buttonMNF_Done_Click");
            // Done clears both the register and the program's own flag.
            Assert.Equal(0, Read(Regs.factoryMode, 1)[0]);
            Assert.False(DeviceControl.factoryModeEnabled);
        }

        [Fact]
        public void SettingApplyMovesTheDeviceAndTheLinkTogether()
        {
            Open();
            Control<NumericUpDown>("numericUpDownDeviceID").Value = 5;
            Control<ComboBox>("comboBoxDeviceBaudRate").SelectedIndex = 2;
            Control<ComboBox>("comboBoxDeviceFrameType").SelectedIndex = 3;
            Click("buttonSettingApply_Click");
            // Apply moves the link's target station to 5 along with the device, which is what lets
            // the reconnect reach the device at its new ID.
            Assert.Equal(5, DeviceControl.unitTargetStationID);
            Reconnect();
            // Baud index 2 and framing index 3 read back as 38400 and E82, and the log shows the
            // device received those same indexes.
            Assert.Equal("38400", Control<ComboBox>("comboBoxDeviceBaudRate").Text);
            Assert.Equal("E82", Control<ComboBox>("comboBoxDeviceFrameType").Text);
            Assert.Contains("COMM settings now {'id': 5, 'baud': 2, 'framing': 3}", devices.TransmitterLog);
        }

        [Fact]
        public void OffsetClickWritesAndHoldingZeroesTheReading()
        {
            Open();
            Control<NumericUpDown>("numericUpDown_Setting_PresssureOffset").Value = 1.5m;
            Control<NumericUpDown>("numericUpDown_Setting_Multiple").Value = 2;
            Click("button_Setting_Offset_Click");
            Assert.Equal(1.5f, ReadFloat(Regs.pressureOffset));
            Assert.Equal(2f, ReadFloat(Regs.multiple));

            // Held for its 2 s state.
            Set(Control<Button>("button_Setting_Offset"), "StateNow", 1);
            // With the button in its held state, the click zeroes the reading to within 0.2 mbar
            // instead of writing the offset again.
            Click("button_Setting_Offset_Click");
            Assert.InRange(ReadFloat(Regs.Pressure_Output_Float_mbar), -0.2f, 0.2f);
        }

        [Fact]
        public void DisplaySettingsFollowTheMethod()
        {
            Open();
            ComboBox method = Control<ComboBox>("comboBox_Setting_Method");
            method.SelectedIndex = 0;
            // Method 0 leaves the display to the DIP switches, so the second display box is
            // disabled.
            Assert.False(Control<ComboBox>("comboBox_Setting_Disp2").Enabled);
            Assert.Equal("Set by the DIP switches", Control<Label>("label34").Text);
            method.SelectedIndex = 1;
            Control<ComboBox>("comboBox_Setting_Disp2").SelectedIndex = 1;
            Assert.Equal("DIP 2 ON, DIP 4 OFF", Control<Label>("label34").Text);
            Control<NumericUpDown>("numericUpDownAnalogUpper1_2").Value = 40;
            Click("button_Setting_Display_Click");
            // Three registers from DipSwitchEnable hold 1, 0, 1 after the write.
            Assert.Equal(new ushort[] { 1, 0, 1 }, Read(Regs.DipSwitchEnable, 3));
            Assert.Equal(40f, ReadFloat(Regs.ch1_upperMeasureRange));
        }

        [Fact]
        public void InfoWriteReachesTheWorkbookAndReportsItsError()
        {
            Open();
            string workbook = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ui01t.xls");
            // Each dialog that appears is handled in turn: the file chooser gets the workbook
            // path, and the error box is closed.
            System.Collections.Generic.List<string> titles = Answer(() => Click("buttonInfo_Write_Click"), dialog =>
            {
                if (dialog.Text == "OLEDB Error")
                {
                    dialog.Close();
                }
                else
                {
                    ChooseFile(dialog, workbook);
                }
            });
            Assert.Equal("OLEDB Error", titles[titles.Count - 1]);
            Assert.Equal(workbook, Get<string>(form, "excel_file_name"));
            // The chosen file name is kept, so a second click skips the chooser and goes straight
            // to the same error.
            Assert.Equal(new[] { "OLEDB Error" }, Dismiss(() => Click("buttonInfo_Write_Click")));
        }

        [Fact]
        public void InvalidNumbersAreRefused()
        {
            Open();
            Control<TabControl>("tabControlMain").SelectedTab = Control<TabPage>("tabPageInterpolation");
            Control<TextBox>("textBoxFLstd").Text = "1.2.3";
            // A malformed number is refused with one Input Error box and nothing is written into
            // the grid.
            Assert.Equal(new[] { "Input Error" }, Dismiss(() => Click("buttonWrite_Interpolation_Click")));
            Assert.Equal("", Convert.ToString(Control<DataGridView>("dataGridViewInterpolation").Rows[0].Cells[1].Value));

            Control<DataGridView>("dataGridViewInterpolation").Rows[3].Cells[1].Value = "abc";
            // A non-numeric grid cell is refused with a Data Error box.
            Assert.Equal(new[] { "Data Error" }, Dismiss(() => Click("buttonInterpolation_Write_Click")));
        }

        [Fact]
        public void AFailedApplyIsReported()
        {
            Open();
            // The transmitter stops only after the link is open, so the failure happens during the
            // write and both status labels report it.
            devices.StopTransmitter();
            Click("buttonOutputApply1_Click");
            Assert.Equal("Output settings write error", Control<ToolStripStatusLabel>("toolStripStatusLabelCtrl").Text);
            Assert.Equal("No response", Control<ToolStripStatusLabel>("toolStripStatusLabelMb").Text);
        }
    }
}
