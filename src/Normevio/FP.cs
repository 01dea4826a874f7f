using System;
using System.IO.Ports;
using System.Text;

namespace Normevio
{
    /// <summary>
    /// Talks to the fiscal device over a serial port. A frame, both ways, is STX, the text in
    /// ASCII, its checksum as two upper-case hex digits (the sum of the text's bytes mod 256) and
    /// ETX. The answer's text is fields separated by ';', the first the status: "0" when done,
    /// else the device's error code, then its text. A frame with a wrong checksum is answered NAK.
    /// </summary>
    public class FP : IDisposable
    {
        const byte STX = 0x02, ETX = 0x03, NAK = 0x15;

        SerialPort port;
        int timeout;

        public string Country { get; set; }

        /// <summary>
        /// Opens the port with SerialPort's defaults (8N1, no handshake); timeout is the seconds
        /// to wait for an answer.
        /// </summary>
        public void OpenPort(string portName, int baudRate, int timeout)
        {
            ClosePort();
            this.timeout = timeout;
            port = new SerialPort(portName, baudRate);
            port.Open();
        }

        public void ClosePort()
        {
            if (port != null && port.IsOpen) port.Close();
            port = null;
        }

        public void Dispose()
        {
            ClosePort();
        }

        public string GetFactoryNumber()
        {
            return Check(SendCommandGetArray("FN;"))[1];
        }

        /// <summary>
        /// Returns every field of the answer, status first, whatever the status.
        /// </summary>
        public string[] SendCommandGetArray(string command)
        {
            if (port == null) throw Fail(FPLibError.PORT_NOT_OPEN, "the port is not open");

            byte[] text = Encoding.ASCII.GetBytes(command);
            byte[] frame = new byte[text.Length + 4];
            frame[0] = STX;
            text.CopyTo(frame, 1);
            Encoding.ASCII.GetBytes(Checksum(text, text.Length)).CopyTo(frame, text.Length + 1);
            frame[frame.Length - 1] = ETX;
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);

            DateTime deadline = DateTime.Now.AddSeconds(timeout);
            int b = ReadByte(deadline);
            if (b == NAK) throw Fail(FPLibError.NACK, "the device refused the command");
            if (b != STX) throw Fail(FPLibError.BAD_RESPONSE, "the answer is not a frame");

            byte[] answer = new byte[1024];
            int length = 0;
            while ((b = ReadByte(deadline)) != ETX)
            {
                if (b == STX || length == answer.Length) throw Fail(FPLibError.BAD_RESPONSE, "the answer is not a frame");
                answer[length++] = (byte)b;
            }
            if (length < 2) throw Fail(FPLibError.BAD_RESPONSE, "the answer is not a frame");
            length -= 2;
            if (Encoding.ASCII.GetString(answer, length, 2) != Checksum(answer, length))
                throw Fail(FPLibError.CRC, "the answer's checksum is wrong");
            return Encoding.ASCII.GetString(answer, 0, length).Split(';');
        }

        /// <summary>
        /// Sends the command; when check is true, a status other than "0" throws.
        /// </summary>
        public void SendCommand(bool check, string command)
        {
            string[] answer = SendCommandGetArray(command);
            if (check) Check(answer);
        }

        static string[] Check(string[] answer)
        {
            if (answer[0] != "0")
                throw new Exception("Device error " + answer[0] + ": " + (answer.Length > 1 ? answer[1] : ""));
            return answer;
        }

        static string Checksum(byte[] text, int length)
        {
            int sum = 0;
            for (int i = 0; i < length; i++) sum += text[i];
            return (sum % 256).ToString("X2");
        }

        int ReadByte(DateTime deadline)
        {
            try
            {
                port.ReadTimeout = Math.Max(1, (int)(deadline - DateTime.Now).TotalMilliseconds);
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                throw Fail(FPLibError.TIMEOUT, "no answer from the device within " + timeout + " s");
            }
        }

        static Exception Fail(FPLibError error, string what)
        {
            return new Exception(error + " (" + (int)error + "): " + what);
        }
    }
}
