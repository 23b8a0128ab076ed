// Empty placeholders with their callers' members: the settings window that holds them stops at the
// hidden settings read (README, "Blocked by hidden SQL or text": the settings window and its pages).
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    public class ProfileSettings : UserControl
    {
        public void Init(Form owner)
        {
        }
    }

    public class DisplaySettings : UserControl
    {
        public void Init(Form owner)
        {
        }

        public string GetCurrency()
        {
            return CurrencyLabel.Currency;
        }

        public string GetLineHtml()
        {
            return Utils.DisplayData.Line;
        }

        /// <summary>
        /// Title, header, odd-row and even-row colours, in that order.
        /// </summary>
        public string[] GetColorsHtml()
        {
            return new string[] { Utils.DisplayData.BackColorTitle, Utils.DisplayData.BackColorHeader, Utils.DisplayData.BackColorOdd, Utils.DisplayData.BackColorEven };
        }
    }

    public class A4Settings : UserControl
    {
        public void Init(Form owner)
        {
        }
    }

    public class A5Settings : UserControl
    {
        public void Init(Form owner)
        {
        }
    }

    public class ThermalSettings : UserControl
    {
        public void Init(Form owner)
        {
        }
    }

    public class ThemeSettings : UserControl
    {
        public void Init(Form owner)
        {
        }
    }

    public class PrintSettings : UserControl
    {
        public void Init()
        {
        }
    }

    public class SMSSettings : UserControl
    {
        public void Init()
        {
        }
    }

    public class PatternSettings : UserControl
    {
        public void Init()
        {
        }
    }

    public class FactorSettings : UserControl
    {
        public void Init()
        {
        }
    }

    public class PriceBarcodeSettings : UserControl
    {
        public void Init()
        {
        }
    }
}
