// Stand-in for the Sadad PC-POS SDK (a card terminal), which is not here. It opens no
// network or serial connection: every sale returns a result saying that the terminal is
// not connected, so no payment is taken.

namespace Sadad.PcPos.Core
{
    public enum PcPosConnectionType
    {
        Lan,
        Serial
    }

    public class PosResult
    {
        public string PcPosStatus { get; set; }
    }

    public class PcPosBusiness
    {
        public string Amount { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string ComPortName { get; set; }
        public PcPosConnectionType ConnectionType { get; set; }

        public PosResult SyncSaleTransaction()
        {
            return new PosResult { PcPosStatus = "دستگاه کارت‌خوان وصل نیست" };
        }
    }
}
