// Stand-in for the VPCPOS SDK (a card terminal), which is not here. It opens no network or
// serial connection: SendMessage returns 3, which Pos reads as "Communication Error", so
// no payment is taken.

namespace VPCPOS
{
    public class clsCommunication
    {
        public int ConnType { get; set; }
        public int TimeOut { get; set; }
        public string IPAddress { get; set; }
        public int IPPort { get; set; }
        public int BaundRate { get; set; }
        public int PortNumber { get; set; }
    }

    public class clsrequests
    {
        public clsMessage.MsgType msgTyp { get; set; }
        public int bankId { get; set; }
        public bool POSSerialEnable { get; set; }
        public string POSSerialData { get; set; }
        public string terminalID { get; set; }
        public string amount { get; set; }
        public string printStr { get; set; }
    }

    public class clsMessage
    {
        public enum MsgType
        {
            finPurchase
        }

        public int CancelTimeout { get; set; }
        public clsrequests crequest { get; set; }
        public int IsRecievingData { get; set; }

        public int SendMessage(int count)
        {
            return 3;
        }
    }
}
