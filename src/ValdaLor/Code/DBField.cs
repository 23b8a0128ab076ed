namespace ValdaLor.Code
{
    /// <summary>
    /// A record shown by its ID and name.
    /// </summary>
    public class DBField
    {
        public int SubID;
        public string SubName = "";
    }
}
