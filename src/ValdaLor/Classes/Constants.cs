namespace ValdaLor.Classes
{
    public static class Constants
    {
        public const int IntZero = 0;
        public const int IntOne = 1;
        public const int IntTwo = 2;

        public enum Softwares
        {
            Asset,
            Factor,
            Taxpayer,
            Accounting,
            AccountingPlus,
            AS,
            Order,
            Inventory,
            Guard
        }

        public enum SoftwareGroups
        {
            Accounting
        }

        /// <summary>
        /// Cast to int, a value is the ID of its entry in AppSettings.BarcodePatterns (Menu.UpdateNumber).
        /// </summary>
        public enum FactorPatterns
        {
            Sell = 0,
            OutBack = 1,
            Exit = 2
        }
    }
}
