namespace ValdaLor.Classes
{
    /// <summary>
    /// Each rule is one bit of UserAccess.Value (see UserAccess.AccessTypes).
    /// </summary>
    public enum AccessRules
    {
        View = 1,
        Add = 2,
        Edit = 4,
        Delete = 8
    }
}
