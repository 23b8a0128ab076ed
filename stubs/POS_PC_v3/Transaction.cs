// Stand-in for the POS_PC_v3 SDK (a card terminal), which is not here. It opens no network
// or serial connection: every sale returns code 115, which Pos reads as "Operation
// cancelled by the customer", so no payment is taken.

namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode { get; set; }
    }

    public class Transaction
    {
        public class Connection
        {
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
            public string CommunicationType { get; set; }
            public string POS_IP { get; set; }
            public int POS_PORTtcp { get; set; }
            public string PC_PORT_Name { get; set; }
            public int PC_PORT_BaudRate { get; set; }
        }

        public Transaction(Connection connection)
        {
        }

        public Result Debits_Goods_And_Service(string transactionType, string cardNumber, string description, string amount, string data1, string data2, string data3)
        {
            return new Result { ReturnCode = 115 };
        }
    }
}
