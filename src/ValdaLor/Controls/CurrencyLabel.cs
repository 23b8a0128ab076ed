namespace ValdaLor.Controls
{
    /// <summary>
    /// The currency name shown beside amounts. DisplayInfo.Read sets it from the display settings.
    /// </summary>
    public static class CurrencyLabel
    {
        public static string Currency = "ریال";
    }
}
