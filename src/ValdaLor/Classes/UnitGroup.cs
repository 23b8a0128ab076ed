/*
 * Defines a fixed list of measuring units, each with an English name and a Persian display name.
 * The static constructor fills UnitGroups with seven units before the type is first used.
 */
using System.Collections.Generic;

namespace ValdaLor.Classes
{
    public class UnitGroup
    {
        /// <summary>
        /// A public mutable field, so any caller can add to, reorder or replace the shared list.
        /// </summary>
        public static List<UnitGroup> UnitGroups;

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _PersianName;

        public string PersianName
        {
            get { return _PersianName; }
            set { _PersianName = value; }
        }

        public UnitGroup(string name, string persianName)
        {
            this.Name = name;
            this.PersianName = persianName;
        }

        public override string ToString()
        {
            // Shows the Persian name, two spaces, then the English name in parentheses, e.g. "گرم
            // (Gram)".
            return this.PersianName + "  (" + this.Name + ")";
        }

        static UnitGroup()
        {
            List<UnitGroup> List = new List<UnitGroup>();
            List.Add(new UnitGroup("Piece", "عدد"));
            List.Add(new UnitGroup("Kilogram", "کیلوگرم"));
            List.Add(new UnitGroup("Gram", "گرم"));
            List.Add(new UnitGroup("Meter", "متر"));
            List.Add(new UnitGroup("Centimeter", "سانتی متر"));
            List.Add(new UnitGroup("Millimeter", "میلی متر"));
            List.Add(new UnitGroup("Box", "جعبه"));

            UnitGroups = List;
        }
    }

}
