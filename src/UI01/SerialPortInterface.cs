/*
 * Keeps serial settings in properties, applies them when Open is called, and sends text lines
 * while echoing received lines to the console. Setting a property later has no effect on an
 * already open port.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace UI01
{
    class SerialPortInterface
    {
        #region SerialPort Interface
        SerialPort _serialPort = new SerialPort();

        int _baudRate = 9600;
        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        int _dataBits = 8;
        public int DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        /// <summary>
        /// Left unassigned, so it defaults to Handshake.None, the enum's zero value; Parity
        /// likewise defaults to Parity.None.
        /// </summary>
        Handshake _handshake;
        public Handshake Handshake
        {
            get { return _handshake; }
            set { _handshake = value; }
        }

        Parity _parity;
        public Parity Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        string _portName = "COM2";
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        StopBits _stopBits = StopBits.Two;

        /// <summary>
        /// Copies the stored settings onto the port, then opens it. Any failure, such as a missing
        /// or busy port, gives false.
        /// </summary>
        public bool Open()
        {
            try
            {
                _serialPort.BaudRate = _baudRate;
                _serialPort.DataBits = _dataBits;
                _serialPort.Handshake = _handshake;
                _serialPort.Parity = _parity;
                _serialPort.PortName = _portName;
                _serialPort.StopBits = _stopBits;
                _serialPort.RtsEnable = true;
                _serialPort.DtrEnable = true;

                // Removing the handler before adding it keeps a repeated Open from attaching it
                // twice.
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(_serialPort_DataReceived);
                _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);
                _serialPort.Open();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion
        #region Debug Terminal
        string tString = String.Empty;
        byte _terminator = (byte)'\n';

        int counter;
        /// <summary>
        /// Raised on a SerialPort worker thread. Incoming chunks are appended as ASCII until a '\n'
        /// arrives, and then the accumulated text, with a running counter, is written to the
        /// console and cleared.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] data = new byte[_serialPort.ReadBufferSize];
            int len = _serialPort.Read(data, 0, data.Length);
            tString += Encoding.ASCII.GetString(data, 0, len);
            if (tString.IndexOf((char)_terminator) > -1)
            {
                Console.Write("{0} {1}", counter++, tString);
                tString = String.Empty;
            }
        }

        /// <summary>
        /// Sends the text as ASCII and then CR LF as a separate write.
        /// </summary>
        public void output(string data)
        {
            byte[] buf = Encoding.ASCII.GetBytes(data);
            _serialPort.Write(buf, 0, buf.Length);
            byte[] data2 = { 0x0D, 0x0A };                  // '\r'
            _serialPort.Write(data2, 0, data2.Length);  // '\n'
        }
        #endregion
    }
}
