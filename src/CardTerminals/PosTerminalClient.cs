/*
 * Sends a payment request to a card terminal over a serial port or a TCP socket and reports the
 * terminal's reply as text to registered handlers. The caller sets the fields through the setters
 * and then calls Send. BuildMessage turns the fields into a length-prefixed ASCII request, and
 * ParseResponse turns reply text into a NovinPosResponse whose ResponseText is passed to the
 * handlers. Message type 2 is a two-step exchange: a kind-2 message goes out first, and the kind-1
 * message follows only after a valid first reply. Over TCP these steps run in sequence as blocking
 * calls. Over serial, the DataReceived handler and the poll timer coordinate them through the
 * shared receivedData text.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using ValdaLor.Classes;

namespace CardTerminals
{
    partial class PosTerminalClient
    {


        /// <summary>
        /// Created on the first serial send and reused afterwards; it is reopened on each send and
        /// closed after a complete reply unless the message type is 2.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// Replaced by a new socket on every TCP send; the previous one is disconnected first if
        /// still connected.
        /// </summary>
        private System.Net.Sockets.Socket socket;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread; it runs only during a serial type-2
        /// exchange, checking once a second whether the first reply is complete.
        /// </summary>
        private Timer pollTimer = new System.Windows.Forms.Timer()
        {
            Interval = 1000
        };

        /// <summary>
        /// Multicast list of handlers; it is null when none are registered, and it changes only
        /// through AddResponseHandler and RemoveResponseHandler.
        /// </summary>
        ResponseHandler responseHandler;

        public delegate void ResponseHandler(string response);

        /// <summary>
        /// The compare-exchange loop retries whenever another thread changed the list between the
        /// read and the swap, so concurrent add and remove calls are not lost. Removing a handler
        /// that is not present leaves the list as it was, and removing the last one sets the field
        /// to null.
        /// </summary>
        public void RemoveResponseHandler(ResponseHandler handler)
        {
            ResponseHandler previous;
            ResponseHandler current = this.responseHandler;
            do
            {
                previous = current;
                ResponseHandler value = (ResponseHandler)System.Delegate.Remove(previous, handler);
                current = System.Threading.Interlocked.CompareExchange<ResponseHandler>(ref this.responseHandler, value, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Uses the same lock-free retry loop as RemoveResponseHandler; adding the same handler
        /// twice registers it twice, so it is called twice per reply.
        /// </summary>
        public void AddResponseHandler(ResponseHandler handler)
        {
            ResponseHandler previous;
            ResponseHandler current = this.responseHandler;
            do
            {
                previous = current;
                ResponseHandler value = (ResponseHandler)System.Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange<ResponseHandler>(ref this.responseHandler, value, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Reply text gathered so far; it is reset before each serial send and after the poll timer
        /// consumes a valid first reply, so old bytes are not parsed together with the next reply.
        /// </summary>
        private string receivedData;
        string amount;

        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        string portName;

        public string GetPortName()
        {
            return portName;
        }

        public void SetPortName(string value)
        {
            portName = value;
        }
        string host;

        public string GetHost()
        {
            return host;
        }

        public void SetHost(string value)
        {
            host = value;
        }
        int port;

        public int GetPort()
        {
            return port;
        }

        public void SetPort(int value)
        {
            port = value;
        }
        /// <summary>
        /// 1 sends a single kind-1 request; 2 sends a kind-2 message first and then the kind-1
        /// message, which still carries 2 in its header because BuildMessage writes this value.
        /// </summary>
        int messageType = 1;

        public int GetMessageType()
        {
            return messageType;
        }

        public void SetMessageType(int value)
        {
            messageType = value;
        }
        string terminalId;

        public string GetTerminalId()
        {
            return terminalId;
        }

        public void SetTerminalId(string value)
        {
            terminalId = value;
        }
        string stan;

        public string GetStan()
        {
            return stan;
        }

        public void SetStan(string value)
        {
            stan = value;
        }
        string rnn;

        public string GetRnn()
        {
            return rnn;
        }

        public void SetRnn(string value)
        {
            rnn = value;
        }
        int batchNumber;

        public int GetBatchNumber()
        {
            return batchNumber;
        }

        public void SetBatchNumber(int value)
        {
            batchNumber = value;
        }
        string pan;

        public string GetPan()
        {
            return pan;
        }

        public void SetPan(string value)
        {
            pan = value;
        }
        string time;

        public string GetTime()
        {
            return time;
        }

        public void SetTime(string value)
        {
            time = value;
        }
        string payload;

        public string GetPayload()
        {
            return payload;
        }

        public void SetPayload(string value)
        {
            payload = value;
        }
        /// <summary>
        /// Appended after "00" at the end of every request: as two hex digits in kind-1 messages
        /// and as plain decimal in kind-2 messages.
        /// </summary>
        int version = 1;

        public int GetVersion()
        {
            return version;
        }

        public void SetVersion(int value)
        {
            version = value;
        }
        TransportKind transport;

        public TransportKind GetTransport()
        {
            return transport;
        }

        public void SetTransport(TransportKind value)
        {
            transport = value;
        }
        string request;

        public string Request
        {
            get { return request; }
            private set { request = value; }
        }

        /// <summary>
        /// Only wires up the tick handler; the timer is started later by a serial type-2 send.
        /// </summary>
        public PosTerminalClient()
        {
            this.pollTimer.Tick += new System.EventHandler(this.PollTimer_Tick);
        }

        /// <summary>
        /// Any transport value other than RS232 is sent over TCP.
        /// </summary>
        public void Send()
        {
            if (this.GetTransport() != TransportKind.RS232)
            {
                this.SendTcp();
                return;
            }
            this.SendSerial();
        }

        /// <summary>
        /// Opens the port at 115200 baud, 8 data bits, no parity, one stop bit. It clears both
        /// buffers and receivedData before writing, so only bytes that arrive after this request
        /// are parsed. Any exception, including one from BuildMessage when a field is null, is
        /// reported through the handlers and the port is closed.
        /// </summary>
        private void SendSerial()
        {
            try
            {
                if (this.serialPort == null)
                {
                    this.serialPort = new SerialPort(this.GetPortName(), 115200, Parity.None, 8, StopBits.One);
                    this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
                    this.serialPort.RtsEnable = false;
                    this.serialPort.DtrEnable = false;
                    this.serialPort.ReadTimeout = 12000;
                }
                else
                {
                    // Opening a SerialPort that is already open throws InvalidOperationException,
                    // so a port kept open by an earlier type-2 exchange is closed before Open.
                    try {
                        this.serialPort.Close();
                    } catch { }
                }
                this.serialPort.Open();
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();
                this.receivedData = "";
                string str = this.BuildMessage(this.GetMessageType());
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(str);
                this.serialPort.Write(bytes, 0, bytes.Length);
                // For type 2 the written bytes are the kind-2 message only; the timer sends the
                // kind-1 message once the first reply has arrived.
                if (this.GetMessageType() == 2)
                {
                    this.pollTimer.Start();
                }
            }
            catch (Exception)
            {
                RaiseResponse("خطا در ارسال درخواست به انی پوز");
                if (this.serialPort != null)
                {
                    this.serialPort.Close();
                }
            }
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread, so handlers called from here run off
        /// the UI thread. In a type-2 exchange this method reports the first reply, the timer
        /// clears receivedData and writes the follow-up, and the reply to that follow-up is then
        /// gathered and reported here as well.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string text = this.serialPort.ReadExisting();
            if (text != string.Empty)
            {
                // The chunk is appended and all text gathered so far is parsed, so a reply split
                // across several events is reported once it is complete.
                this.receivedData += text;
                NovinPosResponse novinPosResponse = this.ParseResponse(this.receivedData);
                if (novinPosResponse.Valid)
                {
                    // A partial reply parses as invalid, so nothing is reported until every field
                    // of the reply has arrived.
                    RaiseResponse(novinPosResponse.ResponseText);
                    // Message type 2 keeps the port open for the follow-up sent by the timer.
                    if (this.GetMessageType() != 2)
                    {
                        this.serialPort.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the whole exchange with blocking calls on the caller's thread, for up to 20 seconds
        /// per receive. On the first call, socket has not been created yet, and the empty catch
        /// lets execution continue to create it.
        /// </summary>
        private void SendTcp()
        {
            try
            {
                if (this.socket.Connected)
                {
                    this.socket.Disconnect(true);
                    this.socket.Close();
                }
            }
            catch
            {
            }


            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The socket is IPv4, and IPAddress.Parse accepts only a literal address. A malformed
            // host throws here, outside any try block.
            IPEndPoint end = new IPEndPoint(IPAddress.Parse(this.GetHost()), this.GetPort());
            try
            {
                if (this.socket.Connected)
                {
                    this.socket.Disconnect(false);
                }
                this.socket.Connect(end);
            }
            catch (Exception)
            {
                // A failed connection is reported through the handlers with the same fixed text as
                // a serial failure.
                RaiseResponse("خطا در ارسال درخواست به انی پوز");
                return;
            }
            // Only the bytes returned by one Receive call, at most 1024, are parsed. A send or
            // receive timeout raises SocketException, which is shown in a message box instead of
            // being passed to the handlers.
            if (this.GetMessageType() == 1)
            {
                this.socket.Blocking = true;
                this.socket.SendTimeout = 1000;
                this.socket.ReceiveTimeout = 20000;
                string s = this.BuildMessage(1);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
                byte[] buffer = new byte[1024];
                try
                {
                    this.socket.Send(bytes);
                    int count = this.socket.Receive(buffer);
                    char[] chars = new char[count];
                    // The request is sent as ASCII, and the reply is decoded as UTF-8.
                    System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
                    decoder.GetChars(buffer, 0, count, chars, 0);
                    this.receivedData = new string(chars);
                    NovinPosResponse novinPosResponse = this.ParseResponse(this.receivedData);
                    // The text is reported even when parsing failed; an invalid result keeps
                    // ResponseCode 0, so ResponseText returns its default message.
                    RaiseResponse(novinPosResponse.ResponseText);
                }
                catch (SocketException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    this.socket.Close();
                    return;
                }
            }
            else if (this.GetMessageType() == 2)
            {
                this.socket.Blocking = true;
                this.socket.SendTimeout = 5000;
                this.socket.ReceiveTimeout = 20000;
                // The kind-1 follow-up is built in advance but sent only after the first reply has
                // been checked.
                string startMessage = this.BuildMessage(2);
                byte[] bytes2 = System.Text.Encoding.ASCII.GetBytes(startMessage);
                try
                {
                    this.socket.Send(bytes2);
                    string payMessage = this.BuildMessage(1);
                    bytes2 = System.Text.Encoding.ASCII.GetBytes(payMessage);
                    byte[] buffer2 = new byte[1024];
                    int count2 = this.socket.Receive(buffer2);
                    char[] chars2 = new char[count2];
                    System.Text.Decoder decoder2 = System.Text.Encoding.UTF8.GetDecoder();
                    decoder2.GetChars(buffer2, 0, count2, chars2, 0);
                    string firstResponse = new string(chars2);
                    NovinPosResponse novinPosResponse2 = this.ParseResponse(firstResponse);
                    // An unparseable first reply or code 99 shows the raw reply text and ends the
                    // exchange without sending the follow-up.
                    if (!novinPosResponse2.Valid || novinPosResponse2.ResponseCode == 99)
                    {
                        System.Windows.Forms.MessageBox.Show(firstResponse);
                        if (this.socket.Connected)
                        {
                            this.socket.Disconnect(false);
                            this.socket.Close();
                        }
                        return;
                    }
                    // The follow-up goes over the same connection, and its reply is the one
                    // reported to the handlers.
                    this.socket.Send(bytes2);
                    count2 = this.socket.Receive(buffer2);
                    chars2 = new char[count2];
                    decoder2.GetChars(buffer2, 0, count2, chars2, 0);
                    this.receivedData = new string(chars2);
                    novinPosResponse2 = this.ParseResponse(this.receivedData);
                    RaiseResponse(novinPosResponse2.ResponseText);
                }
                catch (SocketException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    this.socket.Close();
                    return;
                }
            }
            if (this.socket.Connected)
            {
                this.socket.Disconnect(false);
                this.socket.Close();
            }
        }

        /// <summary>
        /// Kind 2 produces a prefix ("09" for TCP, "12" for serial), the payload length as two hex
        /// digits, the payload, "00" and the decimal version. For example, payload "ABC" with
        /// version 1 over TCP gives "0903ABC001". Any other kind produces "00", the message type as
        /// hex, and each field prefixed by its length as two hex digits. Lengths up to 255 fit in
        /// these two digits.
        /// </summary>
        private string BuildMessage(int kind)
        {
            if (kind == 2)
            {
                if (this.GetTransport() != TransportKind.RS232)
                {
                    return "09" + this.GetPayload().Length.ToString("X2") + this.GetPayload() + "00" + this.GetVersion();
                }
                return "12" + this.GetPayload().Length.ToString("X2") + this.GetPayload() + "00" + this.GetVersion();
            }
            else
            {
                string text = "00";
                // A message type below 16 becomes one hex digit, for example 2 gives "2".
                text += this.GetMessageType().ToString("X");
                // A terminal id "T1" becomes "02T1", and a 16-character field gets the prefix
                // "10".
                text += this.GetTerminalId().Length.ToString("X2") + this.GetTerminalId();
                text += this.Amount.Length.ToString("X2") + this.Amount;
                text += this.GetStan().Length.ToString("X2") + this.GetStan();
                text += this.GetRnn().Length.ToString("X2") + this.GetRnn();
                // The batch number is written as "0" plus hex, so 5 gives "05" and 12 gives "0C".
                text += "0" + this.GetBatchNumber().ToString("X");
                text += this.GetPan().Length.ToString("X2") + this.GetPan();
                text += this.GetTime().Length.ToString("X2") + this.GetTime();
                text += this.GetPayload().Length.ToString("X2") + this.GetPayload();
                // The version is written as two hex digits, so version 1 ends the message with
                // "0001".
                return text + "00" + this.GetVersion().ToString("X2");
            }
        }

        /// <summary>
        /// The reply must start with "00200CT" and is followed by eight fields: terminal id, stan,
        /// rnn, batch number, response type, response code, pan and time. Each field is preceded by
        /// its length as two decimal digits. Any exception, such as text that is too short or a
        /// non-numeric length, makes the result invalid, which is how an incomplete reply is
        /// detected. Fields read before a failure stay set, but Valid is false.
        /// </summary>
        private NovinPosResponse ParseResponse(string data)
        {
            int offset = 0;
            NovinPosResponse result = default(NovinPosResponse);
            try
            {
                if (!(data.Substring(0, 7) == "00200CT"))
                {
                    result.Valid = false;
                    return result;
                }
                offset += 7;
                // The length is read as decimal, so "12" means twelve characters, and "0292" in
                // the code position yields ResponseCode 92.
                int length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.TerminalId = data.Substring(offset, length);
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.Stan = data.Substring(offset, length);
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.Rnn = data.Substring(offset, length);
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.BatchNumber = data.Substring(offset, length);
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                // A zero-length numeric field is skipped because int.Parse of an empty string
                // throws; the value then stays 0.
                if (length > 0)
                {
                    result.ResponseType = int.Parse(data.Substring(offset, length));
                }
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                if (length > 0)
                {
                    result.ResponseCode = int.Parse(data.Substring(offset, length));
                }
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.Pan = data.Substring(offset, length);
                offset += length;
                length = (int)ushort.Parse(data.Substring(offset, 2));
                offset += 2;
                result.Time = data.Substring(offset, length);
                offset += length;
                result.Valid = true;
            }
            catch
            {
                result.Valid = false;
            }
            return result;
        }

        /// <summary>
        /// With no handlers registered, the message is dropped.
        /// </summary>
        private void RaiseResponse(string response)
        {
            if (this.responseHandler == null)
            {
                return;
            }
            this.responseHandler(response);
        }

        /// <summary>
        /// Each tick parses receivedData and returns while it is incomplete, so the timer keeps
        /// ticking until a valid reply arrives. On a valid reply, the timer is stopped and the
        /// buffer is cleared; code 99 then ends the exchange without a follow-up.
        /// </summary>
        private void PollTimer_Tick(object sender, EventArgs e)
        {
            NovinPosResponse novinPosResponse = this.ParseResponse(this.receivedData);
            if (!novinPosResponse.Valid)
            {
                return;
            }
            this.pollTimer.Stop();
            this.receivedData = "";
            if (novinPosResponse.ResponseCode == 99)
            {
                this.pollTimer.Stop();
                return;
            }
            // The follow-up is the payment message and is written to the already opened serial
            // port.
            string str = this.BuildMessage(1);
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(str);
            this.serialPort.Write(bytes, 0, bytes.Length);
        }
    }
}
