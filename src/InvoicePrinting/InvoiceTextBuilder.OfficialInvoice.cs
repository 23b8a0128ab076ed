/*
 * Builds the full text of an invoice as one string by appending fragments read from StringTable
 * around the caller's captions, values and item cells, under settings read from Utils.DisplayData.
 * BuildInvoiceHeader runs first and returns, through out parameters, the fonts and page style that
 * later sections use. After the title come two party blocks, a header row and one row per item.
 * Display settings keep or drop optional item columns, and a spanning cell is told how many
 * columns were dropped. Optional summary, total, debtor, description, signature, contact and
 * print-date sections follow, and BuildWatermark ends the output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using ReceiptPrinting;
using StringTable = Strings.StringTable;
using PersianDateConverter = PersianCalendarUtils.PersianDateConverter;

namespace InvoicePrinting
{
	internal partial class InvoiceTextBuilder : ReceiptPrinter
	{
		/// <summary>
		/// Takes the title, the column captions, the item rows, a flag passed on to the header, and
		/// parallel labels and values lists addressed by fixed index. Every call reads labels
		/// entries 0 to 8 and 12, and values entries 0 to 8 and 10 to 12. Entries 9 and 13 to 23
		/// are read only when their setting or check applies. extraContent is inserted unchanged
		/// after the totals. Nothing here catches exceptions, so a short list or a null argument
		/// reaches the caller as an exception.
		/// </summary>
		public static string BuildInvoice(string title, List<string> columns, List<string[]> rows, bool headerFlag, List<string> labels, List<string> values, string extraContent)
		{
			// Most settings are read through this local. FactorRasmi and TaxText, however, are
			// read through Utils.DisplayData at each use, so the two sources agree only while that
			// property keeps returning the same object during the call.
			DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			// Both starting values are replaced through the out parameters of the header call
			// before any read, so neither reaches the output.
			string pageStyle = "";
			Font[] fonts = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// The header has to be built first because it is the only source of fonts and
			// pageStyle. It takes the first two label and value pairs, and entries 0 and 1 are not
			// read again in this method.
			stringBuilder.Append(BuildInvoiceHeader(headerFlag, out fonts, out pageStyle, labels[0], values[0], labels[1], values[1]));
			// Every later section draws on the returned fonts. Index 3 wraps captions and header
			// cells, and index 4 wraps item cells and is also passed to DescribeFont here. Index 1
			// wraps the contact telephone and index 2 the contact address. Index 0 is not used in
			// this method, but the array must hold at least five entries.
			stringBuilder.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142863983) + DescribeFont(fonts[4]) + StringTable.DecodeString(-341752350 ^ -341712636));
			stringBuilder.Append(StringTable.DecodeString(-590824335 ^ -392376689 ^ 878056422));
			stringBuilder.Append(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604148));
			// The title is the first caption written. It is later tested with Contains, twice,
			// each time against a StringTable entry, to choose a layout.
			stringBuilder.Append(StringTable.DecodeString(491680501 >> 1 ^ 245717072) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(title)) + StringTable.DecodeString(-1866401310 ^ -1866441244));
			stringBuilder.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816734929));
			// Chooses the order of the party blocks. When title contains the table entry, the
			// caller's entries 2 to 8 come first and the seller block built from DisplayData
			// follows. Otherwise the seller block comes first and the caller's entries follow.
			// Each order writes its own captioned heading before each block.
			if (title.Contains(StringTable.DecodeString(1124414456 ^ 1124553990)))
			{
				stringBuilder.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065767));
				stringBuilder.Append(StringTable.DecodeString(-1286694778 ^ -1286807014) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(1897361388 ^ 1897207092))) + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204116));
				stringBuilder.Append(StringTable.DecodeString(579874084 ^ 579897454));
				stringBuilder.Append(StringTable.DecodeString(-160561836 ^ -160522138));
				// Each caller entry takes two appends: the label wrapped in fonts[3], then the
				// value with no font wrapper, both passed through ConvertDisplayNumber. Entries 2
				// to 4, 5 to 7 and 8 are separated by standalone table fragments appended between
				// entries 4 and 5 and between 7 and 8.
				stringBuilder.Append(StringTable.DecodeString(337340639 >> 5 ^ 10658238) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[2])) + StringTable.DecodeString(-1881702989 ^ -1881679435));
				stringBuilder.Append(StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415652201) + PersianDateConverter.ConvertDisplayNumber(values[2]) + StringTable.DecodeString(-515668498 ^ -515694104));
				stringBuilder.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142684459) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + StringTable.DecodeString(965402119 ^ 965376513));
				stringBuilder.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731343274) + PersianDateConverter.ConvertDisplayNumber(values[3]) + StringTable.DecodeString(1085373796 << 3 ^ 93015846));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937446726) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[4])) + StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864097));
				stringBuilder.Append(StringTable.DecodeString(-1134397713 ^ -1134555869) + PersianDateConverter.ConvertDisplayNumber(values[4]) + StringTable.DecodeString(-1866401310 ^ -1866441244));
				stringBuilder.Append(StringTable.DecodeString(337340639 >> 5 ^ 10518028));
				stringBuilder.Append(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118378545));
				stringBuilder.Append(StringTable.DecodeString(84961653 ^ 85070733) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[5])) + StringTable.DecodeString(-526662689 ^ -526686247));
				stringBuilder.Append(StringTable.DecodeString(-423195050 ^ -423299788) + PersianDateConverter.ConvertDisplayNumber(values[5]) + StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488058857));
				stringBuilder.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423455849) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + StringTable.DecodeString(-1866401310 ^ -1866441244));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151155118) + PersianDateConverter.ConvertDisplayNumber(values[6]) + StringTable.DecodeString(1792294601 >> 1 ^ 896187234));
				stringBuilder.Append(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106610356) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
				stringBuilder.Append(StringTable.DecodeString(-1280663071 ^ -1280779731) + PersianDateConverter.ConvertDisplayNumber(values[7]) + StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053796632));
				stringBuilder.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451275889));
				stringBuilder.Append(StringTable.DecodeString(-1690723218 ^ -1690748580));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658885943) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + StringTable.DecodeString(579874084 ^ 579897634));
				stringBuilder.Append(StringTable.DecodeString(1106517094 ^ 1106665592) + PersianDateConverter.ConvertDisplayNumber(values[8]) + StringTable.DecodeString(1453859353 ^ 1453884959));
				stringBuilder.Append(StringTable.DecodeString(1596598874 ^ 1596624656));
				stringBuilder.Append(StringTable.DecodeString(819603054 << 1 ^ 1639246318));
				stringBuilder.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088461523) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(1604813102 ^ 1604713894))) + StringTable.DecodeString(-1016612450 ^ -1016652392));
				stringBuilder.Append(StringTable.DecodeString(84961653 ^ 84986943));
				stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866441520));
				// CompanyType is compared with a table string to choose between two captions for
				// the seller name. The same kind of test is repeated before the national code
				// caption and the ShSh caption, each against its own table entry.
				if (displayData.CompanyType == StringTable.DecodeString(76456819 >> 5 ^ 2365249))
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965047082) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(30674122 ^ 758958238 ^ 753580274))) + StringTable.DecodeString(-261006555 ^ -260964573));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843080155) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-2040180474 >> 6 ^ -31725184))) + StringTable.DecodeString(~1174663199 ^ -1174623258));
				}
				// Seller values come from DisplayData, not from the caller's lists. Their captions
				// for the economical code, postal code, telephone and address, however, reuse
				// labels 3, 6, 7 and 8, the same captions used for the caller's entries.
				stringBuilder.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973882597) + PersianDateConverter.ConvertDisplayNumber(displayData.SellerText) + StringTable.DecodeString(262291357 ^ 262314907));
				stringBuilder.Append(StringTable.DecodeString(1874250152 >> 4 ^ 116987734) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + StringTable.DecodeString(-1866401310 ^ -1866441244));
				stringBuilder.Append(StringTable.DecodeString(-1171746805 ^ -1171592249) + PersianDateConverter.ConvertDisplayNumber(displayData.EconomicalCodeText) + StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423632803));
				if (displayData.CompanyType == StringTable.DecodeString(1434207715 ^ 1434199993))
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937446726) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-614054626 ^ -613942434))) + StringTable.DecodeString(-515668498 ^ -515694104));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(173215339 ^ 173110695) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-261006555 ^ -260888633))) + StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707216));
				}
				stringBuilder.Append(StringTable.DecodeString(1111396599 ^ 1111288635) + PersianDateConverter.ConvertDisplayNumber(displayData.NationalCodeText) + StringTable.DecodeString(1106517094 ^ 1106557024));
				stringBuilder.Append(StringTable.DecodeString(-441597961 ^ -441640259));
				stringBuilder.Append(StringTable.DecodeString(1596598874 ^ 1596624744));
				if (displayData.CompanyType == StringTable.DecodeString(1359509604 ^ 1359485502))
				{
					stringBuilder.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10571283) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(289490046 ^ 289471022))) + StringTable.DecodeString(-1294557033 ^ -1294596975));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(1434207715 ^ 1434337051) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-1914266493 ^ -1914380165))) + StringTable.DecodeString(1359509604 ^ 1359535202));
				}
				stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260890553) + PersianDateConverter.ConvertDisplayNumber(displayData.ShShText) + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893578));
				stringBuilder.Append(StringTable.DecodeString(~-1282548979 ^ 1282432830) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + StringTable.DecodeString(~-384261936 ^ 384301865));
				stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938495194) + PersianDateConverter.ConvertDisplayNumber(displayData.PostalCodeText) + StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488058857));
				stringBuilder.Append(StringTable.DecodeString(-1094386370 ^ -1094285582) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + StringTable.DecodeString(-441597961 ^ -441639951));
				stringBuilder.Append(StringTable.DecodeString(-526662689 ^ -526796781) + PersianDateConverter.ConvertDisplayNumber(displayData.TelText) + StringTable.DecodeString(1686002491 << 5 ^ -1882471578));
				stringBuilder.Append(StringTable.DecodeString(~-384261936 ^ 384301669));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942784733));
				stringBuilder.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31723588) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
				stringBuilder.Append(StringTable.DecodeString(541631300 ^ 541777754) + PersianDateConverter.ConvertDisplayNumber(displayData.AddressText) + StringTable.DecodeString(593800358 ^ 593758368));
				stringBuilder.Append(StringTable.DecodeString(-1016157032 ^ -1016198702));
			}
			else
			{
				// Seller-first order. It uses the same DisplayData fields, CompanyType caption
				// choices and reused labels as the other branch, then writes the caller's entries
				// 2 to 8 with the same grouping.
				stringBuilder.Append(StringTable.DecodeString(-614054626 ^ -614014932));
				stringBuilder.Append(StringTable.DecodeString(560960591 << 4 ^ 385564268) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-949906021 ^ -949751997))) + StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942785001));
				stringBuilder.Append(StringTable.DecodeString(-614054626 ^ -614014892));
				stringBuilder.Append(StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167193847));
				if (displayData.CompanyType == StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946723148))
				{
					stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938495470) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(1528483028 << 6 ^ -961459802))) + StringTable.DecodeString(-1284915298 << 1 ^ 1725160250));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581719432) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167273729))) + StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551219));
				}
				stringBuilder.Append(StringTable.DecodeString(593800358 ^ 593942468) + PersianDateConverter.ConvertDisplayNumber(displayData.SellerText) + StringTable.DecodeString(-171134637 >> 4 ^ -10719469));
				stringBuilder.Append(StringTable.DecodeString(-1121858985 ^ -1121734245) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + StringTable.DecodeString(-949906021 ^ -949931619));
				stringBuilder.Append(StringTable.DecodeString(84961653 ^ 85070521) + PersianDateConverter.ConvertDisplayNumber(displayData.EconomicalCodeText) + StringTable.DecodeString(-1351549043 ^ -1351591029));
				if (displayData.CompanyType == StringTable.DecodeString(-1914266493 ^ -1914241319))
				{
					stringBuilder.Append(StringTable.DecodeString(541631300 ^ 541776008) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(819603054 << 1 ^ 1639314076))) + StringTable.DecodeString(1933115974 << 2 ^ -857428706));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843079919) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106609050))) + StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259492));
				}
				stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399667180) + PersianDateConverter.ConvertDisplayNumber(displayData.NationalCodeText) + StringTable.DecodeString(1124414456 ^ 1124440062));
				stringBuilder.Append(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499274875));
				stringBuilder.Append(StringTable.DecodeString(-192258647 ^ -192218981));
				if (displayData.CompanyType == StringTable.DecodeString(473641298 << 5 ^ -2023340006))
				{
					stringBuilder.Append(StringTable.DecodeString(560960591 << 4 ^ 385564168) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(541631300 ^ 541662484))) + StringTable.DecodeString(-423195050 ^ -423220656));
				}
				else
				{
					stringBuilder.Append(StringTable.DecodeString(-1121858985 ^ -1121734481) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-1016157032 ^ -1016278944))) + StringTable.DecodeString(-1280663071 ^ -1280703001));
				}
				stringBuilder.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731343112) + PersianDateConverter.ConvertDisplayNumber(displayData.ShShText) + StringTable.DecodeString(1874250152 >> 4 ^ 117164188));
				stringBuilder.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931469413) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451276093));
				stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399667180) + PersianDateConverter.ConvertDisplayNumber(displayData.PostalCodeText) + StringTable.DecodeString(819603054 << 1 ^ 1639246042));
				stringBuilder.Append(StringTable.DecodeString(335220256 >> 3 ^ 41753096) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + StringTable.DecodeString(491680501 >> 1 ^ 245865852));
				stringBuilder.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451387127) + PersianDateConverter.ConvertDisplayNumber(displayData.TelText) + StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864097));
				stringBuilder.Append(StringTable.DecodeString(-1716330617 ^ -1716356403));
				stringBuilder.Append(StringTable.DecodeString(1609719594 ^ 1609759256));
				stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160927295) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + StringTable.DecodeString(1596598874 ^ 1596624476));
				stringBuilder.Append(StringTable.DecodeString(819603054 << 1 ^ 1639329986) + PersianDateConverter.ConvertDisplayNumber(displayData.AddressText) + StringTable.DecodeString(473641298 << 5 ^ -2023322042));
				stringBuilder.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000425));
				stringBuilder.Append(StringTable.DecodeString(1106517094 ^ 1106557268));
				// A second heading, built from a table string passed through ConvertDisplayNumber,
				// separates the seller block from the caller's entries in this order.
				stringBuilder.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794013776) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(819603054 << 1 ^ 1639329876))) + StringTable.DecodeString(-1690723218 ^ -1690748824));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136290));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039828));
				stringBuilder.Append(StringTable.DecodeString(-1351549043 ^ -1351449227) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[2])) + StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551219));
				stringBuilder.Append(StringTable.DecodeString(491680501 >> 1 ^ 245711384) + PersianDateConverter.ConvertDisplayNumber(values[2]) + StringTable.DecodeString(-626830689 ^ -626788711));
				stringBuilder.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088461699) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[3])) + StringTable.DecodeString(~-1282548979 ^ 1282572532));
				stringBuilder.Append(StringTable.DecodeString(~397402373 ^ -397253322) + PersianDateConverter.ConvertDisplayNumber(values[3]) + StringTable.DecodeString(1009080496 >> 6 ^ 15741284));
				stringBuilder.Append(StringTable.DecodeString(1359509604 ^ 1359610792) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[4])) + StringTable.DecodeString(84961653 ^ 84987251));
				stringBuilder.Append(StringTable.DecodeString(1085373796 << 3 ^ 92901612) + PersianDateConverter.ConvertDisplayNumber(values[4]) + StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
				stringBuilder.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893766));
				stringBuilder.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864341));
				stringBuilder.Append(StringTable.DecodeString(-398828429 ^ -398973301) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[5])) + StringTable.DecodeString(791183004 ^ 791206554));
				stringBuilder.Append(StringTable.DecodeString(-261490813 ^ -261387039) + PersianDateConverter.ConvertDisplayNumber(values[5]) + StringTable.DecodeString(-1134397713 ^ -1134374167));
				stringBuilder.Append(StringTable.DecodeString(289490046 ^ 289619890) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[6])) + StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149468251));
				stringBuilder.Append(StringTable.DecodeString(-1016612450 ^ -1016741294) + PersianDateConverter.ConvertDisplayNumber(values[6]) + StringTable.DecodeString(137152807 ^ 137129249));
				stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260890391) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[7])) + StringTable.DecodeString(-1351549043 ^ -1351591029));
				stringBuilder.Append(StringTable.DecodeString(137152807 ^ 137278187) + PersianDateConverter.ConvertDisplayNumber(values[7]) + StringTable.DecodeString(1434207715 ^ 1434247653));
				stringBuilder.Append(StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168134199));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551431));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937446514) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[8])) + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451276093));
				stringBuilder.Append(StringTable.DecodeString(473641298 << 5 ^ -2023467426) + PersianDateConverter.ConvertDisplayNumber(values[8]) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
				stringBuilder.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829331));
			}
			// columnCount starts at 1 and gains one for each optional column whose setting is not
			// 2, plus two when the setting chosen by FactorRasmi is not 2. The spanning cell of
			// the header and of every item row receives this number. Example: FactorProductCode 1,
			// FactorUnit 0, FactorRasmi 6 with DiscountUnit 1, all other settings 2, gives 1 + 1 +
			// 1 + 2 = 5. FactorDuration plays no part here.
			int columnCount = 1;
			if (displayData.FactorRow != 2)
			{
				columnCount++;
			}
			if (displayData.FactorProductCode != 2)
			{
				columnCount++;
			}
			if (displayData.FactorCount != 2)
			{
				columnCount++;
			}
			if (displayData.FactorUnit != 2)
			{
				columnCount++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				columnCount++;
			}
			if (displayData.FactorStartTime != 2)
			{
				columnCount++;
			}
			if (displayData.FactorServiceFi != 2)
			{
				columnCount++;
			}
			// FactorRasmi chooses which setting governs the last optional group: 5 uses
			// FactorEndTime, 6 uses DiscountUnit and 7 uses ShopPrice. Any other value adds
			// nothing to columnCount.
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime != 2)
				{
					columnCount += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayData.DiscountUnit != 2)
				{
					columnCount += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
			{
				columnCount += 2;
			}
			// Header row. Each caption in columns is matched against the tests below in order and
			// is either written with fonts[3] or skipped. A caption that matches none of the tests
			// produces no cell at all.
			stringBuilder.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893886));
			foreach (string column in columns)
			{
				// The first caption tested is written only when FactorRow is 2, and the next only
				// when FactorProductCode is 2. Otherwise each is left out and already counted in
				// columnCount.
				if (column == StringTable.DecodeString(262291357 ^ 262277081))
				{
					if (displayData.FactorRow == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774572803) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
					}
				}
				else if (column == StringTable.DecodeString(1111396599 ^ 1111402663))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-1286694778 ^ -1286800644) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(337340639 >> 5 ^ 10518336));
					}
				}
				else if (column == StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415798831) || column == StringTable.DecodeString(-1286694778 ^ -1286800848) || column == StringTable.DecodeString(-160822471 ^ -160949447) || column == StringTable.DecodeString(1933115974 << 2 ^ -857460160))
				{
					stringBuilder.Append(StringTable.DecodeString(-441597961 ^ -441459055) + columnCount.ToString() + StringTable.DecodeString(337340639 >> 5 ^ 10664350) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
				}
				else if (column == StringTable.DecodeString(1792294601 >> 1 ^ 896149254) || column == StringTable.DecodeString(-659741945 ^ -659744647))
				{
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(-1134397713 ^ -1134554087) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893578));
					}
				}
				else if (column == StringTable.DecodeString(-489308932 ^ -489323380))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731340948) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(~-1828856363 ^ 1828881964));
					}
				}
				else if (column == StringTable.DecodeString(-1351549043 ^ -1351563279))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(~397402373 ^ -397247476) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(~-637625197 ^ 637650794));
					}
				}
				else if (column == StringTable.DecodeString(-1690723218 ^ -1690721112))
				{
					if (displayData.FactorStartTime == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149352107) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(579874084 ^ 579897634));
					}
				}
				else
				{
					// Under FactorRasmi 5, these two captions are written when FactorEndTime is 2
					// and skipped otherwise. In both cases continue ends the matching for that
					// caption. Under other FactorRasmi values, control falls through to the tests
					// below.
					if (column == StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167158045) || column == StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488021109))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime != 2)
							{
								continue;
							}
							stringBuilder.Append(StringTable.DecodeString(-1121858985 ^ -1121736543) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(335220256 >> 3 ^ 41928130));
							continue;
						}
					}
					// These two captions count only under their own FactorRasmi value, 6 or 7.
					// Under any other value the caption falls on to the later tests and, if none
					// matches, is dropped.
					if (column == StringTable.DecodeString(-1294557033 ^ -1294559227) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-489308932 ^ -489169398) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044386916));
						}
					}
					else if (column == StringTable.DecodeString(-261490813 ^ -261501143) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-1158572094 ^ -1158417100) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(-659741945 ^ -659716351));
						}
					}
					else if (column == StringTable.DecodeString(-614054626 ^ -614040072))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(-2005005037 << 6 ^ 528557622) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(579874084 ^ 579897634));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816914797) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(-1094386370 ^ -1094428360));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-526662689 ^ -526802647) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(-1286694778 ^ -1286718336));
						}
					}
					else if (column == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						if (displayData.FactorServiceFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-1016612450 ^ -1016734872) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801345));
						}
					}
					else if (column == StringTable.DecodeString(-868877993 ^ -868892579) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972514233))
					{
						stringBuilder.Append(StringTable.DecodeString(1157187321 ^ 1157309455) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(1938386198 ^ 1938409744));
					}
				}
			}
			stringBuilder.Append(StringTable.DecodeString(132748262 ^ 132724396));
			stringBuilder.Append(StringTable.DecodeString(-583195304 ^ -583055808));
			// With no rows the loop body never runs, so rows[0] is not read. Otherwise each row is
			// walked up to the length of the first row. Every row therefore needs at least that
			// many cells, and columns at least that many captions, or an IndexOutOfRangeException
			// is thrown.
			for (int row = 0; row < rows.Count; row++)
			{
				stringBuilder.Append(StringTable.DecodeString(~397402373 ^ -397362232));
				for (int col = 0; col < rows[0].Length; col++)
				{
					string cell = rows[row][col];
					// Each cell is dispatched on the caption at the same index, using the same
					// settings tests as the header loop, but wrapped in fonts[4] instead of
					// fonts[3].
					if (columns[col] == StringTable.DecodeString(-160822471 ^ -160812163))
					{
						if (displayData.FactorRow == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972622637) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
						}
					}
					else if (columns[col] == StringTable.DecodeString(-1094386370 ^ -1094400658))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(819603054 << 1 ^ 1639329776) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053796632));
						}
					}
					else if (columns[col] == StringTable.DecodeString(~1174663199 ^ -1174652988) || columns[col] == StringTable.DecodeString(-777286612 ^ -777392486) || columns[col] == StringTable.DecodeString(-868877993 ^ -868751017) || columns[col] == StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496904896))
					{
						// The spanning cell again carries columnCount, computed once before the
						// header and shared by all rows.
						stringBuilder.Append(StringTable.DecodeString(-441597961 ^ -441459055) + columnCount.ToString() + StringTable.DecodeString(-1121858985 ^ -1121882505) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604352));
					}
					else if (columns[col] == StringTable.DecodeString(-515668498 ^ -515654260) || columns[col] == StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581833730))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496792268) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965220824));
						}
					}
					else if (columns[col] == StringTable.DecodeString(-261490813 ^ -261500941))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(965402119 ^ 965262635) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(878511540 ^ 878551474));
						}
					}
					else if (columns[col] == StringTable.DecodeString(-1131156318 ^ -1131162402))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(335220256 >> 3 ^ 41747176) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106455422));
						}
					}
					else if (columns[col] == StringTable.DecodeString(-398828429 ^ -398826315))
					{
						if (displayData.FactorStartTime == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267383102) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816735133));
						}
					}
					else
					{
						// As in the header, continue here moves on to the next cell of the same
						// row, not to the next row.
						if (columns[col] == StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547330476) || columns[col] == StringTable.DecodeString(-659741945 ^ -659744611))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime != 2)
								{
									continue;
								}
								stringBuilder.Append(StringTable.DecodeString(1933115974 << 2 ^ -857314764) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039592));
								continue;
							}
						}
						if (columns[col] == StringTable.DecodeString(473641298 << 5 ^ -2023353646) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(1609719594 ^ 1609579526) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(1933115974 << 2 ^ -857428706));
							}
						}
						else if (columns[col] == StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496904526) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
						{
							if (displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(-868877993 ^ -868771205) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(-1016612450 ^ -1016652392));
							}
						}
						else if (columns[col] == StringTable.DecodeString(-1881702989 ^ -1881717419))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime == 2)
								{
									stringBuilder.Append(StringTable.DecodeString(579874084 ^ 580013576) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(-579774131 ^ -579732149));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
							{
								if (displayData.DiscountUnit == 2)
								{
									stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160929771) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(878511540 ^ 878551474));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(-626830689 ^ -626970189) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(173215339 ^ 173255277));
							}
						}
						else if (columns[col] == ValdaLor.Code.Utils.DisplayData.TaxText)
						{
							if (displayData.FactorServiceFi == 2)
							{
								stringBuilder.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816914615) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(1453859353 ^ 1453884959));
							}
						}
						else if (columns[col] == StringTable.DecodeString(-441597961 ^ -441612547) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(95996887 ^ -978285244 ^ -1073188577))
						{
							stringBuilder.Append(StringTable.DecodeString(-261006555 ^ -260884471) + WrapInFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(cell)) + StringTable.DecodeString(-579774131 ^ -579732149));
						}
					}
				}
				// Closes the row. This runs once per row even when every cell in it was dropped.
				stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399552878));
			}
			// showSummary is set when any of these hold: values 10 or 11 fail IsSpecialDayCode;
			// FactorCount and FactorDuration are both 2; FactorServiceFi is 2; or the setting
			// chosen by FactorRasmi is 2. The lines for entries 10 and 11 below use the same
			// IsSpecialDayCode tests, so whenever they appear, this summary row appears too.
			bool showSummary = false;
			if (!PersianDateConverter.IsSpecialDayCode(values[10]))
			{
				showSummary = true;
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[11]))
			{
				showSummary = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
			{
				showSummary = true;
			}
			if (displayData.FactorServiceFi == 2)
			{
				showSummary = true;
			}
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime == 2)
				{
					showSummary = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayData.DiscountUnit == 2)
				{
					showSummary = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
			{
				showSummary = true;
			}
			if (showSummary)
			{
				// summarySpan is the number given with the labels[9] caption cell. It starts at 3.
				// Example: FactorRasmi 6, FactorCount and FactorDuration 2, FactorUnit 0,
				// FactorAmountFi 2, DiscountUnit 0, FactorStartTime 2, FactorServiceFi 0. The
				// inner branch adds 1 for unit and 1 for discount, making 5. Then service adds 1
				// and discount adds 1 again, giving 7.
				int summarySpan = 3;
				// If FactorCount or FactorDuration is not 2, the values[15] cell is not written,
				// and a fixed amount is added for the FactorRasmi value: 3 for 5, 4 for 6 or 7,
				// nothing otherwise. If both are 2, one is added for each of unit and amount that
				// is not 2 and, under 6 or 7, one more when DiscountUnit or ShopPrice is not 2.
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2)
				{
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
					{
						summarySpan += 3;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						summarySpan += 4;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						summarySpan += 4;
					}
				}
				else
				{
					if (displayData.FactorUnit != 2)
					{
						summarySpan++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						summarySpan++;
					}
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit != 2)
						{
							summarySpan++;
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
					{
						summarySpan++;
					}
				}
				// These additions apply in both cases: start time, service fee and the FactorRasmi
				// group. The group adds 2 for FactorEndTime and 1 for DiscountUnit or ShopPrice.
				// Under 6 or 7 with FactorCount and FactorDuration both 2, a group setting that is
				// not 2 is therefore counted twice.
				if (displayData.FactorStartTime != 2)
				{
					summarySpan++;
				}
				if (displayData.FactorServiceFi != 2)
				{
					summarySpan++;
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime != 2)
					{
						summarySpan += 2;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit != 2)
					{
						summarySpan++;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
				{
					summarySpan++;
				}
				stringBuilder.Append(StringTable.DecodeString(1085373796 << 3 ^ 93015570));
				// labels[9] is wrapped in fonts[3] without ConvertDisplayNumber, unlike most
				// captions in this method.
				stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938492528) + summarySpan.ToString() + StringTable.DecodeString(1124414456 ^ 1124552992) + WrapInFont(fonts[3], labels[9]) + StringTable.DecodeString(-1690723218 ^ -1690748824));
				// values[15] is written only when both FactorCount and FactorDuration are 2. It is
				// followed by at most one filler fragment, chosen by how many of the next optional
				// settings equal 2.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399949603) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[15])) + StringTable.DecodeString(-1121858985 ^ -1121882543));
					// Under 5, the filler depends on unit and amount: one fragment when both are
					// 2, another when exactly one is, none when neither is. Under 6 and 7, the
					// third setting is DiscountUnit or ShopPrice: one fragment for all three,
					// another for exactly two, a third for exactly one, and none for zero.
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(491680501 >> 1 ^ 245717556));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1596598874 ^ 1596475848));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882651426));
						}
						else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 || displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2))
						{
							stringBuilder.Append(StringTable.DecodeString(-1914266493 ^ -1914372147));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(-1016157032 ^ -1016279286));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(169608767 ^ 169764225));
						}
						else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 || displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2))
						{
							stringBuilder.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794007938));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.DecodeString(1609719594 ^ 1609579704));
						}
					}
				}
				// Each remaining summary cell follows one setting. values[16] goes with start
				// time, values[17] and values[19] with FactorRasmi 5, values[19] alone with 6 or
				// 7, and values[20] with the service fee. values[18] is not used in this row.
				if (displayData.FactorStartTime == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866294508) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[16])) + StringTable.DecodeString(791183004 ^ 791206554));
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581717386) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[17])) + StringTable.DecodeString(169608767 ^ 169648697));
						// Under 5, two cells are written, matching the two columns FactorEndTime
						// adds to columnCount.
						stringBuilder.Append(StringTable.DecodeString(289490046 ^ 289613448) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + StringTable.DecodeString(1124414456 ^ 1124440062));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit == 2)
					{
						stringBuilder.Append(StringTable.DecodeString(169608767 ^ 169764041) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259492));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(~1174663199 ^ -1174508266) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[19])) + StringTable.DecodeString(-192258647 ^ -192218705));
				}
				if (displayData.FactorServiceFi == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118265845) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[20])) + StringTable.DecodeString(76456819 >> 5 ^ 2412829));
				}
				// values[9] is always written last in the summary row. Summary values go through
				// ConvertDisplayDateSeparator, not ConvertDisplayNumber as item cells do.
				stringBuilder.Append(StringTable.DecodeString(-1094386370 ^ -1094279224) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[9])) + StringTable.DecodeString(~-637625197 ^ 637650794));
				stringBuilder.Append(StringTable.DecodeString(-1171746805 ^ -1171770047));
			}
			// Entries 10 and 11 each get their own line unless their value passes
			// IsSpecialDayCode. Their labels also go through ConvertDisplayDateSeparator.
			if (!PersianDateConverter.IsSpecialDayCode(values[10]))
			{
				stringBuilder.Append(StringTable.DecodeString(-2005005037 << 6 ^ 528556226) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[10])) + StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946854810) + PersianDateConverter.ConvertDisplayDateSeparator(values[10]) + StringTable.DecodeString(-1294557033 ^ -1294596723));
			}
			if (!PersianDateConverter.IsSpecialDayCode(values[11]))
			{
				stringBuilder.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31723194) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[11])) + StringTable.DecodeString(-1213667299 ^ -1213559663) + PersianDateConverter.ConvertDisplayDateSeparator(values[11]) + StringTable.DecodeString(1897361388 ^ 1897384694));
			}
			// Entry 12 is written on every call, with both its label and its value in fonts[3].
			stringBuilder.Append(StringTable.DecodeString(-659741945 ^ -659601415) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[12])) + StringTable.DecodeString(-1286694778 ^ -1286799932) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[12])) + StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488524030));
			// Entry 13 is added when FactorAmountLetter is 2. Its value has no font wrapper.
			if (displayData.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringTable.DecodeString(1579497810 ^ 1579637820) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[13])) + StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088604165) + PersianDateConverter.ConvertDisplayNumber(values[13]) + StringTable.DecodeString(791183004 ^ 791206790));
			}
			// Entry 18 needs ShowYourProfit equal to 2 and a value that fails IsSpecialDayCode.
			// Here the value is wrapped in fonts[3].
			if (displayData.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(values[18]))
			{
				stringBuilder.Append(StringTable.DecodeString(-1094386370 ^ -1094280900) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(labels[18])) + StringTable.DecodeString(466087154 << 5 ^ 2030041804) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[18])) + StringTable.DecodeString(-626830689 ^ -626788475));
			}
			// extraContent is appended as given, with no conversion or font, so whatever text it
			// holds passes straight into the output.
			stringBuilder.Append(extraContent);
			// Only labels.Count guards reads of entries 22 and 23. FactorDebtor 2 writes entry 22
			// with both parts in fonts[3]. If FactorDebtorLetter is also 2, entry 23 follows, and
			// both lists then need 24 entries. With FactorDebtorLetter 2 but FactorDebtor not 2,
			// entry 22 is written once in a second style, with an unwrapped value.
			if (labels.Count > 22)
			{
				if (displayData.FactorDebtor == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(-332239393 << 6 ^ 211358526) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[22])) + StringTable.DecodeString(1124414456 ^ 1124554426) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[22])) + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893846));
				}
				if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(-1016612450 ^ -1016734480) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[23])) + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972767307) + PersianDateConverter.ConvertDisplayNumber(values[23]) + StringTable.DecodeString(-1016612450 ^ -1016652668));
				}
				else if (displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(-160561836 ^ -160669638) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[22])) + StringTable.DecodeString(-192258647 ^ -192252445) + PersianDateConverter.ConvertDisplayNumber(values[22]) + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168134247));
				}
			}
			// The description is skipped when its value is empty. Before conversion, each
			// occurrence of one table string in it is replaced by another. A null value passes the
			// empty test and then throws on Replace.
			if (displayData.FactorDesc == 2 && values[14] != "")
			{
				stringBuilder.Append(StringTable.DecodeString(1792294601 >> 1 ^ 896039638) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[14])) + StringTable.DecodeString(1579497810 ^ 1579487512) + PersianDateConverter.ConvertDisplayNumber(values[14].Replace(StringTable.DecodeString(-2005005037 << 6 ^ 528690378), StringTable.DecodeString(-1690723218 ^ -1690748894))) + StringTable.DecodeString(-398828429 ^ -398788247));
			}
			// Only the element at index 1 of SignDescList is consulted here and below, so the list
			// needs at least two elements. Its Desc is written without a caption after a
			// replacement between two table strings.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringTable.DecodeString(-1690723218 ^ -1690568228) + PersianDateConverter.ConvertDisplayNumber(displayData.SignDescList[1].Desc.Replace(StringTable.DecodeString(-1351549043 ^ -1351575673), StringTable.DecodeString(1938386198 ^ 1938409818))) + StringTable.DecodeString(1897361388 ^ 1897384694));
			}
			// Entry 21 is added when TpUID is 2 and its value is not empty.
			if (displayData.TpUID == 2 && values[21] != "")
			{
				stringBuilder.Append(StringTable.DecodeString(-423195050 ^ -423302172) + WrapInFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(labels[21])) + StringTable.DecodeString(-659741945 ^ -659748019) + PersianDateConverter.ConvertDisplayNumber(values[21]) + StringTable.DecodeString(-160561836 ^ -160522162));
			}
			if (displayData.SignDescList[1].SignEnable)
			{
				// signatureImage starts as a fixed table string. When SignDigitalEnable is set, it
				// is rebuilt around AssetManager.Setup.AppSettings.AppDirectory, so the written
				// fragment then includes the application directory.
				string signatureImage = StringTable.DecodeString(~-384261936 ^ 384121097);
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					signatureImage = StringTable.DecodeString(1933115974 << 2 ^ -857313450) + AssetManager.Setup.AppSettings.AppDirectory + StringTable.DecodeString(1453859353 ^ 1453999317);
				}
				// title is tested against another table entry to decide where signatureImage sits
				// among the signer names. In this branch it always follows Sign1. In the other
				// branch it follows Sign1 for one signer and Sign2 for two to four. Signer names
				// are wrapped in fonts[3] but not converted. A SignCount outside 1 to 4 writes no
				// signature block.
				if (title.Contains(StringTable.DecodeString(1889313092 ^ 1889454010)))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable.DecodeString(-399512616 ^ -399668014) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(1897361388 ^ 1897384864) + signatureImage + StringTable.DecodeString(-949906021 ^ -949751211));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816915601),
							WrapInFont(fonts[3], displayData.SignDescList[1].Sign1),
							StringTable.DecodeString(~-384261936 ^ 384301923),
							signatureImage,
							StringTable.DecodeString(878511540 ^ 878668944),
							WrapInFont(fonts[3], displayData.SignDescList[1].Sign2),
							StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399947747)
						}));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							StringTable.DecodeString(-1016157032 ^ -1016280174),
							WrapInFont(fonts[3], displayData.SignDescList[1].Sign1),
							StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997123),
							signatureImage,
							StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151151430),
							WrapInFont(fonts[3], displayData.SignDescList[1].Sign2),
							StringTable.DecodeString(-777286612 ^ -777394662)
						}));
						// For three signers, Sign3 gets its own append after the first group. For
						// four, Sign3 and Sign4 share the second append.
						stringBuilder.Append(StringTable.DecodeString(-441597961 ^ -441460483) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-1570727199 ^ -1570574177));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403710836) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(1792294601 >> 1 ^ 896187176) + signatureImage + StringTable.DecodeString(1106517094 ^ 1106670914) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(-549369530 ^ -549248144));
						stringBuilder.Append(StringTable.DecodeString(-1094386370 ^ -1094280652) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451392831) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.DecodeString(-1914266493 ^ -1914374475));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					stringBuilder.Append(StringTable.DecodeString(473641298 << 5 ^ -2023469750) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499275133) + signatureImage + StringTable.DecodeString(-399512616 ^ -399668202));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547189374) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(-398828429 ^ -398970761) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(~-637625197 ^ 637650720) + signatureImage + StringTable.DecodeString(-1286694778 ^ -1286718052));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(string.Concat(new string[]
					{
						StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772804895),
						WrapInFont(fonts[3], displayData.SignDescList[1].Sign1),
						StringTable.DecodeString(1157187321 ^ 1157311229),
						WrapInFont(fonts[3], displayData.SignDescList[1].Sign2),
						StringTable.DecodeString(878511540 ^ 878551544),
						signatureImage,
						StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972551471)
					}));
					// The other layout follows the same split: the first append holds up to two
					// names and the image, and the second holds the rest.
					stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866293528) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-1213667299 ^ -1213562269));
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringTable.DecodeString(-160561836 ^ -160669090) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.DecodeString(1897361388 ^ 1897202664) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.DecodeString(-2040180474 >> 6 ^ -31903480) + signatureImage + StringTable.DecodeString(1933115974 << 2 ^ -857428990));
					stringBuilder.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451390001) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.DecodeString(-868877993 ^ -868772525) + WrapInFont(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.DecodeString(~-384261936 ^ 384120089));
				}
			}
			// This fragment is written on every call, between the signature block and the optional
			// contact line.
			stringBuilder.Append(StringTable.DecodeString(~-637625197 ^ 637650440));
			// The contact line tests Tel and Address against 3, not 2 as elsewhere. Each present
			// part is followed by its own table fragment. The telephone uses fonts[1] and
			// ConvertDisplayNumber, and the address uses fonts[2] with no conversion. When both
			// are 3, the telephone comes first.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactLine = "";
				if (displayData.Tel == 3)
				{
					contactLine = contactLine + WrapInFont(fonts[1], PersianDateConverter.ConvertDisplayNumber(displayData.TelText)) + StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707290);
				}
				if (displayData.Address == 3)
				{
					contactLine = contactLine + WrapInFont(fonts[2], displayData.AddressText) + StringTable.DecodeString(1889313092 ^ 1889273096);
				}
				stringBuilder.Append(StringTable.DecodeString(-583195304 ^ -583172064));
				stringBuilder.Append(StringTable.DecodeString(337340639 >> 5 ^ 10663424) + contactLine + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801345));
				stringBuilder.Append(StringTable.DecodeString(-962317642 ^ -962292004));
			}
			// PrintDate 2 adds a print stamp. Its color fragment defaults to one table string and
			// switches to another when PrintDateColor is 1. pageStyle from the header is inserted
			// next to the color.
			if (displayData.PrintDate == 2)
			{
				string dateColor = StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972550367);
				if (displayData.PrintDateColor == 1)
				{
					dateColor = StringTable.DecodeString(173215339 ^ 173256551);
				}
				stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267382556) + dateColor + StringTable.DecodeString(965402119 ^ 965374835) + pageStyle + StringTable.DecodeString(-423195050 ^ -423222330));
				stringBuilder.Append(StringTable.DecodeString(791183004 ^ 791282478));
				// The time comes from DateTime.Now formatted with a table format string. The date
				// comes from FormatDisplayDate over DateTime.Today. Both pass through
				// ConvertDisplayNumber.
				stringBuilder.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772986923) + PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(StringTable.DecodeString(1528483028 << 6 ^ -961310372))) + StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488057259) + PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(DateTime.Today)));
				stringBuilder.Append(StringTable.DecodeString(-332239393 << 6 ^ 211547334));
			}
			// BuildWatermark also receives pageStyle, so the header's style is used again at the
			// end. One closing fragment follows before the builder's text is returned.
			stringBuilder.Append(BuildWatermark(pageStyle));
			stringBuilder.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731251020));
			return stringBuilder.ToString();
		}
	}
}
