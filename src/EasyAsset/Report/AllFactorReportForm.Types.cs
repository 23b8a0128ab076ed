/*
 * Declares private data types nested in the report form: an integer-and-text pair, and two structs
 * for factor records and factor report rows. The shown code holds data only, and the two ToString
 * overrides return the text to display.
 */
using EasyAsset.Properties;
using ValdaLor.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Management;
using System.Web;
using System.Windows.Forms;

namespace EasyAsset.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        /// <summary>
        /// Pairs an integer Value with display Text; WinForms list controls with no DisplayMember
        /// show an item through ToString, so they show Text.
        /// </summary>
        private class ComboItem
        {
            public int Value;

            public string Text;

            public override string ToString()
            {
                // If Text is null, ToString returns null.
                return Text;
            }
        }

        /// <summary>
        /// As a struct, a FactorRecord is copied on assignment, so changing a copy leaves the
        /// original unchanged.
        /// </summary>
        private struct FactorRecord
        {
            public int Id;

            public string Title;

            public int Order;

            public string Note;

            public override string ToString()
            {
                // Title is the display text, so a list control shows the title rather than Id.
                return Title;
            }
        }

        /// <summary>
        /// Holds one report row: a date range, text fields and double-valued figures; being a
        /// struct, it is copied on assignment.
        /// </summary>
        private struct FactorReportRow
        {
            public DateTime StartDate;

            public DateTime EndDate;

            public string FactorCode;

            public string FactorName;

            public string Unit;

            public string Category;

            public DateTime ReportDate;

            public string Remark;

            public string Owner;

            public string Status;

            public string Region;

            public string Branch;

            public string Source;

            public string Reference;

            public string Currency;

            public string Account;

            public double OpeningValue;

            public double ClosingValue;

            public double CurrentValue;

            public string Comment;

            public double MinimumValue;

            public double MaximumValue;

            public double AverageValue;

            public double Variance;

            public double OldCost;

            public double Weight;

            public string Tag;

            public string Version;
        }
    }
}
