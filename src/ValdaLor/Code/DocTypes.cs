/*
 * Names the kinds of factor document and the two print layouts, A5 and thermal.
 */
namespace ValdaLor.Code
{
    public enum DocTypes
    {
        Factor,
        BuyFactor,
        SellFactor,
        ReturnFactor,
        PreSellFactor,
        BackFactor
    }

    public enum PrintTypes
    {
        A5,
        Thermal
    }
}
