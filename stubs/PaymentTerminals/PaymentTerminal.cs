// Stand-in for the PaymentTerminals SDK (a card terminal), which is not here. It opens no
// network or serial connection: the connection test fails, and a sale finishes at once with
// no response code and a text saying that the terminal is not connected, so no payment is
// taken.

namespace PaymentTerminals
{
    public class PaymentTerminal
    {
        public delegate void ResponseHandler(string response);

        public enum ConnectionKind
        {
            Ethernet,
            SerialPort
        }

        private ResponseHandler finished;
        private TerminalResponse response = new TerminalResponse();

        public string Amount { get; set; }

        public void OnFinished(ResponseHandler handler)
        {
            finished = handler;
        }

        public void SetPortType(ConnectionKind kind)
        {
        }

        public void SetIPAddress(string ip)
        {
        }

        public void SetPortNumber(int port)
        {
        }

        public void SetComPortName(string com)
        {
        }

        public bool TestConnection()
        {
            return false;
        }

        public void DebitVisaSadad()
        {
            if (finished != null)
                finished("");
        }

        public TerminalResponse SadadResponse()
        {
            return response;
        }
    }

    public class TerminalResponse
    {
        public string GetTrxnResp()
        {
            return "";
        }

        public string ResponseText(int code)
        {
            return "دستگاه کارت‌خوان وصل نیست";
        }
    }
}
