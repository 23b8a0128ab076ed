// Stand-in for the PosInterface PC-POS SDK (a card terminal), which is not here. It listens
// on no port and opens no network or serial connection: every payment reports through the
// handler's OnFinish that the terminal is not connected, so no payment is taken.

using System;

namespace PosInterface
{
    public interface ITransactionDoneHandler
    {
        void OnFinish(string message);
        void OnPosInquiryRequest(string data, string ip);
        PosInquiryTitleResponseModel OnTitleRequest();
        void OnTransactionDone(TransactionResult result);
    }

    public class PosInquiryTitleResponseModel
    {
        public string Title { get; set; }
        public int MinimumCharacter { get; set; }
        public int MaximumCharacter { get; set; }
    }

    public class TransactionResult
    {
    }

    public class PCPos
    {
        public PCPos(int port)
        {
        }

        public void ListenPos(ITransactionDoneHandler handler)
        {
        }

        public void InitLAN(string ip)
        {
        }

        public void InitSerial(string com, int baudRate)
        {
        }

        public void DoASyncPayment(string amount, string payerId, string title, DateTime date, ITransactionDoneHandler handler)
        {
            handler.OnFinish("دستگاه کارت‌خوان وصل نیست");
        }
    }
}
