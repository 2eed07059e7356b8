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
        /// Starts the next numbered log file once the current one is full. The old writer is closed
        /// first so its buffered rows reach disk. With a file counter of 3 the new name is base
        /// name + "_004" + extension.
        /// </summary>
        private bool plot_logger_creat_other_file()
        {
            try
            {
                plot_logger_sw.Close();
                plot_logger_data_counter = 0;
                // The counter is raised only after the header is written, so a failed create keeps
                // the old number.
                string file_name = plot_logger_file_name + "_" + (plot_logger_file_counter + 1).ToString("D3") + plot_logger_file_extname;
                plot_logger_sw = new System.IO.StreamWriter(file_name);
                plot_logger_sw.AutoFlush = false;
                // The header has no trailing newline. Each data row is expected to begin with its
                // own line break, as in the export routine below.
                plot_logger_sw.Write("Time");
                for (int j = 0; j < 1; j++)
                {
                    plot_logger_sw.Write("," + chart1.Series[j].Name);
                }
                plot_logger_sw.Flush();
                plot_logger_file_counter++;
            }
            catch (Exception)
            {
                // Any failure while rolling over switches logging off and updates the button, so
                // no more writes go to a closed writer.
                LogEnable = false;
                buttonLog.Text = "Log (" + (LogEnable ? "ON" : "OFF") + ")";
                MessageBox.Show("Exception Occured while logging\r\nLog is stopped!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every point currently held in the chart to a CSV file: one "Time" column plus the
        /// first series only.
        /// </summary>
        private void plot_export_creat_file(string filename)
        {
            plot_export_sw = new System.IO.StreamWriter(filename);
            plot_export_sw.Write("Time");
            for (int j = 0; j < 1; j++)
            {
                plot_export_sw.Write("," + chart1.Series[j].Name);
            }
            // Row index runs from 0 to plot_data_counter - 1. The point index and the timestamp
            // index are the same value.
            for (int ndata = 2, index = 0; ndata < (plot_data_counter + 2); ndata++, index++)
            {
                // The line break comes before each row, so the file does not end with an empty
                // line.
                plot_export_sw.WriteLine("");
                string tmp = string.Format("{0:yyyy/MM/dd HH:mm:ss}", plot_date_time[index]);
                plot_export_sw.Write(tmp);
                for (int nseries = 0; nseries < 1; nseries++)
                {
                    plot_export_sw.Write(",");
                    // Empty chart points are written as the text NaN so the column count stays the
                    // same on every row.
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
            plot_export_sw.Close();
        }

        /// <summary>
        /// Appends one row to sheet SheetName in an Excel workbook through the Jet OLE DB provider,
        /// creating the sheet if it is not listed yet. FieldNameAndType holds "name type" column
        /// definitions. The data entries are joined into the SQL unchanged, so text values must
        /// already carry their own quotes.
        /// </summary>
        private bool excel_open_insert(string FileName, string[] FieldNameAndType, string[] data)
        {
            string strExtendProp = "Excel 8.0;";//Excel version 8.0
            string strConn = "provider=Microsoft.Jet.Oledb.4.0;Data Source='" + FileName + "';Extended Properties=" + strExtendProp;
            string strOlecmd = "";

            try
            {
                using (OleDbConnection oleDbCon = new OleDbConnection(strConn))
                {
                    oleDbCon.Open();

                    bool isExist = false;
                    using (DataTable dt = oleDbCon.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null))
                    {
                        DataRowCollection drc = dt.Rows;
                        int count = drc.Count;
                        for (int i = 1; i < count; i++)
                        {
                            string tableName = drc[i][2].ToString().Trim();
                            Console.WriteLine(tableName);
                            // Jet lists worksheets with a trailing "$", so the sheet name is
                            // compared in that form.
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
                            // CREATE TABLE takes the bare sheet name, while INSERT below addresses
                            // the sheet as name + "$".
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
                            // One "N/A" field, quoted or not, rejects the whole row before
                            // anything is inserted.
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
                MessageBox.Show("Create MS Excel File Error, Data not log", "OLEDB Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The status is set only when both the optional create and the insert succeed.
            Modbus_Poll.modbus.modbusStatus = "Write successful";
            return true;
        }

        /// <summary>
        /// Returns NaN for null, an empty string, or text Convert.ToSingle cannot parse, so a
        /// missing cell is never read as 0.
        /// </summary>
        private float ObjectToFloat(object obj)
        {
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
                    // All bits set is a NaN pattern in IEEE 754 single precision.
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
            if (obj == null)
            {
                return "";
            }

            return obj.ToString();
        }

        /// <summary>
        /// Formats with four decimals, then strips trailing zeros and a trailing dot. For example,
        /// 1.5000 gives "1.5", 2.0000 gives "2" and 0.0000 gives "0".
        /// </summary>
        private string FloatToString(float value)
        {
            char[] trimArray = { '0', '.' };
            string str = value.ToString("F4");
            while (str.LastIndexOfAny(trimArray) == str.Length - 1)
            {
                string c = str.Substring(str.Length - 1);
                str = str.Remove(str.Length - 1, 1);
                // The loop stops right after removing the dot, so zeros in the integer part are
                // kept ("10.0000" gives "10").
                if (str.Length <= 1 || c == ".")
                {
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// On bad or empty input, number is left unchanged and the user is told which item failed.
        /// </summary>
        private bool StringToDouble(string text, ref double number, string item_name)
        {
            double tmp;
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


        /// <summary>
        /// Converts a differential pressure to air velocity: V = K * sqrt(2 * Pd / rho), where rho
        /// is moist-air density from temperature T (°C), relative humidity RH (%) and absolute
        /// pressure Pa. Worked example: T = 20 and RH = 50 give Pv ≈ 2338 and Pw ≈ 1169. With Pa =
        /// 101325, rho ≈ 1.199. Then Pd = 100 after scaling and K = 1 give about 12.9 m/s.
        /// </summary>
        private double p_to_v(float T, float RH, float K, float Pa, float Pd, int Punit)
        {
            int sign = 1;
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

            // Out-of-range unit indexes are clamped to the first or last multiplier instead of
            // throwing.
            if (Punit < 0)
            {
                Punit = 0;
            }
            if (Punit >= PdMultiplier.Length)
            {
                Punit = PdMultiplier.Length - 1;
            }
            // Scales Pd by the factor for its unit index. For example, index 3 multiplies by 1000.
            Pd = Convert.ToSingle((double)Pd * PdMultiplier[Punit]);
            // The square root needs a non-negative value. The sign is taken off here and restored
            // on the result, so negative pressure gives negative velocity.
            if (Pd < 0)
            {
                sign = -1;
                Pd *= -1;
            }
            double K0_T = 273.15 + T;
            // Saturation vapour pressure from an exponential fit in T.
            double Pv = 610.78 * Math.Pow(10, 7.5 * T / (237.3 + T));
            //飽和水茲氣壓
            double Pw = RH * Pv / 100;
            // Density as the sum of the dry-air and water-vapour partial densities from the ideal
            // gas law with their specific gas constants.
            double den = (Pa - Pw) / (287.058 * K0_T) + Pw / (461.495 * K0_T);
            float Vf = (Convert.ToSingle(K * Math.Sqrt(2 * Pd / den)));
            Vf *= sign;
            return Vf;
        }

        private void comboBoxSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSignal.SelectedIndex == 0)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = false;
                return;
            }
            // The velocity labels are shown only for quantity index 0 in factory mode. They are
            // refreshed at once by calling the value handlers directly with null arguments.
            if (comboBoxQuantity1.SelectedIndex == 0 && DeviceControl.factoryModeEnabled)
            {
                label_p2v_lower.Visible = label_p2v_upper.Visible = true;
                numericUpDownAnalogUpper1_ValueChanged(null, null);
                numericUpDownAnalogLower1_ValueChanged(null, null);
            }
        }

        private void numericUpDownAnalogUpper1_ValueChanged(object sender, EventArgs e)
        {
            // The condition checks signal index 1, not just a non-zero index, so other signal
            // choices leave the labels unchanged.
            if (comboBoxSignal.SelectedIndex == 1 && comboBoxQuantity1.SelectedIndex == 0)
            {
                float tm = Convert.ToSingle(numericUpDown_Setting_V_TM.Value);
                float rh = Convert.ToSingle(numericUpDown_Setting_V_RH.Value);
                float k = Convert.ToSingle(numericUpDown_Setting_V_K.Value);
                float ppm = Convert.ToSingle(numericUpDown_Setting_V_Pair.Value * autocalib_delay_display_ms);
                float analog = Convert.ToSingle(numericUpDownAnalogUpper1.Value);
                label_p2v_upper.Text = p_to_v(tm, rh, k, ppm, analog, QuantityUnit[0].Ch1_unit).ToString("F2") + " m/s";
            }
        }

        private void numericUpDownAnalogLower1_ValueChanged(object sender, EventArgs e)
        {
            if (comboBoxSignal.SelectedIndex == 1 && comboBoxQuantity1.SelectedIndex == 0)
            {
                float tm = Convert.ToSingle(numericUpDown_Setting_V_TM.Value);
                float rh = Convert.ToSingle(numericUpDown_Setting_V_RH.Value);
                float k = Convert.ToSingle(numericUpDown_Setting_V_K.Value);
                float ppm = Convert.ToSingle(numericUpDown_Setting_V_Pair.Value * autocalib_delay_display_ms);
                float analog = Convert.ToSingle(numericUpDownAnalogLower1.Value);
                label_p2v_lower.Text = p_to_v(tm, rh, k, ppm, analog, QuantityUnit[0].Ch1_unit).ToString("F2") + " m/s";
            }
        }

        private void comboBoxQuantity1_SelectedIndexChanged(object sender, EventArgs e)
        {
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



        /// <summary>
        /// Blank text counts as valid and returns NaN, so empty table cells are sent as NaN rather
        /// than rejected.
        /// </summary>
        private float string_to_float(string text, out bool valid)
        {
            text = text.Trim();

            if (text == "")
            {
                valid = true;
                return float.NaN;
            }
            float result;
            valid = float.TryParse(text, out result);
            return result;
        }

        private void buttonInterpolation_Write_Click(object sender, EventArgs e)
        {
            // Does nothing while the port is closed or while the display timer is running.
            if (!DeviceControl.portOpen || display_timer_enable)
            {
                return;
            }
            if (DeviceControl.pms_factory_unlock())
            {
                bool valid = false;
                // Layout: entries 0-9 hold the original values and entries 10-19 hold the output
                // targets, in row order.
                float[] data = new float[20];
                //原始值, 出力目標值
                //Original value, output target value
                for (int i = 0; i < 10; i++)
                {
                    data[i] = string_to_float(Convert.ToString(dataGridViewInterpolation.Rows[i].Cells[0].Value), out valid);
                    // Stops at the first bad cell. All ten rows run on success, so valid reflects
                    // the last cell checked.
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
                // All 20 floats are written in one request starting at register 264.
                if (Modbus_Poll.modbus.WriteFloat(DeviceControl.unitTargetStationID, 264, 20, data))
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
            // Sent through the factory command path.
            if (!DeviceControl.pms_factory_command(1026, 0x330D))
            {
                MessageBox.Show("Reboot Command Fail.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
