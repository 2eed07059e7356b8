/*
 * Loads the factory DAC calibration points from DeviceControl into ten numeric boxes, five for
 * voltage and five for current. Each change or click on a box drives DAC channel 1 through
 * set_dac_output: type 0 for voltage and type 1 for current. Those writes are gated by
 * bBypass_Set_Dac, which is cleared only after pms_factory_dac(1) succeeds in the constructor.
 * Save copies the boxes back and calls StoreDACPoints. Closing the form by any route calls
 * pms_factory_dac(0). Track bars build an output level from three digit-weighted sliders, and the
 * bottom controls read or write four threshold values and send fixed raw words.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ModbusDeviceScanner.Calib
{
    public partial class SetDAC : Form
    {
        /// <summary>
        /// While true, set_dac_output does nothing. It starts true because the Value assignments in
        /// the constructor raise ValueChanged, and those events must not reach the device. It stays
        /// true if pms_factory_dac(1) fails, so in that case the boxes never drive the output.
        /// </summary>
        private bool bBypass_Set_Dac = true;

       public SetDAC()
        {
            InitializeComponent();

            bBypass_Set_Dac = true;

            // Point 1 takes index 0 of the _Basic array, and points 2 to 5 take indices 0 to 3 of
            // the main array. A stored value above 4095, the designer Maximum, makes the Value
            // setter throw ArgumentOutOfRangeException.
            this.numericUpDownVolt11.Value = DeviceControl.factoryCalibDacPointValueVolt_Basic[0];    
            this.numericUpDownVolt2.Value  = DeviceControl.factoryCalibDacPointValueVolt[0];              
            this.numericUpDownVolt3.Value  = DeviceControl.factoryCalibDacPointValueVolt[1];              
            this.numericUpDownVolt4.Value  = DeviceControl.factoryCalibDacPointValueVolt[2];              
            this.numericUpDownVolt5.Value  = DeviceControl.factoryCalibDacPointValueVolt[3];              

            this.numericUpDownCurr11.Value = DeviceControl.factoryCalibDacPointValueCurr_Basic[0];    
            this.numericUpDownCurr2.Value  = DeviceControl.factoryCalibDacPointValueCurr[0];              
            this.numericUpDownCurr3.Value  = DeviceControl.factoryCalibDacPointValueCurr[1];              
            this.numericUpDownCurr4.Value  = DeviceControl.factoryCalibDacPointValueCurr[2];              
            this.numericUpDownCurr5.Value  = DeviceControl.factoryCalibDacPointValueCurr[3];

            numericUpDownVolt11.Focus();

            // The designer client height is 382, and the track bars and threshold controls sit
            // below that (groupBox3 starts at y=386). They are only visible after this resize.
            if (DeviceControl.factoryModeEnabled_SetDAC)
            {
                this.Size = new Size(521, 760);    
            }

            // On failure, the constructor stops with the bypass still set and without reading
            // thresholds, so the text boxes keep their designer defaults.
            if (!DeviceControl.pms_factory_dac(1))
            {
                return;
            }
            // The handler ignores sender and args, so nulls are fine here.
            this.button_dac_init_read_Click(null, null);
            
            // The bypass must be cleared first, or the two zeroing calls below would be skipped.
            // Current (type 1) is zeroed before voltage (type 0).
            bBypass_Set_Dac = false;
            
            set_dac_output(1, 1, 0);
            set_dac_output(1, 0, 0);
        }

        private void set_dac_output(ushort ch, ushort type, ushort value)
        {
            if (bBypass_Set_Dac)
            {
                return;
            }
            DeviceControl.pms_dac_calib_set_dac(ch, type, value);
        }

        /// <summary>
        /// Save does not close the form. The boxes have no decimal places and run from 0 to 4095,
        /// so each cast to ushort keeps the shown integer.
        /// </summary>
        private void buttonSetDAC_Save_Click(object sender, EventArgs e)
        {
            DeviceControl.factoryCalibDacPointValueVolt_Basic[0] = (ushort)this.numericUpDownVolt11.Value;    
            DeviceControl.factoryCalibDacPointValueVolt[0]       = (ushort)this.numericUpDownVolt2.Value;              
            DeviceControl.factoryCalibDacPointValueVolt[1]       = (ushort)this.numericUpDownVolt3.Value;              
            DeviceControl.factoryCalibDacPointValueVolt[2]       = (ushort)this.numericUpDownVolt4.Value;              
            DeviceControl.factoryCalibDacPointValueVolt[3]       = (ushort)this.numericUpDownVolt5.Value;              

            DeviceControl.factoryCalibDacPointValueCurr_Basic[0] = (ushort)this.numericUpDownCurr11.Value;    
            DeviceControl.factoryCalibDacPointValueCurr[0]       = (ushort)this.numericUpDownCurr2.Value;              
            DeviceControl.factoryCalibDacPointValueCurr[1]       = (ushort)this.numericUpDownCurr3.Value;              
            DeviceControl.factoryCalibDacPointValueCurr[2]       = (ushort)this.numericUpDownCurr4.Value;              
            DeviceControl.factoryCalibDacPointValueCurr[3]       = (ushort)this.numericUpDownCurr5.Value;
            DeviceControl.StoreDACPoints();
        }

        private void buttonSetDAC_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This runs on every close: Cancel, the title-bar button, or the owner closing the form.
        /// </summary>
        private void SetDAC_FormClosed(object sender, FormClosedEventArgs e)
        {
            DeviceControl.pms_factory_dac(0);
        }

        /// <summary>
        /// This adds bit 15 only when the firmware flag is set and bit `index` of
        /// factoryCalibDacPointValueVoltExFlag is 1. For example, with index 2 and a flag of
        /// 0b0100, 1000 becomes 1000 | 0x8000 = 33768. Box values fit in 12 bits, so bit 15 never
        /// collides with them.
        /// </summary>
        private ushort make_dac(ushort dac, int index)
        {
            if (DeviceControl.unitFwNativeVoltageOutput)
            {
                if ((DeviceControl.factoryCalibDacPointValueVoltExFlag & (1 << index)) != 0)
                {
                    dac |= (1 << 15);
                }
            }
            return(dac);
        }

        /// <summary>
        /// The voltage handlers pass indices 0 to 4 for points 1 to 5, so flag bit n belongs to
        /// point n+1.
        /// </summary>
        private void numericUpDownVolt11_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 0));
        }

        /// <summary>
        /// Point 1 voltage is wired to MouseClick while the others use Click. Either way, clicking
        /// resends the box's current value, which reselects that point's output without changing
        /// it.
        /// </summary>
        private void numericUpDownVolt11_MouseClick(object sender, MouseEventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 0));
        }

        private void numericUpDownVolt2_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 1));
        }

        private void numericUpDownVolt2_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 1));
        }

        private void numericUpDownVolt3_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 2));
        }

        private void numericUpDownVolt3_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 2));
        }

        private void numericUpDownVolt4_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 3));
        }

        private void numericUpDownVolt4_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 3));
        }

        private void numericUpDownVolt5_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 4));
        }

        private void numericUpDownVolt5_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 0, make_dac((ushort)nudOld.Value, 4));
        }

        /// <summary>
        /// Current points go out as the raw box value; make_dac is not applied to them.
        /// </summary>
        private void numericUpDownCurr11_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr11_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr2_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr2_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr3_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr3_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr4_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr4_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr5_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;

            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        private void numericUpDownCurr5_Click(object sender, EventArgs e)
        {
            NumericUpDown nudOld = (NumericUpDown)sender;
            set_dac_output(1, 1, (ushort)nudOld.Value);
        }

        /// <summary>
        /// The sliders are weighted 100, 10 and 1, and the sum is multiplied by 10. For example,
        /// x1=3, x10=5 and x100=2 give (300+50+2)*10 = 3520, and the label shows "3.52". With the
        /// default TrackBar Maximum of 10, the top value is 11100. Unlike set_dac_output, this send
        /// is not gated by bBypass_Set_Dac.
        /// </summary>
        private void setdac_output_voltage()
        {
            int dac_output_milli_volt = (trackBarVolt_x1.Value * 100 + trackBarVolt_x10.Value * 10 + trackBarVolt_x100.Value) * 10;
            float voltage = dac_output_milli_volt / 1000.0f;

            label_dac_Vout.Text = voltage.ToString("F2");

            DeviceControl.pms_dac_calib_set_output(1, 0, (ushort)dac_output_milli_volt);
        }

        private void trackBarVolt_x1_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_voltage();
        }

        private void trackBarVolt_x10_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_voltage();
        }

        private void trackBarVolt_x100_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_voltage();
        }

        /// <summary>
        /// Each slider that was nonzero raises ValueChanged, so resetting can send up to three
        /// updates, and the last one carries zero.
        /// </summary>
        private void button_dac_volt_reset_Click(object sender, EventArgs e)
        {
            trackBarVolt_x1.Value = 0;
            trackBarVolt_x10.Value = 0;
            trackBarVolt_x100.Value = 0;
        }

        /// <summary>
        /// This uses the same composition as voltage, but trackBarCurr_x1 goes up to 23. That makes
        /// the top value (2300+100+10)*10 = 24100, shown as "24.10".
        /// </summary>
        private void setdac_output_current()
        {
            int dac_output_mill_ampere = (trackBarCurr_x1.Value * 100 + trackBarCurr_x10.Value * 10 + trackBarCurr_x100.Value) * 10;

            float current = dac_output_mill_ampere / 1000.0f;

            label_dac_Iout.Text = current.ToString("F2");

            // The value is offset by 20000 before sending. For example, 4000 (x1=4) is sent as
            // 24000, and the maximum of 44100 still fits in a ushort.
            dac_output_mill_ampere += 20000;

            DeviceControl.pms_dac_calib_set_output(1, 1, (ushort)dac_output_mill_ampere);
        }

        private void trackBarCurr_x1_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_current();
        }

        private void trackBarCurr_x10_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_current();
        }

        private void trackBarCurr_x100_ValueChanged(object sender, EventArgs e)
        {
            setdac_output_current();
        }

        /// <summary>
        /// The slider resets send the offset value (20000 once all sliders are zero). The explicit
        /// call below then writes a plain 0 without the offset, so 0 is the last value sent. If all
        /// sliders were already zero, only that 0 is sent.
        /// </summary>
        private void button_dac_curr_reset_Click(object sender, EventArgs e)
        {
            trackBarCurr_x1.Value = 0;
            trackBarCurr_x10.Value = 0;
            trackBarCurr_x100.Value = 0;

            DeviceControl.pms_dac_calib_set_output(1, 1, 0);
        }

        /// <summary>
        /// The boxes are updated only when the read returns true; otherwise they keep their
        /// previous text. The array order is upper threshold, lower threshold, upper endpoint,
        /// lower endpoint.
        /// </summary>
        private void button_dac_init_read_Click(object sender, EventArgs e)
        {
            ushort[] dac_threashold = new ushort[4];

            if (DeviceControl.pms_read_calib_init(ref dac_threashold))
            {
                textBox_threshold_upper.Text = dac_threashold[0].ToString();
                textBox_threshold_lower.Text = dac_threashold[1].ToString();
                textBox_endpoint_upper.Text = dac_threashold[2].ToString();
                textBox_endpoint_lower.Text = dac_threashold[3].ToString();
            }
        }

        /// <summary>
        /// This uses the same slot order as the read. Empty or non-numeric text throws
        /// FormatException, and a value outside 0 to 65535 throws OverflowException. Neither is
        /// caught, so the write is not sent.
        /// </summary>
        private void button_dac_init_write_Click(object sender, EventArgs e)
        {
            ushort[] dac_threashold = new ushort[4];

            dac_threashold[0] = System.Convert.ToUInt16(textBox_threshold_upper.Text);
            dac_threashold[1] = System.Convert.ToUInt16(textBox_threshold_lower.Text);
            dac_threashold[2] = System.Convert.ToUInt16(textBox_endpoint_upper.Text);
            dac_threashold[3] = System.Convert.ToUInt16(textBox_endpoint_lower.Text);

            DeviceControl.pms_write_calib_init(dac_threashold);
        }

        /// <summary>
        /// This single-argument overload sends one raw word. 0x8E42 and 0xE42 differ only in bit
        /// 15, and 0x8000 has bit 15 alone set.
        /// </summary>
        private void button_dac_enable_high_Click(object sender, EventArgs e)
        {
            DeviceControl.pms_dac_calib_set_dac(0x8E42);
        }

        private void button_dac_disable_high_Click(object sender, EventArgs e)
        {
            DeviceControl.pms_dac_calib_set_dac(0xE42);
        }

        private void button_dac_enable_low_Click(object sender, EventArgs e)
        {
            DeviceControl.pms_dac_calib_set_dac(0x8000);
        }
    }
}
