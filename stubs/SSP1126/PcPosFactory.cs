// Stand-in for the SSP1126 PC-POS SDK (a card terminal), which is not here. It opens no
// network or serial connection: every purchase and connection test reports through
// PosResultReceived that the terminal is not connected, so no payment is taken.

using SSP1126.PcPos.Infrastructure;

namespace SSP1126.PcPos.BaseClasses
{
    public class PcPosFactory
    {
        public event SSPPosResultReceivedDelegate PosResultReceived;

        public void SetLan(string ip)
        {
        }

        public void SetCom(string com)
        {
        }

        public void Initialization(ResponseLanguage language, int retryCount, AsyncType asyncType)
        {
        }

        public void ConnectionTest()
        {
            NotConnected();
        }

        public void PcStarterPurchase(string amount, string payerId, string merchantMsg, string merchantAdd, string data1, string data2, string data3, int accountIndex, object accounts, int timeout)
        {
            NotConnected();
        }

        private void NotConnected()
        {
            if (PosResultReceived != null)
                PosResultReceived(new PosResult { ResponseDescription = "دستگاه کارت‌خوان وصل نیست" });
        }
    }
}
