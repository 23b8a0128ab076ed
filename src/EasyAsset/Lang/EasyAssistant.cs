namespace EasyAsset.Lang
{
    /// <summary>
    /// UI texts by key. The texts are not part of the source, so each key gives itself, as
    /// Language.GetString does.
    /// </summary>
    public static class EasyAssistant
    {
        public static string Get(string key)
        {
            return key;
        }
    }
}
