// Stand-in for the maker's log web service proxy. The service is not here: nothing is
// sent and the call reports failure.

using System;

namespace EasyWS.ir.valdalors_log
{
    public class LogWebService
    {
        public bool AddLog(string productCode, string customerCode, int productId, string platform, string data, DateTime date)
        {
            return false;
        }
    }
}
