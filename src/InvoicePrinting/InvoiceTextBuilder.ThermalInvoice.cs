/*
 * Builds a whole thermal invoice as one markup string in a single pass over a StringBuilder. The
 * parts are stacked in order: a header from ReceiptPrinter, the title and head lines, an item
 * table, an optional summary row, totals lines, the caller's footer, debt and note lines,
 * signature boxes, contact and print-date lines, and a closing footer. Every visibility choice
 * comes from the DisplayInfo settings and from IsSpecialDayCode tests on chosen entries of values;
 * most switches show their part when they equal 2. The fonts array and the string s from
 * BuildFishHeader are shared by all later sections, so that call must come first. Two column
 * spans, num2 for the item table and num3 for the summary row, are counted from the same hide
 * conditions used when the cells are written, so both must change together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using PersianCalendarUtils;
using ReceiptPrinting;
using Strings;

namespace InvoicePrinting
{
	internal partial class InvoiceTextBuilder : ReceiptPrinting.ReceiptPrinter
	{
		/// <summary>
		/// Returns the invoice as one markup string. title is also tested to choose the signature
		/// layout. columns holds the column headers and rows the item rows, one cell per header.
		/// labels holds the labels and values the matching values, read by fixed index up to 17.
		/// footer is appended unchanged after the totals.
		/// </summary>
		public static string BuildInvoiceText(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values, string footer)
		{
			// Every setting used below comes from this DisplayInfo. Later lines mix reads through
			// displayData with direct reads of ValdaLor.Code.Utils.DisplayData for FactorRoll and
			// TaxText.
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			// FishWidth is parsed with int.Parse, so a non-numeric or empty setting throws
			// FormatException and nothing is built. Six is taken off the width: a setting of "80"
			// gives num = 74, which feeds the header line below and later the digital signature
			// width.
			int num = int.Parse(displayData.FishWidth);
			num -= 6;
			Font[] fonts = null;
			string s = "";
			StringBuilder stringBuilder = new StringBuilder();
			// BuildFishHeader returns the leading markup and fills fonts and s through out
			// parameters. Later lines index fonts[1] to fonts[4], so the returned array needs at
			// least five entries. s is reused in the print-date and closing lines.
			stringBuilder.Append(ReceiptPrinter.BuildFishHeader(out fonts, out s));
			// The reduced width num is written into this line together with fonts[4], the font
			// later used for item cells. In the example above the width written here is 74, not
			// the raw 80.
			stringBuilder.Append(StringTable.DecodeString(-2005005037 << 6 ^ 528738380) + num.ToString() + StringTable.DecodeString(1933115974 << 2 ^ -857430604) + ReceiptPrinter.DescribeFontWithIndex(fonts[4], num) + StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551379));
			stringBuilder.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259736));
			// The title passes through ConvertDisplayNumber and then FormatWithFont with fonts[3],
			// the font used for headers, labels and totals in the rest of the method. The raw
			// title, not this converted text, is tested again in the signature section.
			stringBuilder.Append(StringTable.DecodeString(-777286612 ^ -777391506) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(title)) + StringTable.DecodeString(-549369530 ^ -549327552));
			stringBuilder.Append(StringTable.DecodeString(-1016157032 ^ -1016198702));
			stringBuilder.Append(StringTable.DecodeString(-398828429 ^ -398788287));
			// The invoice-number block, including the fragments before and after it, is written
			// only when FactorNumber equals 2. Any other value leaves out the whole block.
			if (displayData.FactorNumber == 2)
			{
				stringBuilder.Append(StringTable.DecodeString(289490046 ^ 289530188));
				// labels[0] and values[0] are the label and value of the invoice number. Indices 1 and 2
				// below follow the same label/value pairing.
				stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866299492) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[0])) + PersianDateConverter.ConvertDisplayNumber(values[0]) + StringTable.DecodeString(132748262 ^ 132724704));
				stringBuilder.Append(StringTable.DecodeString(1889313092 ^ 1889272846));
			}
			// The date line follows the same pattern with FactorDate and index 1. Here, as for
			// indices 0 and 2, only the label is wrapped in a font; the value is number-converted
			// and appended as plain text.
			if (displayData.FactorDate == 2)
			{
				stringBuilder.Append(StringTable.DecodeString(-1213667299 ^ -1213706961));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942901137) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[1])) + PersianDateConverter.ConvertDisplayNumber(values[1]) + StringTable.DecodeString(352834307 ^ 352810757));
				stringBuilder.Append(StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400471986));
			}
			// The line for index 2 has no setting test, so labels[2] and values[2] are read on
			// every call.
			stringBuilder.Append(StringTable.DecodeString(-1286694778 ^ -1286718004));
			stringBuilder.Append(StringTable.DecodeString(-777286612 ^ -777311970));
			stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260889253) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[2])) + PersianDateConverter.ConvertDisplayNumber(values[2]) + StringTable.DecodeString(-2005005037 << 6 ^ 528736454));
			stringBuilder.Append(StringTable.DecodeString(-549369530 ^ -549327860));
			// num2 is the colspan of the wide column in the item table. It starts at 1 for that
			// column itself and grows by one for each optional column that will not print. For
			// example, with only the row and product code columns hidden and everything else
			// shown, num2 ends at 3.
			int num2 = 1;
			if (displayData.FactorRow != 2)
			{
				num2++;
			}
			if (displayData.FactorProductCode != 2)
			{
				num2++;
			}
			if (displayData.FactorCount != 2)
			{
				num2++;
			}
			if (displayData.FactorUnit != 2)
			{
				num2++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				num2++;
			}
			// The start-time column is hidden when its setting is off, or when IsSpecialDayCode is
			// true for both values[11] and values[14]. This test must stay the exact inverse of the show
			// test in the header and row loops, or the span stops matching the number of printed
			// cells.
			if (displayData.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(values[11]) && PersianDateConverter.IsSpecialDayCode(values[14])))
			{
				num2++;
			}
			// The column labelled by TaxText depends on values[14] as well as FactorServiceFi. It
			// counts as hidden under the same condition that suppresses it in the loops.
			if (displayData.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[14]))
			{
				num2++;
			}
			// Each of rolls 5, 6 and 7 owns two columns, its own title and the title shared by all
			// three, so hiding the active roll's set adds 2. When FactorRoll is any other value,
			// neither column prints and nothing is added here.
			if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
			{
				if (displayData.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
				{
					num2 += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
			{
				if (displayData.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
				{
					num2 += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && (displayData.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11])))
			{
				num2 += 2;
			}
			// Opens the header row. The loop below writes only cells, and the append after the
			// loop closes the row.
			stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204384));
			// Header cells are emitted in the order of columns, and only headers matching a known title
			// produce a cell. The three-way match is the wide column, which always prints with
			// colspan num2.
			foreach (string cs in columns)
			{
				// Each branch writes a cell only when its setting equals 2, the inverse of the
				// test that raised num2 above. A header that matches no branch writes nothing, and
				// the row loop then drops that column's cells too.
				if (cs == StringTable.DecodeString(491680501 >> 1 ^ 245832318))
				{
					if (displayData.FactorRow == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260889215) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(-1016157032 ^ -1016199010));
					}
				}
				else if (cs == StringTable.DecodeString(-160822471 ^ -160812563))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044565638) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801345));
					}
				}
				else if (cs == StringTable.DecodeString(137152807 ^ 137163039) || cs == StringTable.DecodeString(-2040180474 >> 6 ^ -31724968) || cs == StringTable.DecodeString(-659741945 ^ -659608661))
				{
					// Unlike the other header cells, this one has no setting test and carries num2
					// between its fragments. It prints for any of its three titles.
					stringBuilder.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423453379) + num2.ToString() + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267382052) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
				}
				else if (cs == StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488560006))
				{
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267383102) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(-1213667299 ^ -1213707237));
					}
				}
				else if (cs == StringTable.DecodeString(541631300 ^ 541629236))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-341752350 ^ -341629234) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(95996887 ^ -978285244 ^ -1073159531));
					}
				}
				else if (cs == StringTable.DecodeString(-341752350 ^ -341737666))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882651572) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(-1351549043 ^ -1351591029));
					}
				}
				else if (cs == StringTable.DecodeString(1009080496 >> 6 ^ 15773092))
				{
					if (displayData.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14])))
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499649589) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(878511540 ^ 878551474));
					}
				}
				else if (cs == StringTable.DecodeString(1106517094 ^ 1106519230) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
				{
					if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260884471) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(-1134397713 ^ -1134374167));
					}
				}
				else if (cs == StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842965447) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
				{
					if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260884471) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(262291357 ^ 262314907));
					}
				}
				else if (cs == StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088608951) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
				{
					if (displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496792268) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(541631300 ^ 541591362));
					}
				}
				else if (cs == StringTable.DecodeString(289490046 ^ 289505134))
				{
					// The shared roll title picks its show test from FactorRoll. It uses the same
					// setting and values[11] test as the roll's own column, so the two columns of
					// a roll appear or vanish together.
					if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
					{
						if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882651572) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
					{
						if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423453833) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(1124414456 ^ 1124440062));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942899907) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(1579497810 ^ 1579523412));
					}
				}
				else if (cs == ValdaLor.Code.Utils.DisplayData.TaxText)
				{
					if (displayData.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
					{
						stringBuilder.Append(StringTable.DecodeString(-192258647 ^ -192397691) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(132748262 ^ 132724704));
					}
				}
				else if (cs == StringTable.DecodeString(1359509604 ^ 1359496010))
				{
					// This title prints without any setting test, so nothing in the num2 count
					// refers to it.
					stringBuilder.Append(StringTable.DecodeString(-1294557033 ^ -1294679109) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(cs)) + StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551219));
				}
			}
			stringBuilder.Append(StringTable.DecodeString(579874084 ^ 579897454));
			// Each item row becomes one table row. An empty rows list prints the header with no item rows;
			// rows[0] is only read inside this loop.
			for (int i = 0; i < rows.Count; i++)
			{
				// Opens one table row per item.
				stringBuilder.Append(StringTable.DecodeString(466087154 << 5 ^ 2029861746));
				// The cell count comes from the first row and indexes columns directly. Every row needs
				// at least rows[0].Length cells, and columns needs at least that many headers.
				for (int j = 0; j < rows[0].Length; j++)
				{
					// The row branches repeat the header branches title for title, but read
					// columns[j] by position. The j-th cell of every row is taken to belong to the
					// j-th header. Cells use fonts[4] instead of the header font fonts[3].
					if (columns[j] == StringTable.DecodeString(1085373796 << 3 ^ 93046820))
					{
						if (displayData.FactorRow == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160929771) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(593800358 ^ 593758368));
						}
					}
					else if (columns[j] == StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149493385))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1889313092 ^ 1889452648) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-398828429 ^ -398788491));
						}
					}
					else if (columns[j] == StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931321745) || columns[j] == StringTable.DecodeString(-356551283 ^ -356709743) || columns[j] == StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399972729))
					{
						// The wide cell writes num2 just like its header cell, so the header and
						// the items share one span.
						stringBuilder.Append(StringTable.DecodeString(1792294601 >> 1 ^ 896040450) + num2.ToString() + StringTable.DecodeString(491680501 >> 1 ^ 245865818) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(1229722085 ^ 1229764067));
					}
					else if (columns[j] == StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088608301))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-1158572094 ^ -1158417170) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(~-637625197 ^ 637650794));
						}
					}
					else if (columns[j] == StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423603157))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1157187321 ^ 1157309909) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044386916));
						}
					}
					else if (columns[j] == StringTable.DecodeString(1686002491 << 5 ^ -1882497604))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913284296) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(491680501 >> 1 ^ 245865852));
						}
					}
					else if (columns[j] == StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496904482))
					{
						// This is the same start-time test as in the header and in the num2 count.
						// values[11] and values[14] are tested again for every cell of this
						// column, once per row.
						if (displayData.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14])))
						{
							stringBuilder.Append(StringTable.DecodeString(137152807 ^ 137275915) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-539979906 >> 1 ^ -269950023));
						}
					}
					else if (columns[j] == StringTable.DecodeString(-1016157032 ^ -1016163264) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
					{
						if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(~-384261936 ^ 384121859) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-423195050 ^ -423220656));
						}
					}
					else if (columns[j] == StringTable.DecodeString(1434207715 ^ 1434222343) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
					{
						if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160929771) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-962317642 ^ -962292048));
						}
					}
					else if (columns[j] == StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499305417) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
					{
						if (displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(-1286694778 ^ -1286800470) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-192258647 ^ -192218705));
						}
					}
					else if (columns[j] == StringTable.DecodeString(173215339 ^ 173225339))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
						{
							if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
							{
								stringBuilder.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843081743) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053796632));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
						{
							if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
							{
								stringBuilder.Append(StringTable.DecodeString(-614054626 ^ -614193614) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-261006555 ^ -260964573));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(466087154 << 5 ^ 2030042476) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(-1286694778 ^ -1286718336));
						}
					}
					else if (columns[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						// The TaxText cell tests values[14], a whole-invoice entry, not a row
						// cell. When IsSpecialDayCode is true for it, the column is hidden on
						// every row at once.
						if (displayData.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
						{
							stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942899907) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400471806));
						}
					}
					else if (columns[j] == StringTable.DecodeString(1604813102 ^ 1604827648))
					{
						// This column prints in every row without a test, matching its
						// unconditional header cell.
						stringBuilder.Append(StringTable.DecodeString(-626830689 ^ -626970189) + ReceiptPrinter.FormatWithFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[i][j])) + StringTable.DecodeString(473641298 << 5 ^ -2023322042));
					}
				}
				stringBuilder.Append(StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167193743));
			}
			// flag decides whether the summary table is printed at all. It turns true when any
			// value in it would be shown: values[4], values[5], the count/duration total in values[9], the tax
			// total in values[14], or the active roll's total in values[11].
			bool flag = false;
			// Each of these tests only ever sets flag to true, so their order does not matter and
			// any one of them is enough to print the summary table.
			if (!PersianDateConverter.IsSpecialDayCode(values[4]))
			{
				flag = true;
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[5]))
			{
				flag = true;
			}
			// The duration total needs the count column shown, the duration setting on and
			// values[9] allowed. The same three-part test decides which branch counts num3 and
			// whether the duration cell is written.
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(values[9]))
			{
				flag = true;
			}
			if (displayData.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
			{
				flag = true;
			}
			if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
			{
				if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
				{
					flag = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
			{
				if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
				{
					flag = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
			{
				flag = true;
			}
			if (flag)
			{
				// num3 is the colspan of the label cell that opens the summary row. It starts at 3
				// and widens for columns with no summary value beneath them. With the duration
				// total hidden, rolls 6 and 7 add 4 at once and roll 5 adds 3. With it shown,
				// hidden unit and amount columns add one each, and rolls 6 and 7 add one when
				// their own column is hidden.
				int num3 = 3;
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateConverter.IsSpecialDayCode(values[9]))
				{
					if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
					{
						num3 += 3;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
					{
						num3 += 4;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
					{
						num3 += 4;
					}
				}
				else
				{
					if (displayData.FactorUnit != 2)
					{
						num3++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						num3++;
					}
					if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
					{
						if (displayData.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							num3++;
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && (displayData.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11])))
					{
						num3++;
					}
				}
				// One more is then added for a hidden start-time column and one for a hidden tax
				// column. For the active roll's set, roll 5 adds 2 and rolls 6 and 7 add 1. With
				// roll 5, the duration total shown and every column shown, num3 stays 3. With roll
				// 6, the duration total hidden and all else shown, num3 is 3 + 4 = 7.
				if (displayData.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(values[11]) && PersianDateConverter.IsSpecialDayCode(values[14])))
				{
					num3++;
				}
				if (displayData.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[14]))
				{
					num3++;
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
				{
					if (displayData.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						num3 += 2;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
				{
					if (displayData.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						num3++;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && (displayData.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11])))
				{
					num3++;
				}
				// Opens the summary row.
				stringBuilder.Append(StringTable.DecodeString(169608767 ^ 169648909));
				// labels[3] is formatted with fonts[3] but, unlike the other labels, is not passed
				// through ConvertDisplayNumber. The cell carries num3 as its span.
				stringBuilder.Append(StringTable.DecodeString(~943498640 ^ -943637751) + num3.ToString() + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972625719) + ReceiptPrinter.FormatWithFont(fonts[3], labels[3]) + StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997193));
				// The duration total appears only when the count column, the duration setting and
				// the values[9] value all allow it. The same three-part test decides which num3 branch
				// was taken above.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(values[9]))
				{
					// Summary values pass through ConvertDisplayDateSeparator instead of
					// ConvertDisplayNumber. After the duration cell, one filler fragment may
					// follow; which one depends on how many of the following columns are shown.
					stringBuilder.Append(StringTable.DecodeString(1604813102 ^ 1604706818) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[9])) + StringTable.DecodeString(1434207715 ^ 1434247653));
					// For roll 5 only the unit and amount columns count. Both shown picks one
					// fragment, exactly one shown picks another, and neither appends nothing.
					if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942900923));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1434207715 ^ 1434335867));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
					{
						// Rolls 6 and 7 add their own column to the count: all three shown, any
						// two shown, or at least one shown each pick a different fragment. In the
						// first two tests the roll column counts only when values[11] allows it,
						// while the last test checks the roll setting alone.
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(-398828429 ^ -398974025));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])))
						{
							stringBuilder.Append(StringTable.DecodeString(-489308932 ^ -489176152));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(76456819 >> 5 ^ 2493059));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938494162));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])))
						{
							stringBuilder.Append(StringTable.DecodeString(473641298 << 5 ^ -2023467756));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(169608767 ^ 169769383));
						}
					}
				}
				if (displayData.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14])))
				{
					// values[10] is printed under the start-time column with the same condition that
					// shows that header.
					stringBuilder.Append(StringTable.DecodeString(1106517094 ^ 1106673482) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[10])) + StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
				}
				// Roll values in the summary use the same show test as their header cells. A
				// hidden roll writes no value here and was counted into num3 instead.
				if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
				{
					if (displayData.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						// Roll 5 prints two values, values[11] and values[13], because its set occupies two
						// columns. Rolls 6 and 7 print only values[13].
						stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399669004) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[11])) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
						stringBuilder.Append(StringTable.DecodeString(1609719594 ^ 1609579526) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + StringTable.DecodeString(1145250158 ^ 1145275752));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
				{
					if (displayData.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
					{
						stringBuilder.Append(StringTable.DecodeString(-1134397713 ^ -1134553661) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + StringTable.DecodeString(1792294601 >> 1 ^ 896187234));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && displayData.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
				{
					stringBuilder.Append(StringTable.DecodeString(~-637625197 ^ 637730880) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + StringTable.DecodeString(-1690723218 ^ -1690748824));
				}
				// The tax total prints under the TaxText column with that header's own test.
				if (displayData.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
				{
					stringBuilder.Append(StringTable.DecodeString(1229722085 ^ 1229877961) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[14])) + StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259492));
				}
				// values[3] is always the last summary cell whenever the summary table is printed.
				stringBuilder.Append(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499159581) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[3])) + StringTable.DecodeString(1359509604 ^ 1359535202));
				// Closes the summary row.
				stringBuilder.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931295971));
			}
			// values[4] and values[5] print as separate label/value lines, each skipped on its own when
			// IsSpecialDayCode is true for its value.
			if (!PersianDateConverter.IsSpecialDayCode(values[4]))
			{
				// These two lines run whether or not the summary table was printed. Both their
				// labels and values go through ConvertDisplayDateSeparator, and only the label is
				// font-wrapped.
				stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160920783) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[4])) + StringTable.DecodeString(1938386198 ^ 1938550108) + PersianDateConverter.ConvertDisplayDateSeparator(values[4]) + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801117));
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[5]))
			{
				stringBuilder.Append(StringTable.DecodeString(1897361388 ^ 1897263076) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[5])) + StringTable.DecodeString(1111396599 ^ 1111232701) + PersianDateConverter.ConvertDisplayDateSeparator(values[5]) + StringTable.DecodeString(560960591 << 4 ^ 385475050));
			}
			// The line for index 6 is unconditional, so labels[6] and values[6] must always be present.
			stringBuilder.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31779382) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816857041) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[6])) + StringTable.DecodeString(-1570727199 ^ -1570750469));
			// The line for index 7 depends only on FactorAmountLetter, with no test on values[7].
			if (displayData.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499160159) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + StringTable.DecodeString(1359509604 ^ 1359499310) + PersianDateConverter.ConvertDisplayNumber(values[7]) + StringTable.DecodeString(-1016157032 ^ -1016198782));
			}
			// The profit line needs ShowYourProfit equal to 2 and values[12] allowed by
			// IsSpecialDayCode.
			if (displayData.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(values[12]))
			{
				stringBuilder.Append(StringTable.DecodeString(-1016612450 ^ -1016776298) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[12])) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753550366) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[12])) + StringTable.DecodeString(169608767 ^ 169648933));
			}
			// footer is inserted as is, with no font or number conversion, between the totals and the
			// debt lines.
			stringBuilder.Append(footer);
			// Debt lines are read only when labels has more than 16 entries, so shorter lists skip the
			// whole section without an index error. values must then be at least as long as the indices
			// read from labels.
			if (labels.Count > 16)
			{
				// With FactorDebtor on, the index-16 line is written with both its label and its
				// value in fonts[3].
				if (displayData.FactorDebtor == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(1359509604 ^ 1359673524) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[16])) + StringTable.DecodeString(579874084 ^ 580037686) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[16])) + StringTable.DecodeString(335220256 >> 3 ^ 41927902));
				}
				// With both debt settings on, the index-17 line follows the index-16 line. With
				// only FactorDebtorLetter on, the else branch writes index 16 instead, its value
				// as plain text. With neither on, no debt line is written.
				if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(-579774131 ^ -579650525) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[17])) + StringTable.DecodeString(-539979906 >> 1 ^ -269979659) + PersianDateConverter.ConvertDisplayNumber(values[17]) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940286));
				}
				else if (displayData.FactorDebtorLetter == 2)
				{
					// string.Concat over the array yields the same text as the chained + used in
					// the neighbouring lines.
					stringBuilder.Append(string.Concat(new string[]
					{
						StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168281619),
						ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[16])),
						StringTable.DecodeString(-515668498 ^ -515658332),
						PersianDateConverter.ConvertDisplayNumber(values[16]),
						StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259776)
					}));
				}
			}
			// The note at index 8 is skipped when values[8] is the empty string. A null values[8] passes
			// this test and then fails on Replace.
			if (displayData.FactorDesc == 2 && values[8] != "")
			{
				// values[8] has one fragment replaced by another before ConvertDisplayNumber runs
				// on it. The label is font-wrapped; the value is not.
				stringBuilder.Append(StringTable.DecodeString(1229722085 ^ 1229885619) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + StringTable.DecodeString(1609719594 ^ 1609725792) + PersianDateConverter.ConvertDisplayNumber(values[8].Replace(StringTable.DecodeString(-1351549043 ^ -1351575673), StringTable.DecodeString(1528483028 << 6 ^ -961310388))) + StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864381));
			}
			// Signature and description settings come from SignDescList[1], so that list needs at
			// least two entries. The description line is written only when Desc is non-empty, and
			// it goes through a Replace before ConvertDisplayNumber, just as values[8] does.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882593738) + PersianDateConverter.ConvertDisplayNumber(displayData.SignDescList[1].Desc.Replace(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816781201), StringTable.DecodeString(-1866401310 ^ -1866441298))) + StringTable.DecodeString(1604813102 ^ 1604789300));
			}
			// The line for index 15 needs TpUID equal to 2 and a non-empty values[15].
			if (displayData.TpUID == 2 && values[15] != "")
			{
				stringBuilder.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10597821) + ReceiptPrinter.FormatWithFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[15])) + StringTable.DecodeString(1933115974 << 2 ^ -857464494) + PersianDateConverter.ConvertDisplayNumber(values[15]) + StringTable.DecodeString(-160561836 ^ -160522162));
			}
			// The signature block is written only when SignEnable is set. str is the content
			// placed in one signature box; it holds a default fragment unless SignDigitalEnable
			// replaces it.
			if (displayData.SignDescList[1].SignEnable)
			{
				string str = StringTable.DecodeString(1686002491 << 5 ^ -1882652346);
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					// The digital signature text is built from num * 0.4 and the application
					// directory. With num = 74 this gives 29.6, a double turned to text in the
					// current culture's format.
					str = StringTable.DecodeString(-1294557033 ^ -1294720749) + (num * 0.4).ToString() + StringTable.DecodeString(1579497810 ^ 1579661548) + AssetManager.Setup.AppSettings.AppDirectory + StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118264783);
				}
				// The title test picks one of two layouts. In the first, str always follows Sign1.
				// In the second, str follows Sign2 for counts 2 to 4, and for count 1 both layouts
				// place it after Sign1. Counts 3 and 4 add a second line with Sign3 and, for 4,
				// Sign4. A SignCount outside 1 to 4 writes no signature text.
				if (title.Contains(StringTable.DecodeString(1157187321 ^ 1157308423)))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							StringTable.DecodeString(-1570727199 ^ -1570570773),
							ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1),
							StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136552),
							str,
							StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547189434)
						}));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399668014) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204190) + str + StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929984959) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(-1094386370 ^ -1094281464));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31722930) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-1570727199 ^ -1570750803) + str + StringTable.DecodeString(-1121858985 ^ -1121737869) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816912813));
						stringBuilder.Append(StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972623627) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-549369530 ^ -549248200));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.DecodeString(173215339 ^ 173107553) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942784931) + str + StringTable.DecodeString(1579497810 ^ 1579634806) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(1157187321 ^ 1157311695));
						stringBuilder.Append(StringTable.DecodeString(560960591 << 4 ^ 385557498) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-590824335 ^ -392376689 ^ 878059258) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044568660));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					stringBuilder.Append(StringTable.DecodeString(~-1282548979 ^ 1282425848) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-1570727199 ^ -1570750803) + str + StringTable.DecodeString(-160822471 ^ -160928521));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488409838) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(579874084 ^ 580010272) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604426) + str + StringTable.DecodeString(1111396599 ^ 1111373293));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(string.Concat(new string[]
					{
						StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167275215),
						ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1),
						StringTable.DecodeString(-1286694778 ^ -1286802302),
						ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2),
						StringTable.DecodeString(30674122 ^ 758958238 ^ 753426456),
						str,
						StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890532)
					}));
					stringBuilder.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931476643) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972620415));
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973883533) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-2040180474 >> 6 ^ -31721152) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(466087154 << 5 ^ 2029861388) + str + StringTable.DecodeString(173215339 ^ 173255537));
					stringBuilder.Append(StringTable.DecodeString(1609719594 ^ 1609578528) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488407524) + ReceiptPrinter.FormatWithFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.DecodeString(1111396599 ^ 1111292609));
				}
			}
			// This fragment is appended whether or not a signature block was written.
			stringBuilder.Append(StringTable.DecodeString(-539979906 >> 1 ^ -269950245));
			// The contact block uses the value 3 as its switch, not 2. text gathers the telephone
			// part in fonts[1] and the address part in fonts[2], and only the telephone text is
			// number-converted. If either setting is 3 the block is written, and a part whose
			// setting is not 3 is simply absent.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string text = "";
				if (displayData.Tel == 3)
				{
					text = text + ReceiptPrinter.FormatWithFont(fonts[1], PersianDateConverter.ConvertDisplayNumber(displayData.TelText)) + StringTable.DecodeString(1106517094 ^ 1106556970);
				}
				if (displayData.Address == 3)
				{
					text = text + ReceiptPrinter.FormatWithFont(fonts[2], displayData.AddressText) + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039534);
				}
				stringBuilder.Append(StringTable.DecodeString(352834307 ^ 352810619));
				stringBuilder.Append(StringTable.DecodeString(-261490813 ^ -261383483) + text + StringTable.DecodeString(1933115974 << 2 ^ -857428706));
				stringBuilder.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801453));
			}
			// The print-date line is written when PrintDate is 2. text2 holds a default fragment
			// and switches to another when PrintDateColor is 1; it is placed next to s from
			// BuildFishHeader.
			if (displayData.PrintDate == 2)
			{
				string text2 = StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774655447);
				if (displayData.PrintDateColor == 1)
				{
					text2 = StringTable.DecodeString(-962317642 ^ -962292806);
				}
				stringBuilder.Append(StringTable.DecodeString(-1134397713 ^ -1134372347) + text2 + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168136201) + s + StringTable.DecodeString(-332239393 << 6 ^ 211540560));
				stringBuilder.Append(StringTable.DecodeString(337340639 >> 5 ^ 10516192));
				// The time comes from DateTime.Now with a format string from StringTable, and the
				// date comes from FormatDisplayDate on DateTime.Today. Both are number-converted
				// before they are appended.
				stringBuilder.Append(StringTable.DecodeString(1889313092 ^ 1889275770) + PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488058803))) + StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118381383) + PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(DateTime.Today)));
				stringBuilder.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772994323));
			}
			// The closing lines reuse s and add FooterText from the application settings without
			// any conversion. They are written on every call, after all optional parts.
			stringBuilder.Append(StringTable.DecodeString(1145250158 ^ 1145278220) + s + StringTable.DecodeString(965402119 ^ 965374245));
			stringBuilder.Append(StringTable.DecodeString(-1158572094 ^ -1158597904));
			stringBuilder.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772987827) + AssetManager.Setup.AppSettings.FooterText + StringTable.DecodeString(-1570727199 ^ -1570752113));
			stringBuilder.Append(StringTable.DecodeString(491680501 >> 1 ^ 245865520));
			stringBuilder.Append(StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045694578));
			stringBuilder.Append(StringTable.DecodeString(1889313092 ^ 1889280618));
			return stringBuilder.ToString();
		}
	}
}
