/*
 * Sweeps every baud rate, framing and station ID in turn, polling each station once and, when it
 * answers, reading its identity registers into a result table, while showing progress on the form.
 * ScanModbus2 loops on the scan thread and reaches the UI only through the myUI* helpers, which
 * re-run themselves on the UI thread with Invoke. The buttons and the closing handler steer it
 * through shared flags: _RUN starts or pauses a sweep, _PAUSE keeps the saved position and the
 * found rows on resume, and _EXIT ends the loop so DelayTask can finish the close. Export copies
 * the table into DeviceControl.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using UI01;

namespace ModbusDeviceScanner
{
    // Scan window
    public partial class Scan : System.Windows.Forms.Form
    {
        // Controller
        private void ScanModbus2()
        {
            // 9600, 19200, 38400, 57600, 115200
            int[] TimeOut = new int[5] { 55, 25, 17, 15, 12 };
            // Cleared at the start so that, in this code, only buttonExport_Click, which sets it
            // back to true, marks the device table as updated.
            DeviceControl.mb_device_table_update = false;

            // The thread idles here between runs: a pause and a finished sweep both fall through
            // to the exit label, which sleeps 100 ms and checks _RUN again until closing sets
            // _EXIT.
            while (_EXIT == false)
            {
                if (_RUN == true)
                {
                    // A resume after a pause keeps the rows found so far; only a fresh run clears
                    // the grid and device_count.
                    if (_PAUSE == false)
                    {
                        // normal first time start
                        myUIScanTable(true, dataGridView1);
                    }

                    myUIButton("STOP", buttonStartStop);

                    // The three indexes are fields, not locals, so a pause leaves them at the next
                    // untested combination and the next run continues from there; each inner loop
                    // resets its index only once it completes.
                    while (baud_now < baudrates.Length)
                    {
                        myUIProgBar(baud_now, progressBarBaud);
                        myUILabel(baudrates[baud_now].ToString(), labelBaud);
                        while (data_type_now < dataTypes.Length)
                        {
                            myUIProgBar(data_type_now, progressBarDataType);
                            myUILabel(dataTypes[data_type_now].ToString(), labelDataType);
                            while (station_id_now <= addressMax)
                            {
                                bool detected;
                                // Checked once per station, so a stop takes effect after the
                                // current poll; jumping to exit skips the completion block below,
                                // which leaves _RUN false and the indexes intact.
                                if (_RUN == false)
                                {
                                    _PAUSE = true;
                                    myUIButton("RESUME", buttonStartStop);
                                    // UI control pause
                                    goto exit;
                                }
                                // Passes indexes, not values: baud_now picks both the rate and its
                                // TimeOut entry and data_type_now the framing, so baudrates,
                                // TimeOut and dataTypes must keep the same order.
                                detected = Modbus_Poll.modbus.TryReadFc3
                                    (baud_now, 
                                    TimeOut[baud_now], 
                                    data_type_now,
                                    station_id_now, 256, 1);
                                // Progress is redrawn on every third station, which cuts the
                                // Invoke calls to about a third, and also on a hit or when _RUN
                                // dropped during the poll, so the display shows where the scan
                                // stopped.
                                if ((detected == true) || 
                                    (station_id_now%3==0) ||
                                    (_RUN == false))
                                {
                                    myUIProgBar(station_id_now, progressBarStationID);
                                    myUILabel(station_id_now.ToString(), labelStationID);

                                    // For example, baud 1, framing 2, station 10 gives 1*6*247 +
                                    // 2*247 + 10 = 1986, and 100*1986/7410 rounds to 27%.
                                    int overall_count = baud_now * dataTypes.Length * addressMax + data_type_now * addressMax + station_id_now;
                                    int percent = Convert.ToInt16(100.0 * overall_count / progress_max);
                                    myUIProgBar(overall_count, progressBarProgress);
                                    myUILabel(percent.ToString() + "%", labelProgress);
                                }

                                // myUIScanTable runs on the UI thread and reads station_id_now,
                                // baud_now and data_type_now; they stay fixed because this thread
                                // waits inside Invoke until it returns.
                                if (detected == true)
                                {
                                    myUIScanTable(false, dataGridView1);
                                    Thread.Sleep(100);
                                }
                                else
                                {
                                    Thread.Sleep(20);
                                }
                                // Incrementing to 248 ends the loop; station_id_now is a byte,
                                // which still holds 248.
                                station_id_now++;
                            }
                            station_id_now = 1;
                            data_type_now++;
                        }
                        data_type_now = 0;
                        baud_now++;
                    }
                    // Reached only after all 5 × 6 × 247 = 7410 combinations; the bars are set to
                    // their maxima here because the loop skips most updates, for example station
                    // 247 is not a multiple of 3, so the last in-loop update shows 246.
                    baud_now = 0;
                    myUIProgBar(baudrates.Length, progressBarBaud);
                    myUIProgBar(dataTypes.Length, progressBarDataType);
                    myUIProgBar(addressMax, progressBarStationID);
                    myUILabel(addressMax.ToString(), labelStationID);

                    int final_count = (baudrates.Length * dataTypes.Length * addressMax);
                    myUIProgBar(final_count, progressBarProgress);
                    myUILabel("100%", labelProgress);

                    // Clearing _PAUSE makes the next start a fresh run that clears the table.
                    _RUN = false;
                    _PAUSE = false;
                    myUIButton("SCAN", buttonStartStop);
                }
            exit:
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        // UI
        private delegate void myUICallBackLabel(string myStr, Label ctl);
        /// <summary>
        /// Each myUI* helper follows this pattern: from the scan thread InvokeRequired is true, so
        /// it sends a call to itself to the UI thread and waits for it; on the UI thread it sets
        /// the control directly.
        /// </summary>
        private void myUILabel(string myStr, Label ctl)
        {
            if (this.InvokeRequired)
            {
                myUICallBackLabel d = new myUICallBackLabel(myUILabel);
                this.Invoke(d, new object[] { myStr, ctl }); // call this again in UI thread
            }
            else
            {
                ctl.Text = myStr;
            }
        }
        private delegate void myUICallBackButton(string myStr, Button ctl);
        private void myUIButton(string myStr, Button ctl)
        {
            if (this.InvokeRequired)
            {
                myUICallBackButton d = new myUICallBackButton(myUIButton);
                this.Invoke(d, new object[] { myStr, ctl }); // call this again in UI thread
            }
            else
            {
                ctl.Text = myStr;
            }
        }
        private delegate void myUICallBackProgBar(int myInt, ProgressBar ctl);
        private void myUIProgBar(int myInt, ProgressBar ctl)
        {
            if (this.InvokeRequired)
            {
                myUICallBackProgBar d = new myUICallBackProgBar(myUIProgBar);
                this.Invoke(d, new object[] { myInt, ctl }); // call this again in UI thread
            }
            else
            {
                // A value outside the bar's Minimum to Maximum throws ArgumentOutOfRangeException,
                // so callers must stay within the ranges set in the constructor.
                ctl.Value = myInt;
            }
        }
        private delegate void myUICallBackScanTable(bool reset, DataGridView ctl);
        private void myUIScanTable(bool reset, DataGridView ctl)
        {
            if (this.InvokeRequired)
            {
                myUICallBackScanTable d = new myUICallBackScanTable(myUIScanTable);
                this.Invoke(d, new object[] { reset, ctl }); // call this again in UI thread
            }
            else
            {
                // reset is true at the start of a fresh run; false means the current station has
                // just answered and its details are to be read.
                if (reset == true)
                {
                    ctl.Rows.Clear();
                    device_count = 0;
                }
                else
                {
                    bool ok = false;
                    UInt16[] myProtocol = new UInt16[3];
                    UInt16[] myModelName = new UInt16[16 / 2];
                    UInt16[] myFwVersion = new UInt16[10 / 2];

                    string[] subItem = new string[5];
                    subItem[0] = station_id_now.ToString();
                    subItem[1] = baudrates[baud_now].ToString();
                    subItem[2] = dataTypes[data_type_now].ToString();

                    Modbus_Poll.modbus.SetReadTimeOut(250);

                    // A failed read is not fatal here; only a successful read whose words 1 and 2
                    // differ from the current baud and framing indexes drops the station without a
                    // row.
                    ok = Modbus_Poll.modbus.ReadUInt16((byte)station_id_now, Regs.address485, (UInt16)myProtocol.Length, ref myProtocol);
                    // check
                    if (ok == true)
                    {
                        if ((myProtocol[1] != baud_now) ||
                            (myProtocol[2] != data_type_now))
                        {
                            return;
                        }
                    }

                    // The model name arrives as 8 registers (16 bytes), each split low byte first.
                    ok = Modbus_Poll.modbus.ReadUInt16((byte)station_id_now, Regs.modelName, (UInt16)myModelName.Length, ref myModelName);
                    if (ok == true)
                    {
                        byte[] myStr = new byte[20];
                        int myLen = myModelName.Length * 2;
                        // Stops at the first zero byte, with myLen counting bytes up to and
                        // including it, and stays 16 when there is none; for example words
                        // {0x3231, 0x0033} give bytes 0x31 0x32 0x33 0x00, the high byte at i=1 is
                        // zero and myLen becomes 4.
                        for (int i = 0; i < myModelName.Length; i++)
                        {
                            myStr[i * 2 + 0] = (byte)myModelName[i];
                            myStr[i * 2 + 1] = (byte)(myModelName[i] >> 8);
                            if (myStr[i * 2 + 0] == 0)
                            {
                                myLen = i * 2 + 1;
                                break;
                            }
                            if (myStr[i * 2 + 1] == 0)
                            {
                                myLen = i * 2 + 2;
                                break;
                            }
                        }
                        subItem[3] = System.Text.Encoding.ASCII.GetString(myStr, 0, myLen);

                    }
                    else
                    {
                        // Without a model name the station gets no row and no table entry.
                        return;
                    }

                    // The firmware version is read the same way from 5 registers (10 bytes); a
                    // failure again skips the station.
                    ok = Modbus_Poll.modbus.ReadUInt16((byte)station_id_now, Regs.firmwareVersion, (UInt16)myFwVersion.Length, ref myFwVersion);
                    if (ok == true)
                    {
                        byte[] myStr = new byte[12];
                        int myLen = myFwVersion.Length * 2;
                        for (int i = 0; i < myFwVersion.Length; i++)
                        {
                            myStr[i * 2 + 0] = (byte)myFwVersion[i];
                            myStr[i * 2 + 1] = (byte)(myFwVersion[i] >> 8);
                            if (myStr[i * 2 + 0] == 0)
                            {
                                myLen = i * 2 + 1;
                                break;
                            }
                            if (myStr[i * 2 + 1] == 0)
                            {
                                myLen = i * 2 + 2;
                                break;
                            }
                        }
                        subItem[4] = System.Text.Encoding.ASCII.GetString(myStr, 0, myLen);

                    }
                    else
                    {
                        return;
                    }

                    ctl.Rows.Add(subItem);

                    // The parallel mb_tbl_* arrays record, at the same index as the grid row, what
                    // buttonExport_Click later copies out; device_count is both the next free slot
                    // and the number found.
                    mb_tbl_id[device_count] = station_id_now;
                    mb_tbl_rate[device_count] = baud_now;
                    mb_tbl_type[device_count] = data_type_now;
                    mb_tbl_name[device_count] = subItem[3];
                    mb_tbl_version[device_count] = subItem[4];
                    device_count++;
                }
            }

        }
        private delegate void myUICallBackForm(Scan frm);
        private void myUIForm(Scan frm)
        {
            if (this.InvokeRequired)
            {
                myUICallBackForm d = new myUICallBackForm(myUIForm);
                this.Invoke(d, new object[] { frm }); // call this again in UI thread
            }
            else
            {
                frm.Close();
            }
        }
        /// <summary>
        /// The scan thread polls _RUN, so this only requests a start or a pause; ScanModbus2 sets
        /// the button text. The constructor also calls it to start at once.
        /// </summary>
        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            if (_RUN == false)
            {
                _RUN = true;
            }
            else
            {
                _RUN = false;
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Dropping _RUN first makes the scan thread pause at its next station check, before
            // the close below waits for it to end.
            _RUN = false;

            DeviceControl.mb_device_count = device_count;

            for (int i = 0; i < device_count; i++)
            {
                // The stored rate and type indexes are turned back into display strings through
                // the same baudrates and dataTypes arrays.
                DeviceControl.mb_device[i].id = mb_tbl_id[i];
                DeviceControl.mb_device[i].baud_id = mb_tbl_rate[i];
                DeviceControl.mb_device[i].data_type = mb_tbl_type[i];
                DeviceControl.mb_device[i].baud_string = baudrates[mb_tbl_rate[i]].ToString();
                DeviceControl.mb_device[i].data_type_string = dataTypes[mb_tbl_type[i]];

                DeviceControl.mb_device[i].model_name = mb_tbl_name[i];
                DeviceControl.mb_device[i].fw_version = mb_tbl_version[i];
            }
            DeviceControl.mb_device_table_update = true;
            this.Close();
        }
        private void Scan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first close request is cancelled and handed to DelayTask; the second, from
            // myUIForm after _EXIT is set, passes through and closes the form.
            if (_EXIT == false)
            {
                // normal exit
                e.Cancel = true;
                _RUN = false;
                _EXIT = true;
                // Waiting on a separate thread keeps the UI thread free: the scan thread may be
                // blocked in Invoke, and waiting for it on the UI thread would stall both.
                myThread2 = new System.Threading.Thread(DelayTask);
                myThread2.Start();
            }
        }
        private void DelayTask()
        {
            // closing only works once the scan thread has completed
            while (myThread.IsAlive) // wait for the end of scan thread
            {
                Thread.Sleep(20);
            }
            // myUIForm sends Close to the UI thread; this time _EXIT is true, so the closing
            // handler lets it proceed.
            this.myUIForm(Itself);
        }
    }
}
