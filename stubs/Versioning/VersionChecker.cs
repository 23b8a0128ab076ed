// Stand-in for the maker's update check. The update server is not here: nothing is asked
// and no new version is ever reported.

using System;

namespace Versioning
{
    public static class VersionChecker
    {
        public static bool IsNewVersionAvailable(Version currentVersion)
        {
            return false;
        }
    }
}
