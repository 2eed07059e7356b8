/*
 * Exercises the link between the program's forms and a simulated transmitter on a paired serial
 * port: scanning for it from the config form, opening and closing the connection, the display
 * timer's tab rules, exit, the about box, and how Modbus exception and CRC failures are reported.
 * The ProgramTest base supplies the main form and helpers, and the Devices fixture is reached
 * through devices. Most tests call Open() first, then drive handlers by name and read back
 * controls and the static DeviceControl and Modbus_Poll state. Some tests stop the transmitter to
 * force the failure paths.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using UI01;
using Xunit;

namespace UI01.Tests
{
    public class LinkTests : ProgramTest
    {
        public LinkTests(Devices devices) : base(devices)
        {
        }

        [Fact]
        public void ConfigScanFindsTheTransmitterAndExportsIt()
        {
            FormConfig config = new FormConfig();
            config.Show();
            Get<ComboBox>(config, "comboBoxPort").Text = Devices.TransmitterPort;
            // The scan click opens a second window, and Answer passes that window to the callback,
            // which watches it and exports from it while the click is still pending.
            Answer(() => Call(config, "buttonScan_Click", null, EventArgs.Empty), scan =>
            {
                DataGridView grid = Get<DataGridView>(scan, "dataGridView1");
                Label station = Get<Label>(scan, "labelStationID");
                // Let the sweep pass stations that do not answer before exporting.
                while (grid.RowCount == 0 || int.Parse(station.Text) < 12)
                {
                    // Pump lets the forms' events run between checks, so the grid and the station
                    // label can change while the loop waits.
                    Pump(50);
                }
                Call(scan, "buttonExport_Click", null, EventArgs.Empty);
            });
            // Comparing all five fields as one array reports every mismatch at once, and the trims
            // remove trailing NUL padding from the fixed-width name and version fields.
            Assert.Equal(1, DeviceControl.mb_device_count);
            DeviceControl.mb_device_t device = DeviceControl.mb_device[0];
            Assert.Equal(new object[] { 1, "9600", "N81", "PX-SIM", "1.02" },
                new object[] { device.id, device.baud_string, device.data_type_string, device.model_name.TrimEnd('\0'), device.fw_version.TrimEnd('\0') });

            ComboBox found = Get<ComboBox>(config, "comboBoxFound");
            Assert.Single(found.Items);
            // Seven is typed into the ID box, but the target station ends up as 1, so the selected
            // found device's ID is the one that wins.
            Get<NumericUpDown>(config, "numericUpDownID").Value = 7;
            // Going to -1 and then back to 0 makes the selection change fire even when item 0 was
            // already selected.
            found.SelectedIndex = -1;
            found.SelectedIndex = 0;
            Call(config, "buttonOK_Click", null, EventArgs.Empty);
            Assert.Equal(1, DeviceControl.unitTargetStationID);
            Assert.Equal(Devices.TransmitterPort, DeviceControl.portName);
        }

        [Fact]
        public void OpenReadsTheIdentityAndCloseClosesTheLink()
        {
            Open();
            Assert.Equal("PX-SIM", Control<Label>("labelInfo_ModelName").Text);
            Assert.Equal("1.02", Control<Label>("labelInfo_FwVer").Text);
            Assert.Equal("BEEF", Control<Label>("labelInfo_FwChkSum").Text);
            Assert.Equal("2026/12/18", Control<Label>("labelInfo_Date").Text);
            // While linked, the same menu item reads Close and the config entry is disabled, so
            // the port can't be changed under an open link.
            Assert.Equal("Close", Control<ToolStripMenuItem>("openToolStripMenuItem").Text);
            Assert.False(Control<ToolStripMenuItem>("configToolStripMenuItem").Enabled);
            Assert.True(Control<System.Windows.Forms.Timer>("timerDisplay").Enabled);

            // A second click on the same handler closes the link, and both the DeviceControl flag
            // and the Modbus port must then report closed.
            Click("openToolStripMenuItem_Click");
            Assert.False(DeviceControl.portOpen);
            Assert.False(Modbus_Poll.modbus.IsOpen);
            Assert.Equal("Open", Control<ToolStripMenuItem>("openToolStripMenuItem").Text);
        }

        [Fact]
        public void OpenReportsADeviceThatDoesNotAnswer()
        {
            devices.StopTransmitter();
            // Dismiss returns the titles of the boxes it closed. With nobody answering, the open
            // fails with exactly one Modbus Error box and the port is left closed.
            Assert.Equal(new[] { "Modbus Error" }, Dismiss(() => Click("openToolStripMenuItem_Click")));
            Assert.False(DeviceControl.portOpen);
            Assert.Equal("No answer from station 1", Control<ToolStripStatusLabel>("toolStripStatusLabelCtrl").Text);

            DeviceControl.portName = "/tmp/ui01t-none";
            // A path with no port behind it fails earlier, at opening the port, with a different
            // title and status text.
            Assert.Equal(new[] { "Port Error" }, Dismiss(() => Click("openToolStripMenuItem_Click")));
            Assert.Equal("Cannot open /tmp/ui01t-none", Control<ToolStripStatusLabel>("toolStripStatusLabelCtrl").Text);
        }

        [Fact]
        public void TheDisplayTimerRunsOnlyOnTheDisplayTabAndOtherTabsAreReadOnEntry()
        {
            Open();
            TabControl tabs = Control<TabControl>("tabControlMain");
            tabs.SelectedTab = Control<TabPage>("tabPageSetting");
            Pump(100);
            Assert.False(Control<System.Windows.Forms.Timer>("timerDisplay").Enabled);
            // Leaving the Display tab stops the timer. Entering the Setting tab reads six
            // registers starting at 82 from the transmitter, which fills the baud box with 9600.
            Assert.Contains("READ @82 x6", devices.TransmitterLog);
            Assert.Equal("9600", Control<ComboBox>("comboBoxDeviceBaudRate").Text);

            tabs.SelectedTab = Control<TabPage>("tabPageDisplay");
            Pump(100);
            Assert.True(Control<System.Windows.Forms.Timer>("timerDisplay").Enabled);

            // A running log keeps the window on the Display tab.
            Set(form, "LogEnable", true);
            tabs.SelectedTab = Control<TabPage>("tabPageInfo");
            Set(form, "LogEnable", false);
            // The switch to Info was refused while logging was on, so clearing LogEnable
            // afterwards leaves both the tab and the running timer unchanged.
            Assert.Same(Control<TabPage>("tabPageDisplay"), tabs.SelectedTab);
            Assert.True(Control<System.Windows.Forms.Timer>("timerDisplay").Enabled);
            int plotted = Get<int>(form, "plot_data_counter");
            // A single manual tick adds exactly one plotted point.
            Click("timerDisplay_Tick");
            Assert.Equal(plotted + 1, Get<int>(form, "plot_data_counter"));
        }

        [Fact]
        public void ExitStopsTheTimerAndClosesThePort()
        {
            Open();
            Click("ExitToolStripMenuItem_Click");
            Assert.False(Control<System.Windows.Forms.Timer>("timerDisplay").Enabled);
            Assert.False(Modbus_Poll.modbus.IsOpen);
        }

        [Fact]
        public void AboutShowsItsBox()
        {
            Assert.Equal(new[] { "About" }, Dismiss(() => Click("aaboutToolStripMenuItem_Click")));
        }

        [Fact]
        public void ExceptionAndCrcErrorsAreFailures()
        {
            Open();
            ushort[] regs = new ushort[2];
            // Reading two registers at 2047 gets an exception reply, which returns false and sets
            // the status text to its code.
            Assert.False(Modbus_Poll.modbus.ReadUInt16(1, 2047, 2, ref regs));
            Assert.Equal("Exception code 2", Modbus_Poll.modbus.modbusStatus);
            // Unlocked factory functions only.
            Assert.False(DeviceControl.pms_dac_calib_set_dac(0x8000));
            Assert.Equal("Exception code 3", Modbus_Poll.modbus.modbusStatus);

            // A device that answers with a broken CRC.
            devices.StopTransmitter();
            // Once the simulator is stopped, the test opens the device end of the pair so it can
            // answer the request itself.
            using (FileStream device = new FileStream(Devices.TransmitterPort + "-dev", FileMode.Open, FileAccess.ReadWrite))
            {
                // The answer runs on its own thread because ReadUInt16 blocks the test thread
                // while it waits for the reply.
                Thread answer = new Thread(() =>
                {
                    byte[] request = new byte[8];
                    device.Read(request, 0, 8);
                    // A valid read-one-register reply (station 1, function 3, two data bytes
                    // holding 5), but the last two bytes are not its CRC.
                    device.Write(new byte[] { 1, 3, 2, 0, 5, 0x12, 0x34 }, 0, 7);
                    device.Flush();
                });
                answer.Start();
                ushort[] one = new ushort[1];
                Assert.False(Modbus_Poll.modbus.ReadUInt16(1, 0, 1, ref one));
                // Join before the stream is disposed, so the thread never writes to a closed
                // stream.
                answer.Join();
            }
            Assert.Equal("CRC error", Modbus_Poll.modbus.modbusStatus);
        }

        [Fact]
        public void SerialPortInterfaceSendsTextWithCrLf()
        {
            SerialPortInterface terminal = new SerialPortInterface();
            Devices.Pair("/tmp/ui01t-term");
            terminal.PortName = "/tmp/ui01t-term";
            Assert.True(terminal.Open());
            // "HELLO" plus CR LF is seven bytes. Read can return fewer bytes than asked, so the
            // loop keeps reading until all seven have arrived.
            terminal.output("HELLO");
            using (FileStream other = new FileStream("/tmp/ui01t-term-dev", FileMode.Open, FileAccess.Read))
            {
                byte[] data = new byte[7];
                int got = 0;
                while (got < 7)
                {
                    got += other.Read(data, got, 7 - got);
                }
                Assert.Equal("HELLO\r\n", System.Text.Encoding.ASCII.GetString(data));
            }
            SerialPortInterface missing = new SerialPortInterface();
            missing.PortName = "/tmp/ui01t-none";
            // A missing port makes Open return false rather than throw.
            Assert.False(missing.Open());
        }
    }
}
