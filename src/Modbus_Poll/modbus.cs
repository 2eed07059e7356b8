/*
 * Implements a Modbus RTU master over one static SerialPort shared by every caller. Open applies a
 * baud and framing pair by index and opens the port. ReadUInt16 and WriteUInt16 build function 3
 * and 16 requests, and the float calls pack two registers per value on top of them. Each request
 * goes through Transfer, which holds a lock, appends the CRC, waits up to readTimeOut for the
 * expected reply length, and checks CRC, station, function and exception bit. TryReadFc3 leaves
 * its framing and timeout in force for later calls.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace Modbus_Poll
{
    /// <summary>
    /// Modbus RTU master on one serial port. Integers are one register; floats take two registers,
    /// high word first. Every call returns false on a timeout, a bad CRC or an exception reply, and
    /// modbusStatus says which.
    /// </summary>
    class modbus
    {
        /// <summary>
        /// Indexed like the Scan dialog: baud 9600 to 115200, framing N81, N82, E81, E82, O81, O82.
        /// </summary>
        public static int[] baudrates = new int[5] { 9600, 19200, 38400, 57600, 115200 };
        /// <summary>
        /// Each name is parity letter, data bits, stop bits; SetFraming reads only the first and
        /// third character.
        /// </summary>
        public static string[] dataTypes = new string[6] { "N81", "N82", "E81", "E82", "O81", "O82" };

        /// <summary>
        /// Overwritten by each open, close of an open port, read and write, so read it right after
        /// the call it should explain.
        /// </summary>
        public static string modbusStatus = "";

        private static SerialPort sp = new SerialPort();
        private static int readTimeOut = 500;
        /// <summary>
        /// Held for a whole request and reply, so calls from different threads cannot interleave
        /// frames on the line.
        /// </summary>
        private static object busy = new object();

        public static bool IsOpen
        {
            get { return sp.IsOpen; }
        }

        public static bool Open(string portName, int baudIndex, int dataTypeIndex)
        {
            // Closing first lets the same call reopen with new settings, since a SerialPort's name
            // cannot be changed while it is open.
            Close();
            try
            {
                sp.PortName = portName;
                SetFraming(baudIndex, dataTypeIndex);
                sp.Open();
                sp.RtsEnable = true;
                sp.DtrEnable = true;
            }
            catch (Exception ex)
            {
                modbusStatus = "Open " + portName + " failed: " + ex.Message;
                return false;
            }
            modbusStatus = portName + " opened";
            return true;
        }

        public static void Close()
        {
            if (sp.IsOpen)
            {
                sp.Close();
                modbusStatus = "Port closed";
            }
        }

        /// <summary>
        /// Parity from the first letter of the framing name, stop bits from its last digit.
        /// </summary>
        public static void SetFraming(int baudIndex, int dataTypeIndex)
        {
            // Example: index 3 selects "E82", giving even parity and two stop bits. It may run on
            // an open port, as TryReadFc3 does.
            string type = dataTypes[dataTypeIndex];
            sp.BaudRate = baudrates[baudIndex];
            sp.DataBits = 8;
            sp.Parity = type[0] == 'E' ? Parity.Even : (type[0] == 'O' ? Parity.Odd : Parity.None);
            sp.StopBits = type[2] == '2' ? StopBits.Two : StopBits.One;
        }

        public static void SetReadTimeOut(int ms)
        {
            readTimeOut = ms;
        }

        public static ushort CRC16(byte[] data, int length)
        {
            // This is the standard Modbus CRC, starting at 0xFFFF and using the reflected
            // polynomial 0xA001; Transfer sends and checks its low byte first. length lets it
            // cover a buffer without its trailing CRC.
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// Probes one station at one line setting, as the Scan dialog does.
        /// </summary>
        public static bool TryReadFc3(int baudIndex, int timeoutMs, int dataTypeIndex, byte station, ushort start, ushort count)
        {
            ushort[] values = new ushort[count];
            try
            {
                SetFraming(baudIndex, dataTypeIndex);
            }
            catch (Exception ex)
            {
                modbusStatus = ex.Message;
                return false;
            }
            // Framing and timeout are not restored afterwards, so later calls run with the probe's
            // settings until they are changed again.
            SetReadTimeOut(timeoutMs);
            return ReadUInt16(station, start, count, ref values);
        }

        public static bool ReadUInt16(byte station, ushort start, ushort count, ref ushort[] values)
        {
            byte[] request = { station, 3, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count };
            // A function-3 reply is station, function, byte count, 2 bytes per register and the
            // CRC. For count 2 that is 5 + 4 = 9 bytes.
            byte[] reply = Transfer(request, 5 + 2 * count);
            if (reply == null)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                values[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            }
            modbusStatus = "Read successful";
            return true;
        }

        public static bool WriteUInt16(byte station, ushort start, ushort count, ushort[] values)
        {
            // The header is station, function 16, start and count as high/low bytes, then the data
            // byte count. For count 5 the request is 17 bytes before Transfer adds the CRC.
            byte[] request = new byte[7 + 2 * count];
            request[0] = station;
            request[1] = 16;
            request[2] = (byte)(start >> 8);
            request[3] = (byte)start;
            request[4] = (byte)(count >> 8);
            request[5] = (byte)count;
            request[6] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                request[7 + 2 * i] = (byte)(values[i] >> 8);
                request[8 + 2 * i] = (byte)values[i];
            }
            if (Transfer(request, 8) == null)
            {
                return false;
            }
            modbusStatus = "Write successful";
            return true;
        }

        public static bool ReadFloat(byte station, ushort start, ushort floatCount, ref float[] values)
        {
            ushort[] regs = new ushort[floatCount * 2];
            if (!ReadUInt16(station, start, (ushort)regs.Length, ref regs))
            {
                return false;
            }
            for (int i = 0; i < floatCount; i++)
            {
                values[i] = RegsToFloat(regs, 2 * i);
            }
            return true;
        }

        public static float RegsToFloat(ushort[] regs, int index)
        {
            // The two registers form the IEEE 754 bit pattern, high word first. GetBytes and
            // ToSingle share one byte order, so the bits pass through unchanged. Example: {0x3F80,
            // 0x0000} gives 1.0f.
            return BitConverter.ToSingle(BitConverter.GetBytes((uint)(regs[index] << 16 | regs[index + 1])), 0);
        }

        public static void FloatToRegs(ushort[] regs, int index, float value)
        {
            uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            regs[index] = (ushort)(bits >> 16);
            regs[index + 1] = (ushort)bits;
        }

        public static bool WriteFloat(byte station, ushort start, ushort floatCount, float[] values)
        {
            ushort[] regs = new ushort[floatCount * 2];
            for (int i = 0; i < floatCount; i++)
            {
                FloatToRegs(regs, 2 * i, values[i]);
            }
            return WriteUInt16(station, start, (ushort)regs.Length, regs);
        }

        /// <summary>
        /// Sends a request with its CRC and waits for a reply of replyLength bytes. A 5-byte
        /// exception reply is recognised by the high bit of its function code.
        /// </summary>
        private static byte[] Transfer(byte[] request, int replyLength)
        {
            lock (busy)
            {
                if (!sp.IsOpen)
                {
                    modbusStatus = "Port not open";
                    return null;
                }
                byte[] frame = new byte[request.Length + 2];
                Array.Copy(request, frame, request.Length);
                ushort crc = CRC16(request, request.Length);
                frame[request.Length] = (byte)crc;
                frame[request.Length + 1] = (byte)(crc >> 8);

                byte[] reply = new byte[replyLength];
                int got = 0;
                try
                {
                    // Dropping bytes already waiting, such as the rest of an earlier late reply,
                    // keeps them from being read as the start of this one.
                    sp.DiscardInBuffer();
                    sp.Write(frame, 0, frame.Length);
                    DateTime deadline = DateTime.Now.AddMilliseconds(readTimeOut);
                    while (got < replyLength)
                    {
                        // An exception reply is only 5 bytes (station, function with the high bit
                        // set, code, CRC), so waiting for the full length would end in a timeout.
                        if (got == 5 && (reply[1] & 0x80) != 0)
                        {
                            break;
                        }
                        int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                        if (left <= 0)
                        {
                            // The deadline covers the whole reply, so a device that sends only
                            // part of the frame in time is reported as too short.
                            modbusStatus = got == 0 ? "No response" : "Response too short";
                            return null;
                        }
                        if (sp.BytesToRead == 0)
                        {
                            Thread.Sleep(Math.Min(left, 2));
                            continue;
                        }
                        // Reading no more than is still missing leaves any extra bytes in the
                        // buffer, where the next request discards them.
                        got += sp.Read(reply, got, Math.Min(sp.BytesToRead, replyLength - got));
                    }
                }
                catch (Exception ex)
                {
                    modbusStatus = ex.Message;
                    return null;
                }
                ushort replyCrc = CRC16(reply, got - 2);
                if (reply[got - 2] != (byte)replyCrc || reply[got - 1] != (byte)(replyCrc >> 8))
                {
                    modbusStatus = "CRC error";
                    return null;
                }
                // The function code is compared with its high bit cleared. That lets an exception
                // reply to this request pass here and be reported below as an exception.
                if (reply[0] != request[0] || (reply[1] & 0x7F) != request[1])
                {
                    modbusStatus = "Unexpected response";
                    return null;
                }
                if ((reply[1] & 0x80) != 0)
                {
                    modbusStatus = "Exception code " + reply[2];
                    return null;
                }
                return reply;
            }
        }
    }
}
