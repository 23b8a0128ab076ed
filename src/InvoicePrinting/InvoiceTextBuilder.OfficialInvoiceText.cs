/*
 * Builds the full text of an official invoice as one string by joining fragments looked up in the
 * string table with caller data and DisplayData settings. BuildInvoiceText writes, in order: the
 * header from BuildInvoiceHeader, a parties block whose two halves swap order depending on
 * printOptions, an item table whose columns and span counts follow the DisplayData flags, an
 * optional summary row, totals and notes, signatures, a contact line, a print timestamp and a
 * watermark. Shown values pass through a PersianDateConverter display conversion, and most
 * captions also pass through ApplyFont. The fonts and fontSize that BuildInvoiceHeader returns
 * through out parameters are used by every later step, so the header call has to come first.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Code;
using PersianCalendarUtils;
using ReceiptPrinting;

namespace InvoicePrinting
{
	partial class InvoiceTextBuilder : ReceiptPrinter
	{
		/// <summary>
		/// Returns the string table entry for the given key, and every fixed fragment in this
		/// method comes through it. Each key is a constant integer expression built from shifts,
		/// XORs, sums or negation, so the compiler evaluates it once and each call site always asks
		/// for the same entry. The unchecked wrappers only allow the constant arithmetic to wrap on
		/// overflow instead of failing to compile.
		/// </summary>
		private static string Text(int key)
		{
			return Strings.StringTable.DecodeString(key);
		}

		/// <summary>
		/// Returns the complete invoice text. Preconditions: labels and values must hold at least
		/// indices 0 to 21, and indices 22 and 23 when the debtor rows are used. rows may be empty.
		/// Any non-empty row must have at least as many cells as rows[0], and columns must have at
		/// least that many entries, because each row is walked by rows[0].Length and indexed into
		/// columns. printOptions is both printed and searched for fragments that pick between
		/// layouts.
		/// </summary>
		public static string BuildInvoiceText(string printOptions, List<string> columns, List<string[]> rows, bool alternateHeader, List<string> labels, List<string> values, string extraRows)
		{
			// Most flags are read through this local. FactorRasmi and TaxText are read through
			// ValdaLor.Code.Utils.DisplayData at each use instead. Across these flags, the value 2
			// is the one that makes an optional column, row or cell appear.
			DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
			string fontSize = "";
			System.Drawing.Font[] fonts = new System.Drawing.Font[5];
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			// BuildInvoiceHeader replaces both fonts and fontSize through its out parameters, so
			// the values set just above never reach later code. It also takes the first two
			// label/value pairs. Later steps use fonts[3] for captions, fonts[4] for item cells,
			// and fonts[1] and fonts[2] for the contact line.
			builder.Append(BuildInvoiceHeader(alternateHeader, out fonts, out fontSize, labels[0], values[0], labels[1], values[1]));
			// DescribeFont(fonts[4]) is placed between two fixed fragments, which ties the body's
			// settings to the font that the item rows use later.
			builder.Append(Text(1085373796 << 3 ^ 93015976) + DescribeFont(fonts[4]) + Text(-1280663071 ^ -1280703225));
			builder.Append(Text(-1690723218 ^ -1690567306));
			builder.Append(Text(-868877993 ^ -868918171));
			// printOptions itself is shown here after digit conversion, and it is later used again
			// as a set of flags through Contains.
			builder.Append(Text(-1131156318 ^ -1131311736) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(printOptions)) + Text(-551701637 ^ -789569175 ^ 267204116));
			builder.Append(Text(-626830689 ^ -626788395));
			// Both branches write the same two sub-blocks in opposite order. In this branch the
			// caller's label/value pairs 2 to 8 come first and the seller details from DisplayData
			// second. In the else branch the seller details come first and the caller's pairs
			// follow.
			if (printOptions.Contains(Text(262291357 ^ 262166883)))
			{
				builder.Append(Text(unchecked(-839252993 + 350686745) ^ -488523990));
				// A fixed caption from the table is shown here in place of a caller label, and it
				// is still passed through ConvertDisplayNumber and fonts[3] like the other
				// captions.
				builder.Append(Text(132748262 ^ 132901242) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-614054626 ^ -614187066))) + Text(1157187321 ^ 1157227263));
				builder.Append(Text(-777286612 ^ -777311898));
				builder.Append(Text(473641298 << 5 ^ -2023321742));
				// Each caller pair takes two appends: the label in fonts[3], then the value
				// converted for display without a font wrapper. The same pattern repeats for
				// indices 3 to 8.
				builder.Append(Text(-261006555 ^ -260890147) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[2])) + Text(-160822471 ^ -160780481));
				builder.Append(Text(1111396599 ^ 1111288725) + PersianDateConverter.ConvertDisplayNumber(values[2]) + Text(unchecked(891197300 - -508908641) ^ 1400066003));
				builder.Append(Text(-1866401310 ^ -1866300882) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + Text(289490046 ^ 289529976));
				builder.Append(Text(-614054626 ^ -614187310) + PersianDateConverter.ConvertDisplayNumber(values[3]) + Text(-1280663071 ^ -1280703001));
				builder.Append(Text(-1866401310 ^ -1866300882) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[4])) + Text(-399512616 ^ -399552546));
				builder.Append(Text(unchecked(-839252993 + 350686745) ^ -488412716) + PersianDateConverter.ConvertDisplayNumber(values[4]) + Text(unchecked(-180155458 - -1839194641) ^ 1658997193));
				builder.Append(Text(1124414456 ^ 1124439730));
				builder.Append(Text(1124414456 ^ 1124439754));
				builder.Append(Text(593800358 ^ 593942110) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[5])) + Text(unchecked(2136631616 + -969479547) ^ 1167194051));
				builder.Append(Text(1111396599 ^ 1111288725) + PersianDateConverter.ConvertDisplayNumber(values[5]) + Text(518325835 ^ -1933334378 ^ -1843000613));
				builder.Append(Text(1229722085 ^ 1229875753) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + Text(1106517094 ^ 1106557024));
				builder.Append(Text(30674122 ^ 758958238 ^ 753581976) + PersianDateConverter.ConvertDisplayNumber(values[6]) + Text(-423195050 ^ -423220656));
				builder.Append(Text(-192258647 ^ -192403867) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + Text(581421361 ^ 1910435273 ^ 1400471806));
				builder.Append(Text(1933115974 << 2 ^ -857312556) + PersianDateConverter.ConvertDisplayNumber(values[7]) + Text(-962317642 ^ -962292048));
				builder.Append(Text(579874084 ^ 579897454));
				builder.Append(Text(878511540 ^ 878551174));
				builder.Append(Text(unchecked(-2014044926 - -1100866322) ^ -913278228) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + Text(1889313092 ^ 1889273154));
				builder.Append(Text(~943498640 ^ -943643023) + PersianDateConverter.ConvertDisplayNumber(values[8]) + Text(~-1828856363 ^ 1828881964));
				builder.Append(Text(1897361388 ^ 1897384614));
				builder.Append(Text(-2040180474 >> 6 ^ -31903626));
				// A fixed caption opens the seller half, whose values come from DisplayData rather
				// than from the labels and values lists.
				builder.Append(Text(~-1828856363 ^ 1828739254) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(unchecked(2062025080 - -809349347) ^ -1423454509))) + Text(-272044897 ^ -2061177773 ^ 1793893578));
				builder.Append(Text(1528483028 << 6 ^ -961310646));
				builder.Append(Text(262291357 ^ 262314671));
				// CompanyType is compared with a table fragment to choose one of two captions for
				// SellerText. The comparison is ordinal string equality, so a difference in case
				// or spacing selects the else caption.
				if (display.CompanyType == Text(30674122 ^ 758958238 ^ 753444366))
				{
					builder.Append(Text(~397402373 ^ -397253630) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(1686002491 << 5 ^ -1882645562))) + Text(1229722085 ^ 1229764067));
				}
				else
				{
					builder.Append(Text(169608767 ^ 169770183) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(1085373796 << 3 ^ 92903396))) + Text(-515668498 ^ -515694104));
				}
				// SellerText is read from DisplayData, so the seller details do not depend on the
				// caller's lists.
				builder.Append(Text(1106517094 ^ 1106667268) + PersianDateConverter.ConvertDisplayNumber(display.SellerText) + Text(579874084 ^ 579897634));
				// labels[3] is reused as the caption for EconomicalCodeText, so the caller's
				// caption at that index appears in both halves of the parties block.
				builder.Append(Text(-160561836 ^ -160661864) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + Text(-171134637 >> 4 ^ -10719469));
				builder.Append(Text(1157187321 ^ 1157315893) + PersianDateConverter.ConvertDisplayNumber(display.EconomicalCodeText) + Text(unchecked(146843819 + -728684587) ^ -581864314));
				// Same CompanyType test with a different fragment; it picks the caption placed
				// before NationalCodeText.
				if (display.CompanyType == Text(-659741945 ^ -659734179))
				{
					builder.Append(Text(1453859353 ^ 1454004693) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(1528483028 << 6 ^ -961377472))) + Text(~-637625197 ^ 637650794));
				}
				else
				{
					builder.Append(Text(-1284915298 << 1 ^ 1724974320) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(732496814 ^ 1577874985 ^ 1973881189))) + Text(-171134637 >> 4 ^ -10719469));
				}
				builder.Append(Text(unchecked(-(1149491805)) ^ -1149346193) + PersianDateConverter.ConvertDisplayNumber(display.NationalCodeText) + Text(1453859353 ^ 1453884959));
				builder.Append(Text(-626830689 ^ -626788395));
				builder.Append(Text(337340639 >> 5 ^ 10518132));
				// A third CompanyType test picks the caption placed before ShShText.
				if (display.CompanyType == Text(878511540 ^ 878536686))
				{
					builder.Append(Text(1938386198 ^ 1938495470) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(~-384261936 ^ 384229759))) + Text(137152807 ^ 137129249));
				}
				else
				{
					builder.Append(Text(unchecked(699668087 + -581247348) ^ 118263803) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-489308932 ^ -489177084))) + Text(-1213667299 ^ -1213707237));
				}
				builder.Append(Text(491680501 >> 1 ^ 245711384) + PersianDateConverter.ConvertDisplayNumber(display.ShShText) + Text(560960591 << 4 ^ 385474806));
				// labels[6], [7] and [8] are reused as captions for the seller's postal code,
				// telephone and address, as in the other branch.
				builder.Append(Text(-590824335 ^ -392376689 ^ 878053682) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + Text(-583195304 ^ -583171746));
				builder.Append(Text(unchecked(1288174194 - -1076671219) ^ -1929980247) + PersianDateConverter.ConvertDisplayNumber(display.PostalCodeText) + Text(732496814 ^ 1577874985 ^ 1973801345));
				builder.Append(Text(1157187321 ^ 1157315893) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + Text(-659741945 ^ -659716351));
				builder.Append(Text(337340639 >> 5 ^ 10657930) + PersianDateConverter.ConvertDisplayNumber(display.TelText) + Text(-526662689 ^ -526686247));
				builder.Append(Text(173215339 ^ 173255457));
				builder.Append(Text(unchecked(699668087 + -581247348) ^ 118378545));
				builder.Append(Text(unchecked(2062025080 - -809349347) ^ -1423456093) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + Text(-1406327102 ^ -1781117245 ^ 972803079));
				// AddressText is converted with ConvertDisplayNumber, the same as the numeric
				// seller fields.
				builder.Append(Text(1157187321 ^ 1157315303) + PersianDateConverter.ConvertDisplayNumber(display.AddressText) + Text(unchecked(-(-1547328372)) ^ 1547370354));
				builder.Append(Text(-1016612450 ^ -1016652588));
			}
			else
			{
				// Else layout: the seller details come first, using the same DisplayData fields
				// and CompanyType tests as the other branch, but different surrounding fragments.
				builder.Append(Text(-1121858985 ^ -1121882267));
				builder.Append(Text(~-1282548979 ^ 1282432622) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-341752350 ^ -341622982))) + Text(1686002491 << 5 ^ -1882471578));
				builder.Append(Text(593800358 ^ 593758700));
				builder.Append(Text(473641298 << 5 ^ -2023321742));
				// CompanyType test for the SellerText caption in this layout. It mirrors the test
				// in the first branch but uses its own fragment keys.
				if (display.CompanyType == Text(-261006555 ^ -261015169))
				{
					builder.Append(Text(473641298 << 5 ^ -2023468872) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(1933115974 << 2 ^ -857311810))) + Text(466087154 << 5 ^ 2029861446));
				}
				else
				{
					builder.Append(Text(unchecked(58573088 + 1872746633) ^ 1931469649) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-160822471 ^ -160925699))) + Text(-341752350 ^ -341712412));
				}
				builder.Append(Text(unchecked(-994267515 + -1483941098) ^ 1816916729) + PersianDateConverter.ConvertDisplayNumber(display.SellerText) + Text(169608767 ^ 169648697));
				builder.Append(Text(-160822471 ^ -160927499) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + Text(289490046 ^ 289529976));
				builder.Append(Text(1434207715 ^ 1434336815) + PersianDateConverter.ConvertDisplayNumber(display.EconomicalCodeText) + Text(unchecked(1387273218 + -1884171754) ^ -496940514));
				if (display.CompanyType == Text(1111396599 ^ 1111421613))
				{
					builder.Append(Text(-171134637 >> 4 ^ -10571559) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-539979906 >> 1 ^ -269878785))) + Text(819603054 << 1 ^ 1639246042));
				}
				else
				{
					builder.Append(Text(1914569522 ^ 1914468606) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-949906021 ^ -949753479))) + Text(unchecked(-51370709 + 551176686) ^ 499829535));
				}
				builder.Append(Text(~-1828856363 ^ 1828739558) + PersianDateConverter.ConvertDisplayNumber(display.NationalCodeText) + Text(unchecked(-994267515 + -1483941098) ^ 1816735133));
				builder.Append(Text(1453859353 ^ 1453885267));
				builder.Append(Text(unchecked(682772262 - -1880977524) ^ -1731259736));
				if (display.CompanyType == Text(unchecked(2136631616 + -969479547) ^ 1167143327))
				{
					builder.Append(Text(-1158572094 ^ -1158419142) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(-272044897 ^ -2061177773 ^ 1793965724))) + Text(-526662689 ^ -526686247));
				}
				else
				{
					builder.Append(Text(132748262 ^ 132901150) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(1009080496 >> 6 ^ 15919514))) + Text(1933115974 << 2 ^ -857428706));
				}
				builder.Append(Text(-1881702989 ^ -1881864495) + PersianDateConverter.ConvertDisplayNumber(display.ShShText) + Text(-583195304 ^ -583171746));
				builder.Append(Text(unchecked(727012082 + 441164427) ^ 1168281265) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + Text(~-384261936 ^ 384301865));
				builder.Append(Text(1106517094 ^ 1106667434) + PersianDateConverter.ConvertDisplayNumber(display.PostalCodeText) + Text(262291357 ^ 262314907));
				builder.Append(Text(unchecked(-(1965180882)) ^ -1965046814) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + Text(-160561836 ^ -160521902));
				builder.Append(Text(-949906021 ^ -949752233) + PersianDateConverter.ConvertDisplayNumber(display.TelText) + Text(541631300 ^ 541591362));
				builder.Append(Text(-949906021 ^ -949931823));
				builder.Append(Text(1792294601 >> 1 ^ 896186966));
				builder.Append(Text(-1131156318 ^ -1131309478) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + Text(unchecked(1387273218 + -1884171754) ^ -496940514));
				builder.Append(Text(1229722085 ^ 1229876731) + PersianDateConverter.ConvertDisplayNumber(display.AddressText) + Text(560960591 << 4 ^ 385474806));
				builder.Append(Text(-1213667299 ^ -1213706921));
				builder.Append(Text(1111396599 ^ 1111373253));
				// A fixed caption opens the caller half, which then lists label/value pairs 2 to 8
				// in the same two-append pattern as the first branch.
				builder.Append(Text(-171134637 >> 4 ^ -10571383) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Text(335220256 >> 3 ^ 41753932))) + Text(1290300243 ^ -443054186 ^ -1451276093));
				builder.Append(Text(-549369530 ^ -549327860));
				builder.Append(Text(unchecked(727012082 + 441164427) ^ 1168134223));
				builder.Append(Text(unchecked(2136631616 + -969479547) ^ 1167272253) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[2])) + Text(1009080496 >> 6 ^ 15741284));
				builder.Append(Text(unchecked(13206268 + 1402590479) ^ 1415652201) + PersianDateConverter.ConvertDisplayNumber(values[2]) + Text(-261006555 ^ -260964573));
				builder.Append(Text(-1280663071 ^ -1280779731) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + Text(-2040180474 >> 6 ^ -31903422));
				builder.Append(Text(1359509604 ^ 1359610792) + PersianDateConverter.ConvertDisplayNumber(values[3]) + Text(unchecked(-180155458 - -1839194641) ^ 1658997193));
				builder.Append(Text(1145250158 ^ 1145133730) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[4])) + Text(unchecked(146843819 + -728684587) ^ -581864314));
				builder.Append(Text(1453859353 ^ 1454004693) + PersianDateConverter.ConvertDisplayNumber(values[4]) + Text(unchecked(2062025080 - -809349347) ^ -1423632803));
				builder.Append(Text(~397402373 ^ -397362256));
				builder.Append(Text(-1016157032 ^ -1016198742));
				builder.Append(Text(-1213667299 ^ -1213558043) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[5])) + Text(-539979906 >> 1 ^ -269950023));
				builder.Append(Text(1290300243 ^ -443054186 ^ -1451386969) + PersianDateConverter.ConvertDisplayNumber(values[5]) + Text(-341752350 ^ -341712412));
				builder.Append(Text(-659741945 ^ -659597109) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + Text(unchecked(699668087 + -581247348) ^ 118378757));
				builder.Append(Text(579874084 ^ 580015848) + PersianDateConverter.ConvertDisplayNumber(values[6]) + Text(-551701637 ^ -789569175 ^ 267204116));
				builder.Append(Text(132748262 ^ 132900906) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + Text(unchecked(-938734202 + 1162224) ^ -937595536));
				builder.Append(Text(-1158572094 ^ -1158419442) + PersianDateConverter.ConvertDisplayNumber(values[7]) + Text(unchecked(1387273218 + -1884171754) ^ -496940514));
				builder.Append(Text(173215339 ^ 173255457));
				builder.Append(Text(-2063578126 ^ -1732068669 ^ 499274755));
				builder.Append(Text(unchecked(110300923 - -662660890) ^ 772803821) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + Text(1453859353 ^ 1453884959));
				builder.Append(Text(unchecked(1288174194 - -1076671219) ^ -1929981573) + PersianDateConverter.ConvertDisplayNumber(values[8]) + Text(-272044897 ^ -2061177773 ^ 1793893578));
				builder.Append(Text(unchecked(-994267515 + -1483941098) ^ 1816734929));
			}
			// columnCount begins at 1 and gains one for each optional column that will not be
			// written. The grouped columns matched in the header and row loops carry this number,
			// so they absorb the space of hidden columns. Example: if only FactorRow and
			// FactorUnit differ from 2 and every other column is shown, columnCount ends at 3.
			int columnCount = 1;
			if (display.FactorRow != 2)
			{
				columnCount++;
			}
			if (display.FactorProductCode != 2)
			{
				columnCount++;
			}
			if (display.FactorCount != 2)
			{
				columnCount++;
			}
			if (display.FactorUnit != 2)
			{
				columnCount++;
			}
			if (display.FactorAmountFi != 2)
			{
				columnCount++;
			}
			// This test is the exact complement of the one that writes the start time column (by
			// De Morgan's law), so the column is either written or counted here, never both. It
			// counts as hidden when its setting is not 2 or when both values[17] and values[20]
			// pass IsSpecialDayCode.
			if (display.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(values[17]) && PersianDateConverter.IsSpecialDayCode(values[20])))
			{
				columnCount++;
			}
			// Complement of the condition that writes the TaxText column: hidden when
			// FactorServiceFi is not 2 or when values[20] passes IsSpecialDayCode.
			if (display.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[20]))
			{
				columnCount++;
			}
			// FactorRasmi chooses which flag controls a pair of optional columns: FactorEndTime
			// for 2, DiscountUnit for 3, ShopPrice for 4. A hidden pair adds 2. Any other
			// FactorRasmi value adds nothing here.
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
			{
				if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					columnCount += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
			{
				if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					columnCount += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
			{
				if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					columnCount += 2;
				}
			}
			// Opens the header row. Each caption below is written only if its column is shown,
			// using the same conditions that were counted above.
			builder.Append(Text(~397402373 ^ -397362232));
			// Column names are matched by ordinal equality against table fragments. A name that
			// matches none of the branches is skipped without output.
			foreach (string column in columns)
			{
				// The row-number column: its caption is written only when FactorRow is 2, which
				// matches the increment at the top.
				if (column == Text(95996887 ^ -978285244 ^ -1073185065))
				{
					if (display.FactorRow == 2)
					{
						builder.Append(Text(541631300 ^ 541770106) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(1085373796 << 3 ^ 93015846));
					}
				}
				else if (column == Text(-332239393 << 6 ^ 211505040))
				{
					if (display.FactorProductCode == 2)
					{
						builder.Append(Text(unchecked(110300923 - -662660890) ^ 772805743) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(~1174663199 ^ -1174623258));
					}
				}
				else if (column == Text(-1881702989 ^ -1881717353) || column == Text(169608767 ^ 169763977) || column == Text(95996887 ^ -978285244 ^ -1073064301) || column == Text(-539979906 >> 1 ^ -269976345))
				{
					// Any of these four names is written unconditionally and carries columnCount
					// between its fragments. This makes it the column that takes over the width of
					// hidden columns.
					builder.Append(Text(unchecked(2136631616 + -969479547) ^ 1167274659) + columnCount.ToString() + Text(-441597961 ^ -441459409) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-1016612450 ^ -1016652392));
				}
				else if (column == Text(137152807 ^ 137163077) || column == Text(unchecked(699668087 + -581247348) ^ 118410877))
				{
					if (display.FactorCount == 2)
					{
						builder.Append(Text(~-1282548979 ^ 1282426372) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(30674122 ^ 758958238 ^ 753426514));
					}
				}
				else if (column == Text(-1280663071 ^ -1280665199))
				{
					if (display.FactorUnit == 2)
					{
						builder.Append(Text(1897361388 ^ 1897205018) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-549369530 ^ -549327552));
					}
				}
				else if (column == Text(1897361388 ^ 1897355152))
				{
					if (display.FactorAmountFi == 2)
					{
						builder.Append(Text(-1158572094 ^ -1158417100) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-583195304 ^ -583171746));
					}
				}
				else if (column == Text(-1280663071 ^ -1280665305))
				{
					// Same condition as the row cells of this column, and the negation of the
					// counting test above.
					if (display.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[17]) || !PersianDateConverter.IsSpecialDayCode(values[20])))
					{
						builder.Append(Text(-579774131 ^ -579650629) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-1690723218 ^ -1690748824));
					}
				}
				else
				{
					// These two names make up the pair controlled by FactorEndTime under
					// FactorRasmi 2. continue skips the later comparisons once the pair is
					// handled. If FactorRasmi is not 2, the name falls through to the checks
					// below.
					if (column == Text(-1121858985 ^ -1121848689) || column == Text(unchecked(585738238 - -902280689) ^ 1488021109))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
						{
							if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								continue;
							}
							builder.Append(Text(-515668498 ^ -515774696) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(unchecked(2062025080 - -809349347) ^ -1423632803));
							continue;
						}
					}
					// Under FactorRasmi 3 this name is written only when DiscountUnit is 2 and
					// values[17] does not pass IsSpecialDayCode.
					if (column == Text(unchecked(2062025080 - -809349347) ^ -1423602999) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
					{
						if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
						{
							builder.Append(Text(-777286612 ^ -777392422) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-489308932 ^ -489350918));
						}
					}
					else if (column == Text(unchecked(699668087 + -581247348) ^ 118410665) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
					{
						if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
						{
							builder.Append(Text(132748262 ^ 132903184) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(unchecked(-51370709 + 551176686) ^ 499829535));
						}
					}
					else if (column == Text(unchecked(-891517596 + 1937254322) ^ 1045730800))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
						{
							if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								builder.Append(Text(-1866401310 ^ -1866294508) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(1157187321 ^ 1157227263));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
						{
							if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								builder.Append(Text(~-1282548979 ^ 1282426372) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(unchecked(1387273218 + -1884171754) ^ -496940514));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
						{
							builder.Append(Text(-441597961 ^ -441459455) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(unchecked(-(-1972509237)) ^ 1972551219));
						}
					}
					else if (column == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[20]))
						{
							builder.Append(Text(~422466134 ^ -422326433) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-1294557033 ^ -1294596975));
						}
					}
					else if (column == Text(-398828429 ^ -398826119) + ValdaLor.Controls.CurrencyLabel.Currency + Text(262291357 ^ 262277137))
					{
						builder.Append(Text(137152807 ^ 137276369) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Text(-2063578126 ^ -1732068669 ^ 499275063));
					}
				}
			}
			// These two fragments close the header row and open the rows section.
			builder.Append(Text(1009080496 >> 6 ^ 15740968));
			builder.Append(Text(-1284915298 << 1 ^ 1724980260));
			// Item rows repeat the header's branch structure for each cell so that cells line up
			// with the captions written above. Cells use fonts[4] instead of fonts[3].
			for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
			{
				builder.Append(Text(unchecked(-281949869 - -130952267) ^ -151039828));
				// The inner bound is rows[0].Length for every row. When rows is empty the outer
				// loop never runs, so rows[0] is not read.
				for (int columnIndex = 0; columnIndex < rows[0].Length; columnIndex++)
				{
					if (columns[columnIndex] == Text(1596598874 ^ 1596592670))
					{
						if (display.FactorRow == 2)
						{
							builder.Append(Text(1933115974 << 2 ^ -857314764) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(unchecked(727012082 + 441164427) ^ 1168134523));
						}
					}
					else if (columns[columnIndex] == Text(unchecked(-891517596 + 1937254322) ^ 1045730630))
					{
						if (display.FactorProductCode == 2)
						{
							builder.Append(Text(-1690723218 ^ -1690566846) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1686002491 << 5 ^ -1882471578));
						}
					}
					else if (columns[columnIndex] == Text(unchecked(1288174194 - -1076671219) ^ -1930128063) || columns[columnIndex] == Text(289490046 ^ 289613512) || columns[columnIndex] == Text(-399512616 ^ -399639592) || columns[columnIndex] == Text(337340639 >> 5 ^ 10543134))
					{
						// The grouped cells repeat columnCount so their span matches the header
						// caption of the same column.
						builder.Append(Text(~943498640 ^ -943637751) + columnCount.ToString() + Text(~-637625197 ^ 637650764) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(~397402373 ^ -397362436));
					}
					else if (columns[columnIndex] == Text(unchecked(-180155458 - -1839194641) ^ 1659033005) || columns[columnIndex] == Text(unchecked(1492175623 + -1634997742) ^ -142832025))
					{
						if (display.FactorCount == 2)
						{
							builder.Append(Text(-1016612450 ^ -1016735054) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(-1121858985 ^ -1121882543));
						}
					}
					else if (columns[columnIndex] == Text(-1094386370 ^ -1094400690))
					{
						if (display.FactorUnit == 2)
						{
							builder.Append(Text(1229722085 ^ 1229877961) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(-921886733 ^ 138276125 ^ -1053796632));
						}
					}
					else if (columns[columnIndex] == Text(-399512616 ^ -399518812))
					{
						if (display.FactorAmountFi == 2)
						{
							builder.Append(Text(-261006555 ^ -260884471) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(-171134637 >> 4 ^ -10719469));
						}
					}
					else if (columns[columnIndex] == Text(-583195304 ^ -583197282))
					{
						if (display.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[17]) || !PersianDateConverter.IsSpecialDayCode(values[20])))
						{
							builder.Append(Text(-1716330617 ^ -1716470613) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(unchecked(13206268 + 1402590479) ^ 1415838733));
						}
					}
					else
					{
						// As in the header, continue ends handling of this cell under FactorRasmi
						// 2. With any other mode the cell falls through to the later comparisons.
						if (columns[columnIndex] == Text(-583195304 ^ -583197312) || columns[columnIndex] == Text(1604813102 ^ 1604827828))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
							{
								if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
								{
									continue;
								}
								builder.Append(Text(-1406327102 ^ -1781117245 ^ 972622637) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(unchecked(-(-1972509237)) ^ 1972551219));
								continue;
							}
						}
						if (columns[columnIndex] == Text(unchecked(2062025080 - -809349347) ^ -1423602999) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
						{
							if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								builder.Append(Text(-1286694778 ^ -1286800470) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1686002491 << 5 ^ -1882471578));
							}
						}
						else if (columns[columnIndex] == Text(335220256 >> 3 ^ 41900398) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
						{
							if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								builder.Append(Text(-659741945 ^ -659603413) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1157187321 ^ 1157227263));
							}
						}
						else if (columns[columnIndex] == Text(-949906021 ^ -949899907))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
							{
								if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
								{
									builder.Append(Text(-1351549043 ^ -1351443295) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(-399512616 ^ -399552546));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
							{
								if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
								{
									builder.Append(Text(791183004 ^ 791289264) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1359509604 ^ 1359535202));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
							{
								builder.Append(Text(unchecked(-281949869 - -130952267) ^ -151152974) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1792294601 >> 1 ^ 896187234));
							}
						}
						else if (columns[columnIndex] == ValdaLor.Code.Utils.DisplayData.TaxText)
						{
							if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[20]))
							{
								builder.Append(Text(-1866401310 ^ -1866294578) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(1009080496 >> 6 ^ 15741284));
							}
						}
						else if (columns[columnIndex] == Text(-261006555 ^ -261004753) + ValdaLor.Controls.CurrencyLabel.Currency + Text(169608767 ^ 169619891))
						{
							builder.Append(Text(unchecked(699668087 + -581247348) ^ 118265391) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Text(unchecked(1358607290 + 1891933152) ^ -1044386916));
						}
					}
				}
				// Closes one item row.
				builder.Append(Text(1604813102 ^ 1604789348));
			}
			// The summary row is written when at least one of its cells would be shown. Those
			// cells are values[10] or values[11] not passing IsSpecialDayCode, the total in
			// values[15] under count and duration flags, the service total in values[20], or the
			// optional pair's total selected by FactorRasmi.
			bool hasSummary = false;
			if (!PersianDateConverter.IsSpecialDayCode(values[10]))
			{
				hasSummary = true;
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[11]))
			{
				hasSummary = true;
			}
			if (display.FactorCount == 2 && display.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(values[15]))
			{
				hasSummary = true;
			}
			if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[20]))
			{
				hasSummary = true;
			}
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
			{
				if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					hasSummary = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
			{
				if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					hasSummary = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
			{
				hasSummary = true;
			}
			if (hasSummary)
			{
				// summarySpan is the span given to the caption cell labels[9], starting at 3 and
				// grown by the number of columns to the left that have no summary cell of their
				// own.
				int summarySpan = 3;
				// If no quantity total will be shown (count or duration hidden, or values[15]
				// passes IsSpecialDayCode), the caption also covers the quantity area. FactorRasmi
				// 2 adds 3, and modes 3 and 4 add 4. Example: FactorRasmi 3 gives 3 + 4 = 7 before
				// the checks that follow.
				if (display.FactorCount != 2 || display.FactorDuration != 2 || PersianDateConverter.IsSpecialDayCode(values[15]))
				{
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
					{
						summarySpan = summarySpan + 3;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
					{
						summarySpan = summarySpan + 4;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
					{
						summarySpan = summarySpan + 4;
					}
				}
				else
				{
					// When the quantity total is shown, each hidden unit or amount column adds 1.
					// The discount or shop price column also adds 1 when its flag is not 2 or
					// values[11] passes IsSpecialDayCode.
					if (display.FactorUnit != 2)
					{
						summarySpan++;
					}
					if (display.FactorAmountFi != 2)
					{
						summarySpan++;
					}
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
					{
						if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							summarySpan++;
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
					{
						if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							summarySpan++;
						}
					}
				}
				// Same tests as the column count. Example: count, duration and values[15] shown,
				// FactorUnit not 2, everything else shown under FactorRasmi 2: 3 + 1 = 4, with
				// nothing added here or below.
				if (display.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(values[17]) && PersianDateConverter.IsSpecialDayCode(values[20])))
				{
					summarySpan++;
				}
				if (display.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[20]))
				{
					summarySpan++;
				}
				// Under FactorRasmi 2 a hidden end time pair adds 2, while modes 3 and 4 add only
				// 1 here, because their second column was already counted in the branch above.
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
				{
					if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
					{
						summarySpan = summarySpan + 2;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
				{
					if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
					{
						summarySpan++;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
				{
					if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[17]))
					{
						summarySpan++;
					}
				}
				builder.Append(Text(132748262 ^ 132724436));
				// Opens the summary row with the labels[9] caption spanning summarySpan. labels[9]
				// is put into fonts[3] without digit conversion.
				builder.Append(Text(1085373796 << 3 ^ 92899910) + summarySpan.ToString() + Text(-399512616 ^ -399668992) + ApplyFont(fonts[3], labels[9]) + Text(-1294557033 ^ -1294596975));
				if (display.FactorCount == 2 && display.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(values[15]))
				{
					// values[15] is converted with ConvertDisplayDateSeparator, not
					// ConvertDisplayNumber, like the other summary values.
					builder.Append(Text(337340639 >> 5 ^ 10664368) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[15])) + Text(unchecked(-(-1972509237)) ^ 1972551219));
					// After the quantity total, one filler fragment is chosen by how many of the
					// shown unit, amount and optional columns remain: one fragment for all of
					// them, another for two, a third for one. When FactorRasmi is 2 and neither
					// unit nor amount is shown, nothing is added.
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
						{
							builder.Append(Text(-192258647 ^ -192397593));
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
						{
							builder.Append(Text(878511540 ^ 878667302));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							builder.Append(Text(473641298 << 5 ^ -2023470594));
						}
						else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]) || display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							builder.Append(Text(unchecked(1492175623 + -1634997742) ^ -142682537));
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
						{
							builder.Append(Text(-1406327102 ^ -1781117245 ^ 972622739));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							builder.Append(Text(-261006555 ^ -260884325));
						}
						else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]) || display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
						{
							builder.Append(Text(unchecked(1387273218 + -1884171754) ^ -496792234));
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
						{
							builder.Append(Text(-1881702989 ^ -1881858527));
						}
					}
				}
				// The start time summary cell takes values[16] and appears under the same
				// condition as its column.
				if (display.FactorStartTime == 2)
				{
					if (!PersianDateConverter.IsSpecialDayCode(values[17]) || !PersianDateConverter.IsSpecialDayCode(values[20]))
					{
						builder.Append(Text(352834307 ^ 352694773) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[16])) + Text(-1171746805 ^ -1171770355));
					}
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
				{
					// Under FactorRasmi 2 the end time pair gives two cells, values[17] and
					// values[19]. Modes 3 and 4 give only values[19].
					if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
					{
						builder.Append(Text(-777286612 ^ -777392422) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[17])) + Text(unchecked(146843819 + -728684587) ^ -581864314));
						builder.Append(Text(132748262 ^ 132903184) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + Text(579874084 ^ 579897634));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
				{
					if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
					{
						builder.Append(Text(~-1282548979 ^ 1282426372) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + Text(-489308932 ^ -489350918));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[17]))
				{
					builder.Append(Text(~397402373 ^ -397247476) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + Text(unchecked(-994267515 + -1483941098) ^ 1816735133));
				}
				// The service total cell shows values[20] and appears only when its column does.
				if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[20]))
				{
					builder.Append(Text(30674122 ^ 758958238 ^ 753575586) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[20])) + Text(unchecked(13206268 + 1402590479) ^ 1415838733));
				}
				// values[9] always closes the summary row, after all optional cells.
				builder.Append(Text(unchecked(-51370709 + 551176686) ^ 499650031) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[9])) + Text(1686002491 << 5 ^ -1882471578));
				builder.Append(Text(unchecked(-(-1972509237)) ^ 1972551551));
			}
			// values[10] and values[11] each get their own row, written only when the value does
			// not pass IsSpecialDayCode. The same values also turned on hasSummary above.
			if (!PersianDateConverter.IsSpecialDayCode(values[10]))
			{
				builder.Append(Text(unchecked(-2014044926 - -1100866322) ^ -913284074) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[10])) + Text(~-384261936 ^ 384121763) + PersianDateConverter.ConvertDisplayDateSeparator(values[10]) + Text(unchecked(-(1965180882)) ^ -1965220556));
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[11]))
			{
				builder.Append(Text(593800358 ^ 593938596) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[11])) + Text(84961653 ^ 85069305) + PersianDateConverter.ConvertDisplayDateSeparator(values[11]) + Text(-549369530 ^ -549327780));
			}
			// The labels[12]/values[12] row has no condition, and both sides are put into
			// fonts[3].
			builder.Append(Text(unchecked(-938734202 + 1162224) ^ -937448056) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[12])) + Text(unchecked(-(-1972509237)) ^ 1972404087) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[12])) + Text(unchecked(-994267515 + -1483941098) ^ 1816734849));
			// The row for pair 13 is written only when FactorAmountLetter is 2.
			if (display.FactorAmountLetter == 2)
			{
				builder.Append(Text(unchecked(1358607290 + 1891933152) ^ -1044567308) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[13])) + Text(unchecked(-180155458 - -1839194641) ^ 1659028869) + PersianDateConverter.ConvertDisplayNumber(values[13]) + Text(95996887 ^ -978285244 ^ -1073159287));
			}
			// The row for pair 18 needs ShowYourProfit to be 2 and values[18] not to pass
			// IsSpecialDayCode.
			if (display.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(values[18]))
			{
				builder.Append(Text(1897361388 ^ 1897204718) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[18])) + Text(-341752350 ^ -341630610) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[18])) + Text(-1134397713 ^ -1134373899));
			}
			// extraRows is appended as given, with no conversion or font applied, between the
			// totals and the debtor rows.
			builder.Append(extraRows);
			// The debtor rows are used only when labels has more than 22 entries. With both flags
			// at 2 the code reads pair 22 and then pair 23. With only FactorDebtorLetter at 2 it
			// writes pair 22 again using the fragments of the letter row.
			if (labels.Count > 22)
			{
				if (display.FactorDebtor == 2)
				{
					builder.Append(Text(unchecked(-(-1972509237)) ^ 1972403915) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[22])) + Text(unchecked(-545646621 - 1229049632) ^ -1774572159) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[22])) + Text(1609719594 ^ 1609759280));
				}
				if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2)
				{
					builder.Append(Text(132748262 ^ 132904584) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[23])) + Text(~397402373 ^ -397396304) + PersianDateConverter.ConvertDisplayNumber(values[23]) + Text(173215339 ^ 173255537));
				}
				else if (display.FactorDebtorLetter == 2)
				{
					builder.Append(Text(-949906021 ^ -949751563) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[22])) + Text(1106517094 ^ 1106523180) + PersianDateConverter.ConvertDisplayNumber(values[22]) + Text(473641298 << 5 ^ -2023321766));
				}
			}
			// The description row needs FactorDesc to be 2 and a non-empty values[14]. One table
			// fragment in the text is replaced with another before digit conversion.
			if (display.FactorDesc == 2 && values[14] != "")
			{
				builder.Append(Text(unchecked(-51370709 + 551176686) ^ 499649195) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[14])) + Text(-1121858985 ^ -1121852899) + PersianDateConverter.ConvertDisplayNumber(values[14].Replace(Text(1938386198 ^ 1938359580), Text(unchecked(58573088 + 1872746633) ^ 1931296229))) + Text(1009080496 >> 6 ^ 15741048));
			}
			// Entry 1 of SignDescList controls the closing note and the signature block, so the
			// list must have at least two entries. The note gets the same kind of fragment
			// replacement as the description.
			if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
			{
				builder.Append(Text(173215339 ^ 173108185) + PersianDateConverter.ConvertDisplayNumber(display.SignDescList[1].Desc.Replace(Text(1453859353 ^ 1453869587), Text(132748262 ^ 132724650))) + Text(1792294601 >> 1 ^ 896187006));
			}
			// The row for pair 21 needs TpUID to be 2 and a non-empty values[21].
			if (display.TpUID == 2 && values[21] != "")
			{
				builder.Append(Text(-171134637 >> 4 ^ -10572121) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[21])) + Text(1157187321 ^ 1157197491) + PersianDateConverter.ConvertDisplayNumber(values[21]) + Text(~1174663199 ^ -1174623494));
			}
			if (display.SignDescList[1].SignEnable)
			{
				// digitalSign holds a default fragment. When SignDigitalEnable is set it is
				// rebuilt around the application directory path from AppSettings.
				string digitalSign = Text(unchecked(-51370709 + 551176686) ^ 499648831);
				if (display.SignDescList[1].SignDigitalEnable)
				{
					digitalSign = Text(-1351549043 ^ -1351444029) + AssetManager.Setup.AppSettings.AppDirectory + Text(-171134637 >> 4 ^ -10572327);
				}
				// printOptions containing this fragment places digitalSign right after Sign1.
				// Otherwise it comes after Sign2 for two to four signers. A SignCount outside 1 to
				// 4 writes no signature cells in either layout.
				if (printOptions.Contains(Text(unchecked(-994267515 + -1483941098) ^ 1816915813)))
				{
					if (display.SignDescList[1].SignCount == 1)
					{
						builder.Append(Text(-272044897 ^ -2061177773 ^ 1794009030) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(878511540 ^ 878551544) + digitalSign + Text(unchecked(-938734202 + 1162224) ^ -937447752));
					}
					else if (display.SignDescList[1].SignCount == 2)
					{
						builder.Append(Text(-1171746805 ^ -1171589375) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(1609719594 ^ 1609759590) + digitalSign + Text(819603054 << 1 ^ 1639327224) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(173215339 ^ 173106269));
					}
					else if (display.SignDescList[1].SignCount == 3)
					{
						// With three signers the first append holds Sign1, digitalSign and Sign2,
						// and Sign3 goes into a second append.
						builder.Append(Text(-1121858985 ^ -1121735331) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(-1690723218 ^ -1690748894) + digitalSign + Text(-2005005037 << 6 ^ 528559588) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(~943498640 ^ -943640487));
						builder.Append(Text(1229722085 ^ 1229879023) + ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Text(1009080496 >> 6 ^ 15925020));
					}
					else if (display.SignDescList[1].SignCount == 4)
					{
						// With four signers Sign3 and Sign4 form a second append after the first
						// pair and digitalSign.
						builder.Append(Text(-423195050 ^ -423302820) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(-1286694778 ^ -1286718262) + digitalSign + Text(819603054 << 1 ^ 1639327224) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(-1570727199 ^ -1570574121));
						builder.Append(Text(1106517094 ^ 1106672492) + ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Text(unchecked(58573088 + 1872746633) ^ 1931474349) + ApplyFont(fonts[3], display.SignDescList[1].Sign4) + Text(-160822471 ^ -160931569));
					}
				}
				else if (display.SignDescList[1].SignCount == 1)
				{
					builder.Append(Text(unchecked(727012082 + 441164427) ^ 1168282231) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(1106517094 ^ 1106556970) + digitalSign + Text(-1094386370 ^ -1094280464));
				}
				else if (display.SignDescList[1].SignCount == 2)
				{
					// In this layout digitalSign follows Sign2, so for two signers it comes after
					// both names.
					builder.Append(Text(~-1828856363 ^ 1828734240) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(132748262 ^ 132906978) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(-659741945 ^ -659716277) + digitalSign + Text(~943498640 ^ -943456395));
				}
				else if (display.SignDescList[1].SignCount == 3)
				{
					builder.Append(Text(-1134397713 ^ -1134554651) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(unchecked(110300923 - -662660890) ^ 772807185) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(-549369530 ^ -549327606) + digitalSign + Text(-921886733 ^ 138276125 ^ -1053796364));
					builder.Append(Text(1111396599 ^ 1111291901) + ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Text(-2040180474 >> 6 ^ -31719622));
				}
				else if (display.SignDescList[1].SignCount == 4)
				{
					builder.Append(Text(1434207715 ^ 1434329833) + ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Text(~422466134 ^ -422329939) + ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Text(unchecked(13206268 + 1402590479) ^ 1415838791) + digitalSign + Text(unchecked(-(-1547328372)) ^ 1547370094));
					builder.Append(Text(173215339 ^ 173107553) + ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Text(unchecked(58573088 + 1872746633) ^ 1931474349) + ApplyFont(fonts[3], display.SignDescList[1].Sign4) + Text(-1131156318 ^ -1131313516));
				}
			}
			// Closes the body before the optional contact line, print date and watermark.
			builder.Append(Text(1874250152 >> 4 ^ 117164542));
			// Here the value 3, not 2, turns on the contact line. The telephone number uses
			// fonts[1], and the address uses fonts[2] without digit conversion.
			if (display.Tel == 3 || display.Address == 3)
			{
				string contactText = "";
				if (display.Tel == 3)
				{
					contactText = contactText + ApplyFont(fonts[1], PersianDateConverter.ConvertDisplayNumber(display.TelText)) + Text(-549369530 ^ -549327606);
				}
				if (display.Address == 3)
				{
					contactText = contactText + ApplyFont(fonts[2], display.AddressText) + Text(30674122 ^ 758958238 ^ 753426456);
				}
				builder.Append(Text(289490046 ^ 289530118));
				builder.Append(Text(337340639 >> 5 ^ 10663424) + contactText + Text(1124414456 ^ 1124440062));
				builder.Append(Text(-1134397713 ^ -1134374267));
			}
			// The print date row appears when PrintDate is 2. Its colour fragment changes when
			// PrintDateColor is 1, and it uses the fontSize returned by BuildInvoiceHeader.
			if (display.PrintDate == 2)
			{
				string printDateColor = Text(-399512616 ^ -399553742);
				if (display.PrintDateColor == 1)
				{
					printDateColor = Text(unchecked(699668087 + -581247348) ^ 118379535);
				}
				builder.Append(Text(-901723481 ^ -1102574671 ^ 1946860568) + printDateColor + Text(-398828429 ^ -398790393) + fontSize + Text(132748262 ^ 132726390));
				builder.Append(Text(-515668498 ^ -515770276));
				// The time uses DateTime.Now with a format string from the table. The date comes
				// from FormatDisplayDate(DateTime.Today), and both are converted for display.
				builder.Append(Text(-1280663071 ^ -1280700449) + PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(Text(-526662689 ^ -526686333))) + Text(-1280663071 ^ -1280700507) + PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(DateTime.Today)));
				builder.Append(Text(unchecked(1492175623 + -1634997742) ^ -142854625));
			}
			// The watermark also receives fontSize, and a final fragment closes the document
			// before the builder becomes the returned string.
			builder.Append(BuildWatermark(fontSize));
			builder.Append(Text(-1284915298 << 1 ^ 1725168658));
			return builder.ToString();
		}
	}
}
