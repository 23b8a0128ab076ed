using ValdaLor.Classes;

namespace AccessRights
{
    /// <summary>
    /// Bit tests on an access value (see AccessRules).
    /// </summary>
    public static class PermissionChecks
    {
        /// <summary>
        /// True when the View bit is set.
        /// </summary>
        public static bool CanView(int value)
        {
            return (value & (int)AccessRules.View) != 0;
        }

        /// <summary>
        /// True when the Edit bit is set.
        /// </summary>
        public static bool CanEdit(int value)
        {
            return (value & (int)AccessRules.Edit) != 0;
        }
    }
}
