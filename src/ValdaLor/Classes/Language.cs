using static ValdaLor.Code.Utils;

namespace ValdaLor.Classes
{
    public class Language
    {

    }
}
