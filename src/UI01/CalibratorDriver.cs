/*
 * Drives a measuring/sourcing instrument over a serial line using short ASCII commands that each
 * end in CR LF. OpenPort sets up the port and must succeed before anything else. send_command
 * writes a command and, if asked, reads one CR LF-terminated reply. The query methods parse that
 * reply into a number and use it as an index into a lookup table. The range queries and setters
 * first ask for the current mode, because the table for that mode decides what a range number
 * means.
 */
using System;
using System.Globalization;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace UI01
{
    class CalibratorDriver
    {
        /// <summary>
        /// Null while the driver is closed. OpenPort sets it and close clears it, so a non-null
        /// value also stops a second OpenPort.
        /// </summary>
        SerialPort port = null;

        /// <summary>
        /// Checked by send_command before it touches the port. It is only true between a successful
        /// OpenPort and close.
        /// </summary>
        bool _ca71_init = false;

        /// <summary>
        /// CR LF. It is appended to every command, and it also marks the end of every reply.
        /// </summary>
        byte[] _ca71_delimiter = { 0x0d, 0x0a };
        /// <summary>
        /// Extra attempts after the first one fail, so the default of 1 gives two attempts in
        /// total.
        /// </summary>
        public int _ca71_command_retry = 1;
        /// <summary>
        /// Used as both the read and the write timeout. A reply byte that does not arrive within
        /// this time ends the attempt.
        /// </summary>
        public int _ca71_timeout_ms_answer = 200;
        /// <summary>
        /// Pause inserted before each repeated attempt, never before the first one.
        /// </summary>
        public int _ca71_timeout_ms_retry = 500;

        /// <summary>
        /// Number of attempts made by the latest retrying send_command call.
        /// </summary>
        public int _debug_trial = 0;

        /// <summary>
        /// Opens the named port at 9600 baud, 8 data bits, no parity and two stop bits. Returns
        /// false if a port is already held or if opening throws; in the second case the field is
        /// reset to null so a later call can try again.
        /// </summary>
        public bool OpenPort(string port_name)
        {
            if (port != null)
            {
                return false;
            }

            try
            {
                port = new SerialPort(port_name, 9600, Parity.None, 8, StopBits.Two);
                port.Open();

                // Set after Open; any later read or write that stalls beyond this time throws
                // TimeoutException, which send_command turns into false.
                port.ReadTimeout = _ca71_timeout_ms_answer;
                port.WriteTimeout = _ca71_timeout_ms_answer;

                port.RtsEnable = true;
                port.DtrEnable = true;
                _ca71_init = true;
            }
            catch (Exception)
            {
                port = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when no port is held. Otherwise it clears the init flag first, so
        /// in-flight callers of send_command fail fast, then closes and drops the port.
        /// </summary>
        public bool close()
        {
            if (port == null)
            {
                return false; //? 초기화 안됨
            }

            _ca71_init = false;
            if (port.IsOpen) { port.Close(); }
            port = null;

            return true;
        }

        /// <summary>
        /// Makes retry + 1 attempts at most and stops at the first success. Trace with retry = 1:
        /// the first attempt runs without a sleep; if it fails, the loop test sees 1 &gt; 0 and
        /// drops retry to 0; the second attempt sleeps 500 ms and then runs; if that fails too, the
        /// test sees 0 &gt; 0 and the loop ends with false.
        /// </summary>
        public bool send_command(string command, ref string response, int retry)
        {
            int r = 0;
            _debug_trial = 0;

            bool result = false;
            do
            {
                if (r++ > 0) { Thread.Sleep(_ca71_timeout_ms_retry); }
                _debug_trial++;

                result = send_command(command, ref response);
                if (result == true) { break; }
            }
            while (retry-- > 0);

            return result;
        }

        /// <summary>
        /// Single attempt. Any exception, such as a timeout or a closed port, is caught and
        /// reported as false.
        /// </summary>
        public bool send_command(string command, ref string response)
        {
            if (_ca71_init == false) { return false; }

            try
            {
                byte[] command_byte = Encoding.ASCII.GetBytes(command);

                // Drops leftover bytes in both directions so that the reply read below belongs to
                // this command and not to an earlier one.
                port.DiscardOutBuffer();
                port.DiscardInBuffer();

                port.Write(command_byte, 0, command_byte.Length);
                port.Write(_ca71_delimiter, 0, _ca71_delimiter.Length);

                // A null response means the command expects no reply, so nothing is read. Any
                // non-null string, even an empty one, makes the method wait for a CR LF-terminated
                // reply.
                if (response != null)
                {
                    byte[] read_buffer = new byte[32];
                    bool is_delimiter = false;
                    int response_length = 0;
                    int delimiter_counter = 0;

                    Array.Clear(read_buffer, 0, read_buffer.Length);

                    do
                    {
                        // Blocks for up to the read timeout per byte. A TimeoutException leaves
                        // response unchanged and makes the method return false.
                        byte read_byte = (byte)port.ReadByte();

                        // Bytes matching the next expected delimiter byte only advance the counter
                        // and are not stored. The reply is complete once CR and then LF have been
                        // seen.
                        if (read_byte == _ca71_delimiter[delimiter_counter])
                        {
                            if ((++delimiter_counter) == _ca71_delimiter.Length)
                            {
                                // Only the stored bytes, without the CR LF, become the reply text.
                                response = System.Text.Encoding.Default.GetString(read_buffer, 0, response_length);
                                is_delimiter = true;
                            }
                        }
                        else
                        {
                            // The buffer holds 32 bytes. A longer reply raises
                            // IndexOutOfRangeException, which the catch turns into false.
                            read_buffer[response_length++] = read_byte;
                        }

                    } while (is_delimiter == false);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Trims the reply and returns everything after the first occurrence of code; for example
        /// "MF2" with "MF" gives "2". If code is absent, IndexOf gives -1 and the result starts at
        /// index code.Length - 1.
        /// </summary>
        public string string_filter(string text, string code)
        {
            text = text.Trim();
            return text.Substring(text.IndexOf(code) + code.Length);
        }

        public bool string_filter_int(string text, string code, out int value)
        {
            // TryParse always overwrites this -1, so a failed parse leaves value at 0.
            value = -1;

            return Int32.TryParse(string_filter(text, code), out value);
        }

        /// <summary>
        /// Sends "OE" and reads the number after "ERR"; for example, a reply of "ERR0" gives error
        /// 0 and true. Returns false with error -1 if the exchange fails, and with error 0 if the
        /// number cannot be parsed.
        /// </summary>
        public bool get_error_code(out int error)
        {
            string temp = "";
            bool result = send_command("OE", ref temp, _ca71_command_retry);

            error = -1;

            if (result == true)
            {
                if (string_filter_int(temp, "ERR", out error) == true)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Shared by the measure and source sides. Each side's table lists only the modes it can
        /// report; unknown is the result when a query fails.
        /// </summary>
        public enum ca71_mode
        {
            volt_300V_AC, volt_100V, volt_30V, volt_10V, volt_1V, volt_100mV, resi, freq, curr, curr4_20, curr_sink, unknown
        }

        /// <summary>
        /// Sends "MF?" and turns the number after "MF" into a mode by position in meas_mode_table.
        /// For example, "MF2" gives volt_10V; a number at or beyond the table length gives false
        /// and unknown.
        /// </summary>
        public bool meas_query_mode(out ca71_mode mode)
        {
            string temp = "";
            bool result = send_command("MF?", ref temp, _ca71_command_retry);

            mode = ca71_mode.unknown;

            if (result == true)
            {
                int mode_num = -1;

                if (string_filter_int(temp, "MF", out mode_num) == true)
                {
                    if (mode_num < meas_mode_table.Length)
                    {
                        mode = meas_mode_table[mode_num];
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The position in this array is the mode number the device reports, so the order must not
        /// change.
        /// </summary>
        ca71_mode[] meas_mode_table = new ca71_mode[] { 
            ca71_mode.volt_300V_AC, 

            ca71_mode.volt_100V, 
            ca71_mode.volt_10V, 
            ca71_mode.volt_1V, 
            ca71_mode.volt_100mV,

            ca71_mode.resi,
            ca71_mode.freq,

            ca71_mode.curr,
        };

        public enum ca71_range
        {
            DirectCurrent, AlternatingCurrent, ThermocoupleK, ThermocoupleE, ThermocoupleJ, ThermocoupleT, ThermocoupleR, ThermocoupleB, ThermocoupleS, ThermocoupleN, ThermocoupleL, ThermocoupleU, Ohm, Pt100, JPt100, Freq100Hz, Freq500Hz, Freq1kHz, Freq10kHz, Current20mA, Current100mA, unknown
        }

        public bool meas_query_range(out ca71_range range)
        {
            ca71_mode mode;
            return meas_query_range(out range, out mode);
        }

        /// <summary>
        /// Asks for the mode first and then sends "MR?". The range number is looked up in the table
        /// for that mode; with volt_100mV, "MR3" gives ThermocoupleJ. mode keeps whatever
        /// meas_query_mode set, even when the range lookup fails.
        /// </summary>
        public bool meas_query_range(out ca71_range range, out ca71_mode mode)
        {
            range = ca71_range.unknown;

            if (meas_query_mode(out mode) == true)
            {
                string temp = "";
                bool result = send_command("MR?", ref temp, _ca71_command_retry);

                if (result == true)
                {
                    int range_num = -1;

                    if (string_filter_int(temp, "MR", out range_num) == true)
                    {
                        ca71_range[] range_table;

                        // Chooses the table that gives the range number its meaning. A mode with
                        // no table here returns false without reading a range.
                        switch (mode)
                        {
                            case ca71_mode.volt_300V_AC: range_table = meas_range_table_volt_300V_AC; break;

                            case ca71_mode.volt_100V: range_table = meas_range_table_volt_100V; break;
                            case ca71_mode.volt_10V: range_table = meas_range_table_volt_10V; break;
                            case ca71_mode.volt_1V: range_table = meas_range_table_volt_1V; break;
                            case ca71_mode.volt_100mV: range_table = meas_range_table_volt_100mV; break;

                            case ca71_mode.resi: range_table = meas_range_table_resis; break;
                            case ca71_mode.freq: range_table = meas_range_table_freq; break;

                            case ca71_mode.curr: range_table = meas_range_table_curr; break;

                            default: return false; //? error
                        }


                        if (range_num < range_table.Length)
                        {
                            range = range_table[range_num];
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Per-mode range tables. The position of each entry is the range number used in the "MR"
        /// reply and in the "MR" command, so reordering an entry changes what is sent and decoded.
        /// </summary>
        ca71_range[] meas_range_table_volt_300V_AC = new ca71_range[] { 
            ca71_range.AlternatingCurrent };

        ca71_range[] meas_range_table_volt_100V = new ca71_range[] { 
            ca71_range.DirectCurrent, ca71_range.AlternatingCurrent, };

        ca71_range[] meas_range_table_volt_10V = new ca71_range[] { 
            ca71_range.DirectCurrent, ca71_range.AlternatingCurrent, };

        ca71_range[] meas_range_table_volt_1V = new ca71_range[] { 
            ca71_range.DirectCurrent, ca71_range.AlternatingCurrent };

        ca71_range[] meas_range_table_volt_100mV = new ca71_range[] { 
            ca71_range.DirectCurrent, ca71_range.ThermocoupleK, ca71_range.ThermocoupleE, ca71_range.ThermocoupleJ, ca71_range.ThermocoupleT, ca71_range.ThermocoupleR, 
            ca71_range.ThermocoupleB, ca71_range.ThermocoupleS, ca71_range.ThermocoupleN, ca71_range.ThermocoupleL, ca71_range.ThermocoupleU
        };

        ca71_range[] meas_range_table_resis = new ca71_range[] { 
            ca71_range.Ohm, ca71_range.Pt100, ca71_range.JPt100 };

        ca71_range[] meas_range_table_freq = new ca71_range[] { 
            ca71_range.Freq100Hz, ca71_range.Freq1kHz, ca71_range.Freq10kHz };

        ca71_range[] meas_range_table_curr = new ca71_range[] { 
            ca71_range.Current20mA, ca71_range.Current100mA };

        /// <summary>
        /// Reverse of meas_query_range: looks up the requested range in the current mode's table
        /// and sends "MR" plus its index. A range missing from that table returns false without
        /// sending anything.
        /// </summary>
        public bool meas_set_range(ca71_range range)
        {
            ca71_mode mode;
            if (meas_query_mode(out mode) == true)
            {
                ca71_range[] range_table;

                switch (mode)
                {
                    case ca71_mode.volt_300V_AC: range_table = meas_range_table_volt_300V_AC; break;

                    case ca71_mode.volt_100V: range_table = meas_range_table_volt_100V; break;
                    case ca71_mode.volt_10V: range_table = meas_range_table_volt_10V; break;
                    case ca71_mode.volt_1V: range_table = meas_range_table_volt_1V; break;
                    case ca71_mode.volt_100mV: range_table = meas_range_table_volt_100mV; break;

                    case ca71_mode.resi: range_table = meas_range_table_resis; break;
                    case ca71_mode.freq: range_table = meas_range_table_freq; break;

                    case ca71_mode.curr: range_table = meas_range_table_curr; break;

                    default: return false; //? error
                }

                for (int i = 0; i < range_table.Length; i++)
                {
                    if (range == range_table[i])
                    {
                        // For example, Pt100 in resi mode sits at index 1, so "MR1" is sent. The
                        // null response makes send_command skip reading a reply.
                        string cmd = "MR" + i.ToString();
                        string temp = null;

                        return send_command(cmd, ref temp, _ca71_command_retry);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sends "OD" and returns the reading. data stays NaN whenever false is returned.
        /// </summary>
        public bool meas_get_data(out double data)
        {
            string temp = "";
            bool result = send_command("OD", ref temp, _ca71_command_retry);

            data = double.NaN;

            if (result == true)
            {
                // Replies of 9 characters or fewer are rejected without parsing.
                if (temp.Length > 9) //? " 99999.E+3" 오버 레인지 뜸
                {
                    bool overrange = (temp == " 99999.E+3");


                    // The first character carries the sign and the rest is the number. For
                    // example, "-12.345E+0" splits into "-" and "12.345E+0", which parses to
                    // 12.345 and is negated to -12.345.
                    string sign_str = temp.Substring(0, 1);
                    string value_str = temp.Substring(1);
                    if (Double.TryParse(value_str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out data) == true)
                    {
                        if (sign_str == "-") { data = data * -1.0; }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Source-side counterpart of meas_mode_table. The position is the number the device
        /// reports after "SF".
        /// </summary>
        ca71_mode[] source_mode_table = new ca71_mode[] { 
            ca71_mode.volt_30V, 

            ca71_mode.volt_10V, 
            ca71_mode.volt_1V, 
            ca71_mode.volt_100mV,

            ca71_mode.resi,
            ca71_mode.freq,

            ca71_mode.curr,
            ca71_mode.curr4_20,
            ca71_mode.curr_sink
        };

        /// <summary>
        /// Same scheme as meas_query_mode, using "SF?", the "SF" prefix and source_mode_table.
        /// </summary>
        public bool source_query_mode(out ca71_mode mode)
        {
            string temp = "";
            bool result = send_command("SF?", ref temp, _ca71_command_retry);

            mode = ca71_mode.unknown;

            if (result == true)
            {
                int mode_num = -1;

                if (string_filter_int(temp, "SF", out mode_num) == true)
                {
                    if(mode_num < source_mode_table.Length)
                    {
                        mode = source_mode_table[mode_num];
                        return true;
                    }
                }
            }

            return false;
        }

        public bool source_query_range(out ca71_range range)
        {
            ca71_mode mode;
            return source_query_range(out range, out mode);
        }
            
        /// <summary>
        /// Same two-step lookup as meas_query_range, using "SF?"/"SR?" and the source range tables.
        /// With freq mode, "SR0" gives Freq500Hz.
        /// </summary>
        public bool source_query_range(out ca71_range range, out ca71_mode mode)
        {
            range = ca71_range.unknown;

            if (source_query_mode(out mode) == true)
            {
                string temp = "";
                bool result = send_command("SR?", ref temp, _ca71_command_retry);

                if (result == true)
                {
                    int range_num = -1;

                    if (string_filter_int(temp, "SR", out range_num) == true)
                    {
                        ca71_range[] range_table;

                        switch (mode)
                        {
                            case ca71_mode.volt_30V: range_table = source_range_table_volt_30V; break;
                            case ca71_mode.volt_10V: range_table = source_range_table_volt_10V; break;
                            case ca71_mode.volt_1V: range_table = source_range_table_volt_1V; break;
                            case ca71_mode.volt_100mV: range_table = source_range_table_volt_100mV; break;

                            case ca71_mode.resi: range_table = source_range_table_resis; break;
                            case ca71_mode.freq: range_table = source_range_table_freq; break;

                            case ca71_mode.curr: range_table = source_range_table_curr; break;
                            case ca71_mode.curr4_20: range_table = source_range_table_curr4_20; break;
                            case ca71_mode.curr_sink: range_table = source_range_table_curr_sink; break;

                            default: return false; //? error
                        }

                        if (range_num < range_table.Length)
                        {
                            range = range_table[range_num];
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Source-side range tables. The index of each entry is the number used with "SR", so the
        /// order matters just as it does for the measure tables.
        /// </summary>
        ca71_range[] source_range_table_volt_30V = new ca71_range[] { 
            ca71_range.DirectCurrent };

        ca71_range[] source_range_table_volt_10V = new ca71_range[] { 
            ca71_range.DirectCurrent };

        ca71_range[] source_range_table_volt_1V = new ca71_range[] { 
            ca71_range.DirectCurrent };

        ca71_range[] source_range_table_volt_100mV = new ca71_range[] { 
            ca71_range.DirectCurrent, ca71_range.ThermocoupleK, ca71_range.ThermocoupleE, ca71_range.ThermocoupleJ, ca71_range.ThermocoupleT, ca71_range.ThermocoupleR, 
            ca71_range.ThermocoupleB, ca71_range.ThermocoupleS, ca71_range.ThermocoupleN, ca71_range.ThermocoupleL, ca71_range.ThermocoupleU
        };

        ca71_range[] source_range_table_resis = new ca71_range[] { 
            ca71_range.Ohm, ca71_range.Pt100, ca71_range.JPt100 };

        ca71_range[] source_range_table_freq = new ca71_range[] { 
            ca71_range.Freq500Hz, ca71_range.Freq1kHz, ca71_range.Freq10kHz };

        ca71_range[] source_range_table_curr = new ca71_range[] { 
            ca71_range.Current20mA };

        ca71_range[] source_range_table_curr4_20 = new ca71_range[] { 
            ca71_range.Current20mA };
        
        ca71_range[] source_range_table_curr_sink = new ca71_range[] { 
            ca71_range.Current20mA };

        /// <summary>
        /// Finds the range's index in the current source mode's table and sends "SR" plus that
        /// index without reading a reply. For example, Freq1kHz in freq mode sends "SR1".
        /// </summary>
        public bool source_set_range(ca71_range range)
        {
            ca71_mode mode;
            if (source_query_mode(out mode) == true)
            {
                ca71_range[] range_table;

                switch (mode)
                {
                    case ca71_mode.volt_30V: range_table = source_range_table_volt_30V; break;
                    case ca71_mode.volt_10V: range_table = source_range_table_volt_10V; break;
                    case ca71_mode.volt_1V: range_table = source_range_table_volt_1V; break;
                    case ca71_mode.volt_100mV: range_table = source_range_table_volt_100mV; break;

                    case ca71_mode.resi: range_table = source_range_table_resis; break;
                    case ca71_mode.freq: range_table = source_range_table_freq; break;

                    case ca71_mode.curr: range_table = source_range_table_curr; break;
                    case ca71_mode.curr4_20: range_table = source_range_table_curr4_20; break;
                    case ca71_mode.curr_sink: range_table = source_range_table_curr_sink; break;

                    default: return false; //? error
                }

                for (int i = 0; i < range_table.Length; i++)
                {
                    if (range == range_table[i])
                    {
                        string cmd = "SR" + i.ToString();
                        string temp = null;

                        return send_command(cmd, ref temp, _ca71_command_retry);
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// Sends "SD" followed by the text unchanged; for example, "1.5" becomes "SD1.5". It then
        /// reads the error code, and only a readable, non-zero code turns a successful send into
        /// false.
        /// </summary>
        public bool source_set_data(string data_text)
        {
            string cmd = "SD" + data_text;
            string temp = null;

            int error_code;

            if (send_command(cmd, ref temp, _ca71_command_retry) == true)
            {
                if (get_error_code(out error_code) == true)
                {
                    if (error_code != 0) { return false; }
                    else { return true; }
                }
                else { return true; } //? 에러코드 못읽어도 return true
            }

            else { return false; }
        }

        /// <summary>
        /// The value is written with the invariant culture, so the decimal separator is always a
        /// dot, whatever the machine's settings.
        /// </summary>
        public bool source_set_data(double data) { return source_set_data(data.ToString(CultureInfo.InvariantCulture)); }
    }
}
