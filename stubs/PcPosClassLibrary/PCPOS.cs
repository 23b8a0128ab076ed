// Stand-in for the PcPosClassLibrary SDK (a card terminal), which is not here. It opens no
// network or serial connection: every sale returns an error saying that the terminal is
// not connected, so no payment is taken.

namespace PcPosClassLibrary
{
    public class RecievedData
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class PCPOS
    {
        public PCPOS(int port, string ip)
        {
        }

        public PCPOS(string comPortName)
        {
        }

        public RecievedData SyncSale(long amount)
        {
            return new RecievedData { HasError = true, ErrorMessage = "دستگاه کارت‌خوان وصل نیست" };
        }

        public void Close()
        {
        }
    }
}
