// Stand-in for the maker's system-registration web service proxy (part of the licence
// check). The service is not here: nothing is sent and registration is always refused.

namespace EasyWS.ir.valdalor.product_system
{
    public class SystemWebService
    {
        public bool AddSystem(string productId, string keyCode, string copyRight, string keyCodeM)
        {
            return false;
        }
    }
}
