/*
 * Checks FormMain's reading display, chart axes, CSV export and rolling log against the
 * transmitter script, whose reading lands near 2.5 in the starting unit. Each test calls the
 * display timer's handler directly, so every Tick is exactly one reading, and inspects labels,
 * chart points and private plot fields by reflection. Files go to a folder made for each test
 * instance, and file dialogs are answered with ChooseFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UI01;
using Xunit;

namespace UI01.Tests
{
    public class DisplayTests : ProgramTest
    {
        /// <summary>
        /// A new GUID per instance gives every test its own folder.
        /// </summary>
        private string folder = Path.Combine(Path.GetTempPath(), "ui01t-" + Guid.NewGuid().ToString("N"));

        public DisplayTests(Devices devices) : base(devices)
        {
            Directory.CreateDirectory(folder);
        }

        public override void Dispose()
        {
            // The base closes the window first, so the form is gone before its folder is removed.
            base.Dispose();
            Directory.Delete(folder, true);
        }

        private Chart Chart
        {
            get { return Control<Chart>("chart1"); }
        }

        private void Tick()
        {
            Click("timerDisplay_Tick");
        }

        [Fact]
        public void EachTickShowsPlotsAndTimesTheReading()
        {
            Open();
            Tick();
            float value = float.Parse(Control<Label>("labelValue1").Text);
            Assert.InRange(value, 2.3f, 2.7f);
            Assert.Equal(value, Chart.Series[0].Points[0].YValues[0], 0.0001);
            Assert.Single(Get<System.Collections.Generic.List<DateTime>>(form, "plot_date_time"));

            // With the transmitter killed the next reading gets no reply; it shows as "----" and
            // an empty chart point, while the counter still advances.
            devices.StopTransmitter();
            Tick();
            Assert.Equal("----", Control<Label>("labelValue1").Text);
            Assert.True(Chart.Series[0].Points[1].IsEmpty);
            Assert.Equal(2, Get<int>(form, "plot_data_counter"));

            // The X range keeps the newest point in view.
            Set(form, "plot_data_counter", 100);
            // With the counter forced to 100, one more tick gives an X window 60 wide, from 42 to
            // 102.
            Tick();
            Assert.Equal(new[] { 42.0, 102.0 }, new[] { Chart.ChartAreas[0].AxisX.Minimum, Chart.ChartAreas[0].AxisX.Maximum });
        }

        [Fact]
        public void ChangingTheUnitWritesItAndScalesTheReading()
        {
            Open();
            Tick();
            float mbar = float.Parse(Control<Label>("labelValue1").Text);
            // Selecting index 1 runs the combo's change handler, which writes 1 to the unit
            // register at once.
            Control<ComboBox>("comboBoxCh1Unit").SelectedIndex = 1;
            Assert.Equal(1, Read(Regs.unit, 1)[0]);
            Tick();
            // 1 mbar is 100 Pa, so the new reading divided by the old one should be near 100.
            Assert.InRange(float.Parse(Control<Label>("labelValue1").Text) / mbar, 95, 105);
            Assert.Equal("Pa", Control<Label>("label_Setting_Unit").Text);
            Assert.Equal("Pa", Control<ToolStripStatusLabel>("toolStripStatusLabelUnit").Text);
        }

        [Fact]
        public void ScaleAndZoomSetTheAxes()
        {
            NumericUpDown min = Control<NumericUpDown>("numericUpDown_Min_Scale");
            NumericUpDown max = Control<NumericUpDown>("numericUpDown_Max_Scale");
            // The maximum is raised first so that setting the minimum to 10 stays below it.
            max.Value = 50;
            min.Value = 10;
            Axis y = Chart.ChartAreas[0].AxisY;
            Assert.Equal(new[] { 10.0, 50.0 }, new[] { y.Minimum, y.Maximum });

            // A minimum above the maximum is pulled down to 49, one below 50, with a status
            // message.
            min.Value = 60;
            Assert.Equal(49, min.Value);
            Assert.Equal("Minimum must be below maximum", DeviceControl.ctrlStatus);

            // After the clamp the scale is 49 to 50; zoom 2 gives half that span around its
            // middle, 49.25 to 49.75.
            Control<TrackBar>("trackBar_YZoom").Value = 2;
            Assert.Equal(new[] { 49.25, 49.75 }, new[] { y.Minimum, y.Maximum });
            Control<TrackBar>("trackBar_XZoom").Value = 0;
            Assert.Equal(10, Chart.ChartAreas[0].AxisX.Maximum - Chart.ChartAreas[0].AxisX.Minimum);
            Assert.Equal("X: 10 s", Control<Label>("label_XZoom").Text);
        }

        [Fact]
        public void ClearEmptiesTheChartAndTheTimes()
        {
            Open();
            Tick();
            Tick();
            // Clear is checked after two ticks so there are points and times to remove.
            Click("buttonClear_Click");
            Assert.Equal(0, Chart.Series[0].Points.Count);
            Assert.Empty(Get<System.Collections.Generic.List<DateTime>>(form, "plot_date_time"));
            Assert.Equal(0, Get<int>(form, "plot_data_counter"));
        }

        [Fact]
        public void ExportWritesEveryPointWithNaNForFailedReads()
        {
            Open();
            Tick();
            devices.StopTransmitter();
            Tick();
            string file = Path.Combine(folder, "export.csv");
            Answer(() => Click("buttonExport_Click"), dialog => ChooseFile(dialog, file));
            string[] lines = File.ReadAllLines(file);
            // A header and one row per tick; the failed second read is written as NaN.
            Assert.Equal(3, lines.Length);
            Assert.Equal("Time,Out1", lines[0]);
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d,[0-9.]+$", lines[1]);
            Assert.EndsWith(",NaN", lines[2]);
        }

        [Fact]
        public void LogWritesRowsAtTheChosenIntervalAndRollsOver()
        {
            Open();
            // Clicking 30 s and then 1 s checks that the interval items act as a single choice.
            Click("ToolStripMenuItem_30_seconds_Click");
            Click("toolStripMenuItem_1_second_Click");
            Assert.True(Control<ToolStripMenuItem>("ToolStripMenuItem_1_second").Checked);
            Assert.False(Control<ToolStripMenuItem>("ToolStripMenuItem_30_seconds").Checked);
            Assert.False(Control<ToolStripMenuItem>("ToolStripMenuItem_10_seconds").Checked);

            Answer(() => Click("button_Log_Click"), dialog => ChooseFile(dialog, Path.Combine(folder, "log.csv")));
            Assert.Equal("Log (ON)", Control<Button>("buttonLog").Text);
            // With at most two rows per file, three ticks fill log_000.csv with a header plus two
            // rows and start log_001.csv with a header plus one.
            Set(form, "plot_logger_data_max", 2);
            for (int i = 0; i < 3; i++)
            {
                Tick();
            }
            Click("button_Log_Click");
            Assert.Equal("Log (OFF)", Control<Button>("buttonLog").Text);

            string[] first = File.ReadAllLines(Path.Combine(folder, "log_000.csv"));
            string[] second = File.ReadAllLines(Path.Combine(folder, "log_001.csv"));
            Assert.Equal(3, first.Length);
            Assert.Equal(new[] { "Time,Out1" }, new[] { second[0] });
            Assert.Equal(2, second.Length);
        }

        [Fact]
        public void LogStopsWhenTheNextFileCannotBeMade()
        {
            // The named folder does not exist, so starting the logger directly cannot create its
            // file; no port is opened in this test.
            Set(form, "plot_logger_file_name", Path.Combine(folder, "missing", "log"));
            Set(form, "plot_logger_file_extname", ".csv");
            Assert.Equal(new[] { "ERROR" }, Dismiss(() => Call(form, "plot_logger_start")));
            Assert.False(Get<bool>(form, "LogEnable"));
            Assert.Equal("Log (OFF)", Control<Button>("buttonLog").Text);
        }

        [Fact]
        public void FloatToStringTrimsZerosAndTheDot()
        {
            // Each float is passed boxed through Call, and the returned object is cast back to
            // string.
            string[] texts = Array.ConvertAll(new[] { 1.5f, 2f, 10f, 0f, -0.25f, 12.345f }, v => (string)Call(form, "FloatToString", v));
            Assert.Equal(new[] { "1.5", "2", "10", "0", "-0.25", "12.345" }, texts);
        }

        [Fact]
        public void VelocityKeepsThePressuresSignAndClampsTheUnit()
        {
            // Only pd and the unit index vary; the other four arguments stay fixed.
            Func<float, int, double> velocity = (pd, unit) => (double)Call(form, "p_to_v", 20f, 50f, 1f, 101325f, pd, unit);
            Assert.InRange(velocity(1, 0), 12.8, 13.0);
            Assert.Equal(-velocity(1, 0), velocity(-1, 0), 4);
            // -3 behaves as 0 and 42 as 8; 100 in unit 1 matching 1 in unit 0 is the same factor
            // of 100 seen in the unit test above.
            Assert.Equal(velocity(1, 0), velocity(1, -3), 4);
            Assert.Equal(velocity(1, 8), velocity(1, 42), 4);
            Assert.Equal(velocity(100, 1), velocity(1, 0), 4);
        }
    }
}
