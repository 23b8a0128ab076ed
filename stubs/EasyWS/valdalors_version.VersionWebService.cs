// Stand-in for the maker's version web service proxy. The service is not here: nothing is
// sent and the call reports failure.

namespace EasyWS.ir.valdalors_version
{
    public class VersionWebService
    {
        public bool AddVersion(string productCode, string customerCode, int productId, string version)
        {
            return false;
        }
    }
}
