/*
 * Converts numbers between units of seven measurement groups and formats the result as text. The
 * static constructor fills Units once, with one list per group, and each entry points at the group
 * object at the same index in UnitGroup.UnitGroups. ConvertString runs Convert and then passes the
 * number to ToSuperscriptScientificNotation, which calls ConvertToSuperscript for the exponent.
 * Convert scales non-temperature units through their coefficients. Temperature units are matched
 * by name and converted through Celsius.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ValdaLor.Classes
{
    public class UnitConverter
    {
        private UnitGroup group;
        private string unitName;
        private string unitPersianName;
        private string unitSymbol;
        /// <summary>
        /// Gives how many of the group's reference unit (the one with coefficient 1) one of this
        /// unit equals; inch is 25.4 because 1 in = 25.4 mm.
        /// </summary>
        private double coefficient;
        /// <summary>
        /// Has seven slots, indexed by group position 0–6, and the static constructor fills them;
        /// slot i holds the units whose Group is UnitGroup.UnitGroups[i].
        /// </summary>
        public static List<UnitConverter>[] Units = new List<UnitConverter>[7];

        public UnitGroup Group { get => group; set => group = value; }
        public string UnitName { get => unitName; set => unitName = value; }
        public string UnitPersianName { get => unitPersianName; set => unitPersianName = value; }
        public string UnitSymbol { get => unitSymbol; set => unitSymbol = value; }
        public double Coefficient { get => coefficient; set => coefficient = value; }


        public UnitConverter(UnitGroup group, string unitName, string unitPersianName, string unitSymbol, double coefficient)
        {
            Group = group;
            UnitName = unitName;
            UnitPersianName = unitPersianName;
            UnitSymbol = unitSymbol;
            Coefficient = coefficient;
        }

        /// <summary>
        /// UnitSymbol already includes its own parentheses, so the text reads as the Persian name
        /// followed by, for example, "(meter (m))".
        /// </summary>
        public override string ToString()
        {
            return UnitPersianName + " (" + UnitName + " " + UnitSymbol + ")";
        }
        /// <summary>
        /// Runs once, before the class is first used, and reads UnitGroup.UnitGroups[0] through
        /// [6], so that array must already hold seven groups.
        /// </summary>
        static UnitConverter()
        {
            // Length coefficients are in millimeters: meter is 1000 and foot is 304.8.
            Units[0] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[0], "millimeter", "میلی متر", "(mm)", 1.0),
                new UnitConverter(UnitGroup.UnitGroups[0], "centimeter", "سانتی متر", "(cm)", 10),
                new UnitConverter(UnitGroup.UnitGroups[0], "meter", "متر", "(m)", 1000),
                new UnitConverter(UnitGroup.UnitGroups[0], "decimeter", "دسی متر", "(dm)", 100),
                new UnitConverter(UnitGroup.UnitGroups[0], "micrometer", "میکرو متر", "(μm)", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[0], "nanometer", "نانو متر", "(nm)", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "picometer", "پیکو متر", "(pm)", 0.000000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "femtometer", "فمتو متر", "(fm)", 0.000000000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "micrometer", "میکرو متر", "(μm)", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[0], "mile", "مایل", "(mi)", 1609344),
                new UnitConverter(UnitGroup.UnitGroups[0], "yard", "یاردی", "(yd)", 914.4),
                new UnitConverter(UnitGroup.UnitGroups[0], "foot", "فوت", "(ft)", 304.8),
                new UnitConverter(UnitGroup.UnitGroups[0], "inch", "اینچ", "(in)", 25.4)
            };
            // Mass coefficients are in milligrams: gram is 1000 and pound is 453592.37.
            Units[1] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[1], "milligram", "میلی گرم", "(mg)", 1.0),
                new UnitConverter(UnitGroup.UnitGroups[1], "gram", "گرم", "(g)", 1000),
                new UnitConverter(UnitGroup.UnitGroups[1], "microgram", "میکرو گرم", "(μg)", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[1], "nanogram", "نانو گرم", "(ng)", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "picogram", "پیکو گرم", "(pg)", 0.000000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "femtogram", "فمتو گرم", "(fg)", 0.000000000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "pound", "پوند", "(lb)", 453592.37),
                new UnitConverter(UnitGroup.UnitGroups[1], "ounce", "اونس", "(oz)", 28349.523125),
                new UnitConverter(UnitGroup.UnitGroups[1], "grams", "گرم", "(g)", 1000),
                new UnitConverter(UnitGroup.UnitGroups[1], "ounce", "اونس", "(oz)", 28349.523125)
            };
            // Area coefficients are in square millimeters, so each is the square of a length
            // factor: square meter is 1000² = 1,000,000.
            Units[2] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[2], "square millimeter", "میلی متر مربع", "(mm²)", 1.0),
                new UnitConverter(UnitGroup.UnitGroups[2], "square centimeter", "سانتی متر مربع", "(cm²)", 100),
                new UnitConverter(UnitGroup.UnitGroups[2], "square decimeter", "دسی متر مربع", "(dm²)", 10000),
                new UnitConverter(UnitGroup.UnitGroups[2], "square meter", "متر مربع", "(m²)", 1000000),
                new UnitConverter(UnitGroup.UnitGroups[2], "acre", "اِکر", "(ac)", 4046856422.4),
                new UnitConverter(UnitGroup.UnitGroups[2], "square mile", "مایل مربع", "(sq mi)", 2589988110336),
                new UnitConverter(UnitGroup.UnitGroups[2], "hectare", "هکتار", "(ha)", 10000000000),
                new UnitConverter(UnitGroup.UnitGroups[2], "perch", "پرچ", "(per)", 25292852.64),
                new UnitConverter(UnitGroup.UnitGroups[2], "hectare", "هکتار", "(ha)", 10000000000),
                new UnitConverter(UnitGroup.UnitGroups[2], "perch", "پرچ", "(per)", 25292852.64)
            };
            // Volume coefficients are in milliliters, so cc has the same coefficient, 1, as
            // milliliter.
            Units[3] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[3], "milliliter", "میلی لیتر", "(mL)", 1.0),
                new UnitConverter(UnitGroup.UnitGroups[3], "liter", "لیتر", "(L)", 1000),
                new UnitConverter(UnitGroup.UnitGroups[3], "kiloliter", "کیلو لیتر", "(kL)", 1000000),
                new UnitConverter(UnitGroup.UnitGroups[3], "mccl", "میکروبی سیکل لیتر", "(mcl)", 0.00378541),
                new UnitConverter(UnitGroup.UnitGroups[3], "cc", "سی سی", "(cc)", 1),
                new UnitConverter(UnitGroup.UnitGroups[3], "ounce", "اونس", "(oz)", 29.5735295625),
            };
            // Time coefficients are in seconds: hour is 60 × 60 = 3600 and week is 7 × 86400 =
            // 604800.
            Units[4] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[4], "second", "ثانیه", "(s)", 1),
                new UnitConverter(UnitGroup.UnitGroups[4], "millisecond", "میلی ثانیه", "(ms)", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[4], "microsecond", "میکرو ثانیه", "(μs)", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[4], "minute", "دقیقه", "(min)", 60),
                new UnitConverter(UnitGroup.UnitGroups[4], "hour", "ساعت", "(h)", 3600),
                new UnitConverter(UnitGroup.UnitGroups[4], "day", "روز", "(d)", 86400),
                new UnitConverter(UnitGroup.UnitGroups[4], "week", "هفته", "(w)", 604800)
            };
            // Pressure coefficients are in pascals: bar is 100000.
            Units[5] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[5], "pascal", "پاسکال", "(Pa)", 1),
                new UnitConverter(UnitGroup.UnitGroups[5], "atmosphere", "اتمسفر", "(atm)", 101325),
                new UnitConverter(UnitGroup.UnitGroups[5], "bar", "بار", "(bar)", 100000),
                new UnitConverter(UnitGroup.UnitGroups[5], "psi", "پوند بر اینچ مربع", "(psi)", 6894.7572931),
                new UnitConverter(UnitGroup.UnitGroups[5], "torr", "تور", "(Torr)", 133.32236842),
                new UnitConverter(UnitGroup.UnitGroups[5], "mmHg", "میلی متر جیوه", "(mmHg)", 133.32238742),
                new UnitConverter(UnitGroup.UnitGroups[5], "atm", "اتمسفر", "(atm)", 101325),
                new UnitConverter(UnitGroup.UnitGroups[5], "atmosphere", "اتمسفر", "(atm)", 101325),
                new UnitConverter(UnitGroup.UnitGroups[5], "psi", "پوند بر اینچ مربع", "(psi)", 6894.7572931),
                new UnitConverter(UnitGroup.UnitGroups[5], "torr", "تور", "(Torr)", 133.32236842)
            };
            // These coefficients are all 1 and Convert never reads them, because this group is
            // routed by UnitName to ConvertTemperature.
            Units[6] = new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[6], "celsius", "سلسیوس", "(°C)", 1),
                new UnitConverter(UnitGroup.UnitGroups[6], "fahrenheit", "فارنهایت", "(°F)", 1),
                new UnitConverter(UnitGroup.UnitGroups[6], "kelvin", "کلوین", "(K)", 1)
            };
        }
        /// <summary>
        /// Rounds to seven decimal places in both fixed and scientific output.
        /// </summary>
        public static string ConvertString(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            return ToSuperscriptScientificNotation(Convert(value, fromUnit, toUnit), 7);
        }
        public static double Convert(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            double result;
            // Only fromUnit's group decides the path, compared by the exact Name "Temperature", so
            // callers must pass two units from the same group.
            if (fromUnit.Group.Name == "Temperature")
            {
                // UnitName must be exactly "celsius", "fahrenheit" or "kelvin"; any other name
                // makes ConvertTemperature throw.
                result = ConvertTemperature(value, fromUnit.UnitName, toUnit.UnitName);
            }
            else
            {
                // Multiplying gives the amount in reference units, and dividing gives it in the
                // target unit: 2 ft to in is 2 × 304.8 / 25.4 = 24.
                result = value * fromUnit.Coefficient / toUnit.Coefficient;
            }
            return result;
        }

        public static string ToSuperscriptScientificNotation(double value, int decimalPlaces = 7)
        {
            // && binds tighter than ||, so zero skips the small-value test and takes the fixed
            // branch. A magnitude of exactly 1e6 also stays fixed.
            if (Math.Abs(value) > 1e6 || Math.Abs(value) < 1e-6 && value != 0)
            {
                // For 1609344 with seven places, "E7" yields "1.6093440E+006", and the result
                // becomes "1.6093440 × 10⁶". The formatting uses the current culture, so the
                // mantissa's decimal separator can vary.
                string normalized = value.ToString($"E{decimalPlaces}");
                int eIndex = normalized.IndexOf('E');
                // Infinity takes this branch because its magnitude exceeds 1e6, and its text has
                // no 'E', so it is returned as formatted.
                if (eIndex == -1) return normalized; // Not in scientific notation

                string mantissa = normalized.Substring(0, eIndex);
                string exponent = normalized.Substring(eIndex + 1);

                // int.TryParse accepts the sign and leading zeros, so "+006" becomes 6 and "-012"
                // becomes -12. The superscript therefore drops the plus sign and the padding.
                if (!int.TryParse(exponent, out int exp)) return normalized; // Handle invalid number format

                string superscriptExponent = ConvertToSuperscript(exp);

                return mantissa + " × 10" + superscriptExponent;
            }
            else
            {
                // Trailing zeros and then a bare point are trimmed: 24 gives "24.0000000", then
                // "24.", then "24", and 0.5 gives "0.5". NaN also lands here, because every
                // comparison with it is false.
                return value.ToString($"F{decimalPlaces}").TrimEnd('0').TrimEnd('.');
            }
        }

        public static string ConvertToSuperscript(int exponent)
        {
            // Works on the int's decimal text, so -12 maps character by character to "⁻¹²". Any
            // character outside the switch is copied through unchanged.
            string expStr = exponent.ToString();
            StringBuilder superscriptExponent = new StringBuilder();
            foreach (char c in expStr)
            {
                switch (c)
                {
                    case '-': superscriptExponent.Append('⁻'); break;
                    case '+': superscriptExponent.Append('⁺'); break;
                    case '0': superscriptExponent.Append('⁰'); break;
                    case '1': superscriptExponent.Append('¹'); break;
                    case '2': superscriptExponent.Append('²'); break;
                    case '3': superscriptExponent.Append('³'); break;
                    case '4': superscriptExponent.Append('⁴'); break;
                    case '5': superscriptExponent.Append('⁵'); break;
                    case '6': superscriptExponent.Append('⁶'); break;
                    case '7': superscriptExponent.Append('⁷'); break;
                    case '8': superscriptExponent.Append('⁸'); break;
                    case '9': superscriptExponent.Append('⁹'); break;
                    default: superscriptExponent.Append(c); break; // Should not happen with valid scientific notation
                }
            }
            return superscriptExponent.ToString();
        }
        // Helper function for temperature conversion
        private static double ConvertTemperature(double temp, string fromUnit, string toUnit)
        {
            // Convert to Celsius first
            double celsiusTemp;
            // Every unit is converted to Celsius first, so three formulas each way cover all nine
            // pairs. (temp - 32) is already a double, so * 5 / 9 avoids integer division: 212 °F
            // gives 180 × 5 / 9 = 100 °C.
            switch (fromUnit)
            {
                case "celsius": celsiusTemp = temp; break;
                case "fahrenheit": celsiusTemp = (temp - 32) * 5 / 9; break;
                case "kelvin": celsiusTemp = temp - 273.15; break;
                default: throw new ArgumentException("Invalid temperature unit: " + fromUnit);
            }

            // Convert from Celsius to target unit
            switch (toUnit)
            {
                case "celsius": return celsiusTemp;
                // 100 °C becomes 100 × 9 / 5 + 32 = 212 °F. Kelvin only shifts by 273.15, so 0 °C
                // becomes 273.15 K.
                case "fahrenheit": return celsiusTemp * 9 / 5 + 32;
                case "kelvin": return celsiusTemp + 273.15;
                default: throw new ArgumentException("Invalid temperature unit: " + toUnit);
            }
        }

    }


}
