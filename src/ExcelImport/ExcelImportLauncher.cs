/*
 * Imports spreadsheet rows into the database through a modal wizard, in a basic layout of 29
 * fields and a full layout of 53. Each Show method fills an ExcelData with a two-row text table
 * and an ordered field list, then opens ExcelImportWizardForm with ImportBasicRows or
 * ImportFullRows as the import delegate. The import methods open
 * Persistence.DatabaseHelper.Connection and seed two id counters from scalar queries. For each
 * valid row they then resolve or create a group, look for an existing record, and insert, update
 * or skip it, recording the outcome on the row. The translator attached to the field at position n
 * is the one the import applies to Values[n].
 */
namespace ExcelImport
{
using System;
using System.Collections.Generic;

/// <summary>
/// The class has no fields. Every counter, command and reader lives in locals of a single call, so
/// two imports share only the database connection and whatever rows they have already written.
/// </summary>
internal class ExcelImportLauncher
{
    /// <summary>
    /// Each row of this layout ends up with 29 values, Values[0] to Values[28], which
    /// ImportBasicRows reads by position. A field attached to a translator here is passed through
    /// that same method again during import. Fields must therefore stay in this order, and adding,
    /// removing or moving one means renumbering every Values index in ImportBasicRows.
    /// </summary>
    public static void ShowBasicImportWizard()
    {
        // The table is two rows of 29 entries, the same count as the fields added below. In the
        // second row only positions 19 and 26 are empty strings. The whole array sits in an
        // unchecked block because several constant key expressions, such as a large positive
        // number minus a negative one, exceed the Int32 range, and a checked constant expression
        // would not compile. ImportBasicRows is wrapped in a Func of rows and overwrite flag
        // returning bool, which is the shape ExcelData stores.
        ValdaLor.Forms.ExcelData excelData = new ValdaLor.Forms.ExcelData(unchecked(new string[,] {
            {
                Strings.StringTable.DecodeString(~943498640 ^ -943529375),
                Strings.StringTable.DecodeString(~-1828856363 ^ 1828952624),
                Strings.StringTable.DecodeString(-1351549043 ^ -1351575117),
                Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053734178),
                Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878037682),
                Strings.StringTable.DecodeString(1229722085 ^ 1229826491),
                Strings.StringTable.DecodeString(173215339 ^ 173192711),
                Strings.StringTable.DecodeString(1492175623 + -1634997742 ^ -142799515),
                Strings.StringTable.DecodeString(-192258647 ^ -192158403),
                Strings.StringTable.DecodeString(2062025080 - -809349347 ^ -1423701307),
                Strings.StringTable.DecodeString(312966088 ^ 312940600),
                Strings.StringTable.DecodeString(-1351549043 ^ -1351574961),
                Strings.StringTable.DecodeString(-1866401310 ^ -1866414616),
                Strings.StringTable.DecodeString(-1121858985 ^ -1121847681),
                Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882529844),
                Strings.StringTable.DecodeString(-777286612 ^ -777374488),
                Strings.StringTable.DecodeString(~943498640 ^ -943499323),
                Strings.StringTable.DecodeString(-1094386370 ^ -1094367774),
                Strings.StringTable.DecodeString(1889313092 ^ 1889311400),
                Strings.StringTable.DecodeString(-1131156318 ^ -1131260848),
                Strings.StringTable.DecodeString(-1121858985 ^ -1121946797),
                Strings.StringTable.DecodeString(-(1149491805) ^ -1149395789),
                Strings.StringTable.DecodeString(-399512616 ^ -399617304),
                Strings.StringTable.DecodeString(-192258647 ^ -192158479),
                Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167125179),
                Strings.StringTable.DecodeString(-489308932 ^ -489421470),
                Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415766459),
                Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073086679),
                Strings.StringTable.DecodeString(1358607290 + 1891933152 ^ -1044449706)
            },
            {
                Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972739039),
                Strings.StringTable.DecodeString(965402119 ^ 965405589),
                Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882530158),
                Strings.StringTable.DecodeString(-399512616 ^ -399617498),
                Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400413940),
                Strings.StringTable.DecodeString(1106517094 ^ 1106619686),
                Strings.StringTable.DecodeString(1579497810 ^ 1579451204),
                Strings.StringTable.DecodeString(-261006555 ^ -261001479),
                Strings.StringTable.DecodeString(-994267515 + -1483941098 ^ 1816671157),
                Strings.StringTable.DecodeString(-545646621 - 1229049632 ^ -1774587253),
                Strings.StringTable.DecodeString(-1866401310 ^ -1866382450),
                Strings.StringTable.DecodeString(-1690723218 ^ -1690818838),
                Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269878093),
                Strings.StringTable.DecodeString(-949906021 ^ -949997889),
                Strings.StringTable.DecodeString(541631300 ^ 541661300),
                Strings.StringTable.DecodeString(-1881702989 ^ -1881749763),
                Strings.StringTable.DecodeString(262291357 ^ 262374639),
                Strings.StringTable.DecodeString(-281949869 - -130952267 ^ -151105822),
                Strings.StringTable.DecodeString(965402119 ^ 965436853),
                "",
                Strings.StringTable.DecodeString(819603054 << 1 ^ 1639315220),
                Strings.StringTable.DecodeString(-1286694778 ^ -1286659234),
                Strings.StringTable.DecodeString(-261006555 ^ -261008337),
                Strings.StringTable.DecodeString(1359509604 ^ 1359594380),
                Strings.StringTable.DecodeString(-160822471 ^ -160714549),
                Strings.StringTable.DecodeString(~-384261936 ^ 384230205),
                "",
                Strings.StringTable.DecodeString(-1158572094 ^ -1158665246),
                Strings.StringTable.DecodeString(-160561836 ^ -160450182)
            }
        }), new Func<List<ValdaLor.Forms.ExcelRow>, bool, bool>(ImportBasicRows));
        // Position 0 holds the text ImportBasicRows uses to find or create a group. When it is
        // empty, the row goes to group 1 without a lookup.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(262291357 ^ 262375315), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 1 is the first key used to look for an existing record, and it is also written
        // into the record. Positions 1 and 2 are the only fields in this layout that pass false as
        // the second argument, and each of them carries a non-empty third argument.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-423195050 ^ -423152052), false, Strings.StringTable.DecodeString(-1280663071 ^ -1280631333), null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 2, together with positions 3 and 6, forms the fallback lookup that
        // ImportBasicRows tries only when position 1 matched nothing. It is also the first cell
        // value bound in both the insert and the update.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-160822471 ^ -160797433), false, Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930096137), null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 3 and 4 are stored as plain text. Position 3 also takes part in the fallback
        // lookup.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659065855), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-441597961 ^ -441710661), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 5 carries TranslateThreeWayCode, so any input other than its two known codes
        // becomes an empty string. ImportBasicRows applies the same method to Values[5] before
        // binding it.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(878511540 ^ 878493162), true, Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731327152), new Func<string, object>(TranslateThreeWayCode), ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 6 is the third key of the fallback lookup and is stored as plain text.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731325978), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 7 through 19 have no translator and are bound as raw strings. They are bound
        // in a different order from their positions, for example 19 comes right after 9, so the
        // binding order in ImportBasicRows follows the command text and not this list.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-868877993 ^ -868901053), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725089704), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1016612450 ^ -1016725248), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-515668498 ^ -515643874), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168150719), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1570727199 ^ -1570724117), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267234874), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41867624), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-398828429 ^ -398728009), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10697025), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1171746805 ^ -1171707689), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(560960591 << 4 ^ 385449756), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423701335), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 20 carries TranslateFlagCode, which reduces any input to one of two results.
        // ImportBasicRows applies it to Values[20].
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1124414456 ^ 1124371196), true, Strings.StringTable.DecodeString(352834307 ^ 352742977), new Func<string, object>(TranslateFlagCode), ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 21 through 26 are written unchanged and bound in position order, just after
        // the flag value.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(819603054 << 1 ^ 1639314892), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-549369530 ^ -549392266), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151106362), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-160822471 ^ -160714169), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930095365), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1229722085 ^ 1229826133), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 27 carries TranslateSwitchCode, which ImportBasicRows applies to Values[27]
        // before binding.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659065461), true, Strings.StringTable.DecodeString(-949906021 ^ -949999533), new Func<string, object>(TranslateSwitchCode), ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 28 is the last field. The wizard's rows therefore hold 29 values, and
        // ImportBasicRows reads up to Values[28].
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10652967), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // ShowDialog blocks until the wizard closes and its DialogResult is discarded. The
        // import's effect reaches the caller only through the database and the AddResult and Desc
        // set on each ExcelRow.
        new ValdaLor.Forms.ExcelImportWizardForm(excelData).ShowDialog();
    }
    /// <summary>
    /// Follows the same steps as ShowBasicImportWizard with 53 fields and ImportFullRows as the
    /// delegate. Positions 38, 48 and 49 are declared as dates, and more fields carry translators.
    /// Field order is fixed by the Values indices used in ImportFullRows, so any change to this
    /// list must be mirrored there.
    /// </summary>
    public static void ShowFullImportWizard()
    {
        // The table is two rows of 53 entries, matching the 53 fields added below. In the second
        // row, positions 29, 36, 46, 49 and 52 are empty strings. As in the basic wizard, the
        // array is wrapped in unchecked so that constant key arithmetic exceeding the Int32 range
        // still compiles.
        ValdaLor.Forms.ExcelData excelData = new ValdaLor.Forms.ExcelData(unchecked(new string[,] {
            {
                Strings.StringTable.DecodeString(-545646621 - 1229049632 ^ -1774587699),
                Strings.StringTable.DecodeString(878511540 ^ 878493102),
                Strings.StringTable.DecodeString(-160561836 ^ -160537750),
                Strings.StringTable.DecodeString(1229722085 ^ 1229826517),
                Strings.StringTable.DecodeString(-1016157032 ^ -1016130348),
                Strings.StringTable.DecodeString(1889313092 ^ 1889345284),
                Strings.StringTable.DecodeString(1604813102 ^ 1604730750),
                Strings.StringTable.DecodeString(1579497810 ^ 1579450636),
                Strings.StringTable.DecodeString(317989594 + -1406599977 ^ -1088642623),
                Strings.StringTable.DecodeString(-515668498 ^ -515753114),
                Strings.StringTable.DecodeString(-1866401310 ^ -1866424330),
                Strings.StringTable.DecodeString(-423195050 ^ -423152086),
                Strings.StringTable.DecodeString(466087154 << 5 ^ 2029790932),
                Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937659928),
                Strings.StringTable.DecodeString(1124414456 ^ 1124423226),
                Strings.StringTable.DecodeString(-160822471 ^ -160798519),
                Strings.StringTable.DecodeString(317989594 + -1406599977 ^ -1088642793),
                Strings.StringTable.DecodeString(-1121858985 ^ -1121946477),
                Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937658456),
                Strings.StringTable.DecodeString(-160822471 ^ -160798417),
                Strings.StringTable.DecodeString(-1294557033 ^ -1294524525),
                Strings.StringTable.DecodeString(-1131156318 ^ -1131261056),
                Strings.StringTable.DecodeString(-489308932 ^ -489421892),
                Strings.StringTable.DecodeString(1609719594 ^ 1609820142),
                Strings.StringTable.DecodeString(-526662689 ^ -526659979),
                Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972740453),
                Strings.StringTable.DecodeString(878511540 ^ 878493032),
                Strings.StringTable.DecodeString(-1351549043 ^ -1351564191),
                Strings.StringTable.DecodeString(312966088 ^ 312919220),
                Strings.StringTable.DecodeString(-(1965180882) ^ -1965293348),
                Strings.StringTable.DecodeString(-777286612 ^ -777374424),
                Strings.StringTable.DecodeString(-1716330617 ^ -1716296041),
                Strings.StringTable.DecodeString(1288174194 - -1076671219 ^ -1930095531),
                Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995535582),
                Strings.StringTable.DecodeString(-962317642 ^ -962229304),
                Strings.StringTable.DecodeString(1085373796 << 3 ^ 92951230),
                Strings.StringTable.DecodeString(-1866401310 ^ -1866383278),
                Strings.StringTable.DecodeString(-1121858985 ^ -1121946169),
                Strings.StringTable.DecodeString(1889313092 ^ 1889345252),
                Strings.StringTable.DecodeString(-1914266493 ^ -1914232005),
                Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878038320),
                Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972740579),
                Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167102919),
                Strings.StringTable.DecodeString(-(-403850366) ^ 403932258),
                Strings.StringTable.DecodeString(1933115974 << 2 ^ -857355986),
                Strings.StringTable.DecodeString(-(1965180882) ^ -1965262724),
                Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753468466),
                Strings.StringTable.DecodeString(137152807 ^ 137169245),
                Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499888015),
                Strings.StringTable.DecodeString(-261490813 ^ -261605579),
                Strings.StringTable.DecodeString(560960591 << 4 ^ 385416522),
                Strings.StringTable.DecodeString(579874084 ^ 579966184),
                Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937686610)
            },
            {
                Strings.StringTable.DecodeString(1387273218 + -1884171754 ^ -497012996),
                Strings.StringTable.DecodeString(-(1149491805) ^ -1149497295),
                Strings.StringTable.DecodeString(541631300 ^ 541661878),
                Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725089474),
                Strings.StringTable.DecodeString(137152807 ^ 137196331),
                Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725122982),
                Strings.StringTable.DecodeString(1229722085 ^ 1229836573),
                Strings.StringTable.DecodeString(337340639 >> 5 ^ 10578438),
                Strings.StringTable.DecodeString(1359509604 ^ 1359591776),
                Strings.StringTable.DecodeString(~-637625197 ^ 637625520),
                Strings.StringTable.DecodeString(-192258647 ^ -192255883),
                Strings.StringTable.DecodeString(~397402373 ^ -397399284),
                Strings.StringTable.DecodeString(491680501 >> 1 ^ 245828774),
                Strings.StringTable.DecodeString(1914569522 ^ 1914681722),
                Strings.StringTable.DecodeString(1111396599 ^ 1111435891),
                Strings.StringTable.DecodeString(~422466134 ^ -422570043),
                Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995545750),
                Strings.StringTable.DecodeString(-356551283 ^ -356600659),
                Strings.StringTable.DecodeString(1229722085 ^ 1229836455),
                Strings.StringTable.DecodeString(-(-403850366) ^ 403932464),
                Strings.StringTable.DecodeString(541631300 ^ 541680168),
                Strings.StringTable.DecodeString(1358607290 + 1891933152 ^ -1044476386),
                Strings.StringTable.DecodeString(~1174663199 ^ -1174555440),
                Strings.StringTable.DecodeString(~397402373 ^ -397302348),
                Strings.StringTable.DecodeString(1914569522 ^ 1914681408),
                Strings.StringTable.DecodeString(84961653 ^ 85043429),
                Strings.StringTable.DecodeString(-1286694778 ^ -1286659078),
                Strings.StringTable.DecodeString(-160822471 ^ -160707939),
                Strings.StringTable.DecodeString(-341752350 ^ -341801950),
                "",
                Strings.StringTable.DecodeString(1229722085 ^ 1229826605),
                Strings.StringTable.DecodeString(312966088 ^ 312918032),
                Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451236401),
                Strings.StringTable.DecodeString(~-1828856363 ^ 1828952514),
                Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896246934),
                Strings.StringTable.DecodeString(~943498640 ^ -943528323),
                "",
                Strings.StringTable.DecodeString(-192258647 ^ -192177037),
                Strings.StringTable.DecodeString(-(1149491805) ^ -1149377463),
                Strings.StringTable.DecodeString(-777286612 ^ -777368018),
                Strings.StringTable.DecodeString(1914569522 ^ 1914683168),
                Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877920438),
                Strings.StringTable.DecodeString(2062025080 - -809349347 ^ -1423675307),
                Strings.StringTable.DecodeString(-(-1972509237) ^ 1972623383),
                Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946727262),
                Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995545520),
                "",
                Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1488017971),
                Strings.StringTable.DecodeString(1914569522 ^ 1914683750),
                "",
                Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882531008),
                Strings.StringTable.DecodeString(-332239393 << 6 ^ 211471342),
                ""
            }
        }), new Func<List<ValdaLor.Forms.ExcelRow>, bool, bool>(ImportFullRows));
        // Position 0 is the group text. ImportFullRows treats an empty value as group 1 and
        // otherwise looks it up or creates it with type 2.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731326060), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 1 to 3 are the only fields in this layout that pass false as the second
        // argument, each with a non-empty third argument. Position 1 is also the single key used
        // to look for an existing record.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168199015), false, Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269878395), null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-192258647 ^ -192267369), false, Strings.StringTable.DecodeString(76456819 >> 5 ^ 2476425), null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1294557033 ^ -1294526297), false, Strings.StringTable.DecodeString(-1914266493 ^ -1914232815), null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 4 and most positions without a translator are bound to the insert and update
        // commands as raw strings.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1085373796 << 3 ^ 92951404), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 5 uses TranslateThreeWayCode here as in the basic layout. ImportFullRows
        // applies it to Values[5], so unknown text is stored as an empty string.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15805756), true, Strings.StringTable.DecodeString(1933115974 << 2 ^ -857355404), new Func<string, object>(TranslateThreeWayCode), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842932063), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1716330617 ^ -1716340333), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1453859353 ^ 1453955725), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211472222), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(541631300 ^ 541638836), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972754371), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1897361388 ^ 1897320876), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1897361388 ^ 1897320892), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-441597961 ^ -441712457), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073086889), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(593800358 ^ 593797388), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211472156), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1111396599 ^ 1111403291), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973734139), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 20 uses TranslateTwoWayCode, which this layout uses in place of the basic
        // layout's flag at the same position. ImportFullRows applies it to Values[20].
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(466087154 << 5 ^ 2029789232), true, Strings.StringTable.DecodeString(-949906021 ^ -949987517), new Func<string, object>(TranslateTwoWayCode), ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 21 goes through NormalizeNumber. Text that is not an Int32 is stored as the
        // string 0, and a value such as 007 is stored as 7.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1938386198 ^ 1938346910), true, Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842909807), new Func<string, object>(NormalizeNumber), ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 22 uses TranslateListCodeA. ImportFullRows binds Values[26] before this value,
        // so binding order again follows the command text and not the position.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(~-637625197 ^ 637590986), true, Strings.StringTable.DecodeString(~943498640 ^ -943547943), new Func<string, object>(TranslateListCodeA), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972610289), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118442973), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930113165), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142800259), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267136278), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1434207715 ^ 1434319553), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(~-1828856363 ^ 1828952792), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 30 carries TranslateFlagCode. In the basic layout the flag sits at position 20,
        // so the two import methods read it from different indices.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044449634), true, Strings.StringTable.DecodeString(-423195050 ^ -423152876), new Func<string, object>(TranslateFlagCode), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-579774131 ^ -579805091), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1609719594 ^ 1609819674), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053733962), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-526662689 ^ -526746975), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1690723218 ^ -1690819088), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1359509604 ^ 1359593940), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(84961653 ^ 85055205), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 38 is declared as a date. ImportFullRows casts a non-empty Values[38] to
        // DateTime, so a value that arrives as any other type makes the row fail. A value equal to
        // today's date is replaced by the fixed 1900 default.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(791183004 ^ 791265596), true, Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499332523), null, ValdaLor.Forms.ExcelDataType.Date, ""));
        // Position 39 uses TranslateListCodeB, the largest lookup, with 18 known inputs.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1933115974 << 2 ^ -857360736), true, Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142774255), new Func<string, object>(TranslateListCodeB), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106527414), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 41 to 45 use TranslateListCodeC through TranslateListCodeG in order.
        // ImportFullRows binds each of the results in that same sequence.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942851597), true, Strings.StringTable.DecodeString(-659741945 ^ -659757425), new Func<string, object>(TranslateListCodeC), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-261006555 ^ -261055705), true, Strings.StringTable.DecodeString(1106517094 ^ 1106631278), new Func<string, object>(TranslateListCodeD), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1094386370 ^ -1094370014), true, Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044477608), new Func<string, object>(TranslateListCodeE), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-341752350 ^ -341801516), true, Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31960884), new Func<string, object>(TranslateListCodeF), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1016612450 ^ -1016694324), true, Strings.StringTable.DecodeString(-962317642 ^ -962202176), new Func<string, object>(TranslateListCodeG), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(1897361388 ^ 1897312138), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Position 47 is the second field normalized as an integer, and it is converted in the
        // same way as position 21.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-489308932 ^ -489390970), true, Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581954612), new Func<string, object>(NormalizeNumber), ValdaLor.Forms.ExcelDataType.String, ""));
        // Positions 48 and 49 are dates handled like position 38. Each one falls back to the 1900
        // default when it is empty or equals today's date.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(-1158572094 ^ -1158654124), true, Strings.StringTable.DecodeString(-614054626 ^ -613973628), null, ValdaLor.Forms.ExcelDataType.Date, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(~-637625197 ^ 637576154), true, Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31960610), null, ValdaLor.Forms.ExcelDataType.Date, ""));
        // Position 50 uses TranslateSwitchCode. Positions 51 and 52 that follow are stored as raw
        // strings.
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423701023), true, Strings.StringTable.DecodeString(-583195304 ^ -583231344), new Func<string, object>(TranslateSwitchCode), ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774587633), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        excelData.Fields.Add(new ValdaLor.Forms.ExcelField(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423674749), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // The wizard opens modally. As with the basic wizard, the outcome is not returned here and
        // is visible only on the rows and in the database.
        new ValdaLor.Forms.ExcelImportWizardForm(excelData).ShowDialog();
    }
    /// <summary>
    /// Writes each valid row to the database and always returns true when it completes. Success or
    /// failure is reported per row through AddResult (Insert, Update, Ignored or Fail) and Desc.
    /// Invalid rows keep whatever AddResult they had. When an existing record is found,
    /// overwriteExisting chooses between an update and leaving the record untouched. An exception
    /// raised outside the per-row try, for example by OpenConnection, is not caught and propagates
    /// to the caller.
    /// </summary>
    private static bool ImportBasicRows(List<ValdaLor.Forms.ExcelRow> ds, bool overwriteExisting)
    {
        // memId is reset at the start of every row. groupId is reassigned on every path before it
        // is bound, so no value leaks from the previous row.
        int memId = 0;
        int groupId = 0;
        // The connection must be open before any command runs. It stays open across all rows and
        // is closed only after the loop.
        ValdaLor.Code.Utils.OpenConnection();
        System.Data.OleDb.OleDbDataReader dr;
        // iCountForHR holds the last id handed out to a new record in this call. The value read
        // here is the starting point, and each insert adds one.
        int iCountForHR = 0;
        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(819603054 << 1 ^ 1639285906), Persistence.DatabaseHelper.Connection);
        try
        {
            // The (int) cast unboxes the scalar, so it succeeds only for a boxed Int32. A DBNull,
            // a null or a boxed Int64 throws, and the empty catch leaves the counter at 0, so the
            // first new record gets 1. Example: a scalar of 120 makes the first inserted record
            // 121 and the next 122.
            iCountForHR = (int)cmd.ExecuteScalar();
        }
        catch
        {
        }
        // groupCount plays the same role for groups. It is seeded once and then advanced in memory
        // for each group created during this call.
        int groupCount = 0;
        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882542086), Persistence.DatabaseHelper.Connection);
        try
        {
            // The same unboxing rule applies: any non-Int32 or empty scalar leaves groupCount at
            // 0, and the first group created gets 1.
            groupCount = (int)cmd.ExecuteScalar();
        }
        catch
        {
        }
        // The loop runs by index so that the result can be written back onto the same ExcelRow
        // object that the wizard passed in.
        for (int ij = 0; ij < ds.Count; ij++)
        {
            // Rows marked invalid are skipped completely. No query runs for them, and their
            // AddResult and Desc are left unchanged.
            if (ds[ij].IsValid)
            {
                // Resetting memId matters because the insert-or-update decision tests memId == 0.
                // A value left over from the previous row would send this row to the update branch
                // with the wrong record id.
                memId = 0;
                // Everything for one row runs inside this try. A failure marks only this row as
                // Fail and the loop continues. Statements that already ran for the row are not
                // undone, so a group created just before a failing insert stays in the database.
                try
                {
                    // The (string) cast throws for a non-string value, which sends the row to the
                    // catch. A null passes the cast, does not equal the empty string, and goes on
                    // to the lookup. An empty group text skips the lookup and uses group 1.
                    if ((string)ds[ij].Values[0] == "")
                    {
                        groupId = 1;
                    }
                    else
                    {
                        // Looks up the group by the row's text. The OleDb provider binds
                        // parameters by position, so the order of AddWithValue calls, and not the
                        // parameter names, must match the placeholders in the command text.
                        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400433666), Persistence.DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937688876), (string)ds[ij].Values[0]);
                        dr = cmd.ExecuteReader();
                        // Only the first returned row is read. If several groups match, the first
                        // one the query yields is used. The id column is unboxed as Int32, so
                        // another type throws and fails the row.
                        if (dr.HasRows)
                        {
                            dr.Read();
                            groupId = (int)dr[Strings.StringTable.DecodeString(-1716330617 ^ -1716361129)];
                        }
                        else
                        {
                            // No match leaves groupId at 0, which is the signal to create the
                            // group just below.
                            groupId = 0;
                        }
                        // The reader is closed before the connection is reused for the next
                        // command, whichever branch was taken.
                        dr.Close();
                        if (groupId == 0)
                        {
                            // The counter is advanced before the insert, so the new group gets the
                            // next number after the seeded value. Example: with groupCount seeded
                            // at 4, two rows naming different unknown groups create groups 5 and
                            // 6. If the insert throws, the number is still consumed and the next
                            // new group skips it.
                            groupCount++;
                            cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-549369530 ^ -549420928), Persistence.DatabaseHelper.Connection);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-962317642 ^ -962201494), groupCount);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-949906021 ^ -949986247), (string)ds[ij].Values[0]);
                            // The constant 1 is bound as the third value of the group insert.
                            // ImportFullRows binds 2 in the same slot, so the two layouts create
                            // groups that differ in this value.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(473641298 << 5 ^ -2023235396), 1);
                            cmd.ExecuteNonQuery();
                            // The row continues with the number it has just inserted, without
                            // reading it back from the database.
                            groupId = groupCount;
                        }
                    }
                    // The first record lookup uses Values[1] alone. A match sets memId, and no
                    // match leaves it at 0.
                    cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(491680501 >> 1 ^ 245822042), Persistence.DatabaseHelper.Connection);
                    cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1487967823), (string)ds[ij].Values[1]);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        // As with groups, only the first matching row is read, and its id is
                        // unboxed as Int32.
                        memId = (int)dr[Strings.StringTable.DecodeString(-423195050 ^ -423149824)];
                    }
                    dr.Close();
                    // The fallback runs only when Values[1] found nothing. It tries to identify
                    // the record by Values[2], Values[3] and Values[6] together, which lets a
                    // record be matched even when its position 1 text differs.
                    if (memId == 0)
                    {
                        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-1016612450 ^ -1016696284), Persistence.DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774615541), (string)ds[ij].Values[2]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(579874084 ^ 579985862), (string)ds[ij].Values[3]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1016612450 ^ -1016695654), (string)ds[ij].Values[6]);
                        // The reader handles the fallback result in the same way, taking the first
                        // row's id, or leaving memId at 0 when there are no rows.
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            memId = (int)dr[Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10651069)];
                        }
                        dr.Close();
                    }
                    // memId is still 0 only when both lookups failed, so the row is inserted as a
                    // new record.
                    if (memId == 0)
                    {
                        // The increment happens before ExecuteNonQuery. A failed insert therefore
                        // still uses up a number, and the next successful insert leaves a gap.
                        // Example: seeded at 120, if the first insert fails, the next new record
                        // is 122.
                        iCountForHR = iCountForHR + 1;
                        // The insert binds 41 values by position: the new id first, then cell
                        // values in the order the command expects, group id, translated codes,
                        // constants, eight empty strings, the current user's id, and the remaining
                        // cells. Reordering any AddWithValue call shifts every later value into
                        // the wrong column.
                        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-1294557033 ^ -1294504523), Persistence.DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-777286612 ^ -777366522), iCountForHR);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~-637625197 ^ 637579172), (string)ds[ij].Values[2]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-489308932 ^ -489397060), (string)ds[ij].Values[7]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(541631300 ^ 541683264), (string)ds[ij].Values[6]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-489308932 ^ -489397084), (string)ds[ij].Values[8]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1889313092 ^ 1889368372), (string)ds[ij].Values[9]);
                        // Values[19] is bound here, between Values[9] and the group id. The
                        // binding order follows the command's placeholders and not the field
                        // positions.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1938386198 ^ 1938339226), (string)ds[ij].Values[19]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-659741945 ^ -659756581), groupId);
                        // The three-way code is translated here instead of being bound raw. Text
                        // that matches neither known code is stored as an empty string.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1609719594 ^ 1609795468), TranslateThreeWayCode((string)ds[ij].Values[5]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1280663071 ^ -1280607905), (string)ds[ij].Values[11]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2469317), (string)ds[ij].Values[12]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41859276), (string)ds[ij].Values[13]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15813696), (string)ds[ij].Values[18]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-583195304 ^ -583205872), (string)ds[ij].Values[10]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-962317642 ^ -962204712), (string)ds[ij].Values[16]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415741851), (string)ds[ij].Values[14]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1716330617 ^ -1716320719), (string)ds[ij].Values[15]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995543642), (string)ds[ij].Values[17]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106499800), (string)ds[ij].Values[1]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(491680501 >> 1 ^ 245822872), (string)ds[ij].Values[3]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842907355), (string)ds[ij].Values[4]);
                        // The next two slots get fixed strings from the string table and are not
                        // taken from the row, so every inserted record receives the same values
                        // there.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423677371), Strings.StringTable.DecodeString(84961653 ^ 85043313));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(173215339 ^ 173200469), Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965178894));
                        // Eight slots are bound to empty strings, so an inserted record always
                        // starts with these columns blank whatever the spreadsheet holds.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528653978), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423677403), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-659741945 ^ -659752539), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1124414456 ^ 1124395320), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(791183004 ^ 791258236), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(262291357 ^ 262399131), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(262291357 ^ 262399107), "");
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106503744), "");
                        // The id of the user running the import is stored with each inserted
                        // record.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(579874084 ^ 579991166), ValdaLor.Classes.User.CurrentUser.ID);
                        // The flag cell is reduced by TranslateFlagCode to one of two values
                        // before it is stored.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415742311), TranslateFlagCode((string)ds[ij].Values[20]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(819603054 << 1 ^ 1639290696), (string)ds[ij].Values[21]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1897361388 ^ 1897313362), (string)ds[ij].Values[22]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168191129), (string)ds[ij].Values[23]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1145250158 ^ 1145240936), (string)ds[ij].Values[24]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-489308932 ^ -489398050), (string)ds[ij].Values[25]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(819603054 << 1 ^ 1639289056), (string)ds[ij].Values[26]);
                        // TranslateSwitchCode maps position 27 to one of its two results. Any text
                        // other than its single known code gets the fallback.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -497012158), TranslateSwitchCode((string)ds[ij].Values[27]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(560960591 << 4 ^ 385390724), (string)ds[ij].Values[28]);
                        cmd.ExecuteNonQuery();
                        // Insert is recorded only after ExecuteNonQuery returns. If that call
                        // throws, the catch sets Fail instead.
                        ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }
                    else
                    {
                        // An existing record is changed only when the caller asked to overwrite.
                        // Otherwise the row is reported as Ignored.
                        if (overwriteExisting)
                        {
                            // The update binds the same 41 values in the same order as the insert,
                            // except that there is no new id at the front and memId comes last.
                            // The positional binding has to keep this exact sequence to line up
                            // with the command.
                            cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-399512616 ^ -399624382), Persistence.DatabaseHelper.Connection);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731298478), (string)ds[ij].Values[2]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1171746805 ^ -1171699637), (string)ds[ij].Values[7]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399989969), (string)ds[ij].Values[6]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1914569522 ^ 1914690410), (string)ds[ij].Values[8]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-341752350 ^ -341795438), (string)ds[ij].Values[9]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1716330617 ^ -1716320501), (string)ds[ij].Values[19]);
                            // The resolved groupId is bound here too, so an overwrite can move the
                            // record to the group named in the spreadsheet, including group 1 when
                            // the group text is empty.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(593800358 ^ 593847930), groupId);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-659741945 ^ -659752031), TranslateThreeWayCode((string)ds[ij].Values[5]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(791183004 ^ 791258658), (string)ds[ij].Values[11]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1690723218 ^ -1690811216), (string)ds[ij].Values[12]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(491680501 >> 1 ^ 245817458), (string)ds[ij].Values[13]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972730659), (string)ds[ij].Values[18]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073111077), (string)ds[ij].Values[10]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499329119), (string)ds[ij].Values[16]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1171746805 ^ -1171699301), (string)ds[ij].Values[14]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1158572094 ^ -1158656396), (string)ds[ij].Values[15]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142775099), (string)ds[ij].Values[17]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1351549043 ^ -1351535571), (string)ds[ij].Values[1]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-868877993 ^ -868993611), (string)ds[ij].Values[3]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-549369530 ^ -549416770), (string)ds[ij].Values[4]);
                            // The constant strings and the eight empty strings below are written
                            // again, so overwriting resets those columns even if they were changed
                            // after the earlier import.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(289490046 ^ 289447520), Strings.StringTable.DecodeString(169608767 ^ 169723707));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(173215339 ^ 173200469), Strings.StringTable.DecodeString(~1174663199 ^ -1174665156));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-777286612 ^ -777365898), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937684216), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-441597961 ^ -441686699), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(173215339 ^ 173200555), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793972780), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878029304), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-399512616 ^ -399626042), "");
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-583195304 ^ -583205280), "");
                            // The current user's id is written again, so an update stores the id
                            // of whoever ran the latest import.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1716330617 ^ -1716321059), ValdaLor.Classes.User.CurrentUser.ID);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-777286612 ^ -777365696), TranslateFlagCode((string)ds[ij].Values[20]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-614054626 ^ -613966198), (string)ds[ij].Values[21]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400438598), (string)ds[ij].Values[22]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(173215339 ^ 173200783), (string)ds[ij].Values[23]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(352834307 ^ 352718597), (string)ds[ij].Values[24]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1938386198 ^ 1938338100), (string)ds[ij].Values[25]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-441597961 ^ -441687093), (string)ds[ij].Values[26]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973725661), TranslateSwitchCode((string)ds[ij].Values[27]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1351549043 ^ -1351539719), (string)ds[ij].Values[28]);
                            // memId is bound last. It is the id found by either lookup, and it
                            // identifies the record that the update changes.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~943498640 ^ -943553979), memId);
                            cmd.ExecuteNonQuery();
                            // Update is recorded only after the command returns without throwing.
                            ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            // Nothing is written for the record in this case, although a group
                            // created earlier for this row has already been inserted.
                            ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                }
                catch
                {
                    // The exception itself is discarded. The row gets Fail and a fixed description
                    // from the string table, so every failure cause shows the same text.
                    ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    ds[ij].Desc = Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403940214);
                }
            }
        }
        // The connection is closed only after every row has been processed.
        Persistence.DatabaseHelper.Connection.Close();
        // The return value is true whenever the loop finishes, even when every row failed. Callers
        // must read AddResult on each row to learn what happened.
        return true;
    }
    /// <summary>
    /// Follows the same flow as ImportBasicRows over 53 values, with these differences. An existing
    /// record is found only by Values[1], and there is no fallback lookup. New groups are created
    /// with type value 2. Three date cells are converted before the insert-or-update branch. More
    /// cells go through the translator methods. The insert and the update each bind 55 values.
    /// </summary>
    private static bool ImportFullRows(List<ValdaLor.Forms.ExcelRow> ds, bool overwriteExisting)
    {
        int memId = 0;
        int groupId = 0;
        ValdaLor.Code.Utils.OpenConnection();
        System.Data.OleDb.OleDbDataReader dr;
        // Seeds iCountForHR as the basic import does. A scalar that is not a boxed Int32 leaves it
        // at 0, and numbering then starts at 1.
        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10566758), Persistence.DatabaseHelper.Connection);
        int iCountForHR = 0;
        try
        {
            iCountForHR = (int)cmd.ExecuteScalar();
        }
        catch
        {
        }
        int groupCount = 0;
        // Seeds groupCount for new groups. It follows the same unboxing rule and the same fallback
        // to 0.
        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(541631300 ^ 541682654), Persistence.DatabaseHelper.Connection);
        try
        {
            groupCount = (int)cmd.ExecuteScalar();
        }
        catch
        {
        }
        for (int ij = 0; ij < ds.Count; ij++)
        {
            if (ds[ij].IsValid)
            {
                // memId is cleared for each row so that a previous row's match cannot turn this
                // row into an update.
                memId = 0;
                try
                {
                    // An empty group text means group 1. Any other text is looked up and created
                    // if missing, in the same way as the basic import.
                    if ((string)ds[ij].Values[0] == "")
                    {
                        groupId = 1;
                    }
                    else
                    {
                        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-423195050 ^ -423147860), Persistence.DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1121858985 ^ -1121975307), (string)ds[ij].Values[0]);
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            // Only the first matching group is read, and its id must unbox as
                            // Int32.
                            groupId = (int)dr[Strings.StringTable.DecodeString(~943498640 ^ -943460929)];
                        }
                        else
                        {
                            groupId = 0;
                        }
                        dr.Close();
                        if (groupId == 0)
                        {
                            // Advances the in-memory group counter before the insert, so groups
                            // created in one call get consecutive numbers after the seeded value.
                            groupCount++;
                            cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(1085373796 << 3 ^ 92938982), Persistence.DatabaseHelper.Connection);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(466087154 << 5 ^ 2029802652), groupCount);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(169608767 ^ 169725853), (string)ds[ij].Values[0]);
                            // Binds 2 where the basic import binds 1. This is how groups created
                            // from the full layout differ from those created by the basic one.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528649788), 2);
                            cmd.ExecuteNonQuery();
                            groupId = groupCount;
                        }
                    }
                    // The single record lookup uses Values[1]. Unlike ImportBasicRows, a row whose
                    // position 1 matches nothing is always inserted as new, even if a record with
                    // the same other details exists.
                    cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-659741945 ^ -659766165), Persistence.DatabaseHelper.Connection);
                    cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(352834307 ^ 352721059), (string)ds[ij].Values[1]);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        memId = (int)dr[Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168183953)];
                    }
                    dr.Close();
                    // Each date starts from the fixed 1900 default. The default is kept when the
                    // cell is empty or holds exactly today's date, so an import cannot store
                    // today's date in these slots. The dates are computed before the branch so
                    // that the insert and the update bind the same values.
                    System.DateTime firstDate = new System.DateTime(1900, 1, 1);
                    // ToString is called on the raw value, so a null cell throws and the row
                    // fails. A non-empty value that is not a DateTime fails the cast below and
                    // also ends in Fail.
                    if (ds[ij].Values[38].ToString() != "")
                    {
                        // Comparing with DateTime.Today checks the time part as well. A value
                        // carrying today's date plus a time of day is therefore kept, and only an
                        // exact midnight value is replaced by the default.
                        if ((System.DateTime)ds[ij].Values[38] != System.DateTime.Today)
                        {
                            firstDate = (System.DateTime)ds[ij].Values[38];
                        }
                    }
                    // Position 48 follows the same rule as position 38: empty or exactly today
                    // keeps the default, and any other DateTime is used as it is.
                    System.DateTime secondDate = new System.DateTime(1900, 1, 1);
                    if (ds[ij].Values[48].ToString() != "")
                    {
                        if ((System.DateTime)ds[ij].Values[48] != System.DateTime.Today)
                        {
                            secondDate = (System.DateTime)ds[ij].Values[48];
                        }
                    }
                    // Position 49 follows the same rule, and its result is bound as the last date
                    // in both commands.
                    System.DateTime thirdDate = new System.DateTime(1900, 1, 1);
                    if (ds[ij].Values[49].ToString() != "")
                    {
                        if ((System.DateTime)ds[ij].Values[49] != System.DateTime.Today)
                        {
                            thirdDate = (System.DateTime)ds[ij].Values[49];
                        }
                    }
                    // No record matched Values[1], so the row becomes a new record that takes the
                    // next number from iCountForHR.
                    if (memId == 0)
                    {
                        // The increment comes before the insert. Example: seeded at 300, the first
                        // new record is 301, and if that insert throws, the next success is 302.
                        iCountForHR = iCountForHR + 1;
                        // The insert binds 55 values by position: the new id, then the cells,
                        // group id, translated codes, dates and the user id, in the order the
                        // command expects. Keep this order in step with the update below, which
                        // repeats it minus the leading id and plus memId at the end.
                        cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(-1914266493 ^ -1914211197), Persistence.DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10552172), iCountForHR);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168193973), (string)ds[ij].Values[2]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-399512616 ^ -399625320), (string)ds[ij].Values[7]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-261490813 ^ -261604729), (string)ds[ij].Values[6]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-962317642 ^ -962204946), (string)ds[ij].Values[8]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~1174663199 ^ -1174546544), (string)ds[ij].Values[9]);
                        // Values[29] takes the slot that the basic import fills with Values[19].
                        // Values[19] is bound much later in this method.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267143838), (string)ds[ij].Values[29]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(169608767 ^ 169725155), groupId);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1280663071 ^ -1280607929), TranslateThreeWayCode((string)ds[ij].Values[5]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659057521), (string)ds[ij].Values[11]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878029344), (string)ds[ij].Values[12]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1579497810 ^ 1579475034), (string)ds[ij].Values[13]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10551908), (string)ds[ij].Values[18]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1570727199 ^ -1570683991), (string)ds[ij].Values[10]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(878511540 ^ 878501082), (string)ds[ij].Values[16]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1609719594 ^ 1609795258), (string)ds[ij].Values[14]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-515668498 ^ -515744680), (string)ds[ij].Values[15]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725081312), (string)ds[ij].Values[17]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499885241), (string)ds[ij].Values[1]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659052333), (string)ds[ij].Values[3]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399992877), (string)ds[ij].Values[4]);
                        // The two-way translation of position 20 replaces the basic layout's flag
                        // here. The flag in this layout comes from position 30.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1579497810 ^ 1579475788), TranslateTwoWayCode((string)ds[ij].Values[20]));
                        // NormalizeNumber turns position 21 into integer text. Example: a cell of
                        // 42 with surrounding spaces becomes 42, 3.5 becomes 0, and a value beyond
                        // Int32 becomes 0.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31961222), NormalizeNumber((string)ds[ij].Values[21]));
                        // Values[26] is bound ahead of Values[22] to Values[25], so again the
                        // binding order follows the command and not the field positions.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793972886), (string)ds[ij].Values[26]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-949906021 ^ -949989403), TranslateListCodeA((string)ds[ij].Values[22]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451346329), (string)ds[ij].Values[23]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913057068), (string)ds[ij].Values[24]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882538624), (string)ds[ij].Values[25]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1579497810 ^ 1579475540), (string)ds[ij].Values[19]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1124414456 ^ 1124395238), (string)ds[ij].Values[27]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~-637625197 ^ 637581396), (string)ds[ij].Values[28]);
                        // The id of the user running the import is recorded on the new record.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2469441), ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659057827), TranslateFlagCode((string)ds[ij].Values[30]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~943498640 ^ -943554053), (string)ds[ij].Values[31]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~943498640 ^ -943554095), (string)ds[ij].Values[32]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 773041649), (string)ds[ij].Values[33]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151115368), (string)ds[ij].Values[34]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-160561836 ^ -160441994), (string)ds[ij].Values[35]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1016157032 ^ -1016106844), (string)ds[ij].Values[36]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267150534), (string)ds[ij].Values[37]);
                        // The dates are bound as DateTime values and not as text, so the 1900
                        // default reaches the database as a real date.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400427020), firstDate);
                        // Positions 39 and 41 to 45 each pass through their own lookup translator.
                        // Position 40 between them is stored raw.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1690723218 ^ -1690801288), TranslateListCodeB((string)ds[ij].Values[39]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(137152807 ^ 137182739), (string)ds[ij].Values[40]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(560960591 << 4 ^ 385397676), TranslateListCodeC((string)ds[ij].Values[41]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1690723218 ^ -1690801176), TranslateListCodeD((string)ds[ij].Values[42]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(878511540 ^ 878506520), TranslateListCodeE((string)ds[ij].Values[43]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499882191), TranslateListCodeF((string)ds[ij].Values[44]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1487971819), TranslateListCodeG((string)ds[ij].Values[45]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896264000), (string)ds[ij].Values[46]);
                        // Position 47 is normalized like position 21. Any non-integer text is
                        // stored as the string 0.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~1174663199 ^ -1174538332), NormalizeNumber((string)ds[ij].Values[47]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488576398), secondDate);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168182771), thirdDate);
                        // TranslateSwitchCode maps position 50 to one of two results. Positions 51
                        // and 52 follow unchanged.
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581956390), TranslateSwitchCode((string)ds[ij].Values[50]));
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-549369530 ^ -549415630), (string)ds[ij].Values[51]);
                        cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(137152807 ^ 137179529), (string)ds[ij].Values[52]);
                        cmd.ExecuteNonQuery();
                        // Insert is recorded only after the command has run without throwing.
                        ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }
                    else
                    {
                        // With overwriteExisting false, the matched record is left as it is and
                        // the row is reported as Ignored.
                        if (overwriteExisting)
                        {
                            // The update repeats the insert's value order without the leading id.
                            // Every translated code and date computed for the row is written over
                            // the existing record.
                            cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.DecodeString(1111396599 ^ 1111451711), Persistence.DatabaseHelper.Connection);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(137152807 ^ 137168367), (string)ds[ij].Values[2]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1434207715 ^ 1434295715), (string)ds[ij].Values[7]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488579300), (string)ds[ij].Values[6]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1716330617 ^ -1716320289), (string)ds[ij].Values[8]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972617797), (string)ds[ij].Values[9]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~-637625197 ^ 637582304), (string)ds[ij].Values[29]);
                            // The record is reassigned to the group resolved for this row, which
                            // is group 1 when the group text is empty.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816675143), groupId);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1609719594 ^ 1609795468), TranslateThreeWayCode((string)ds[ij].Values[5]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499329423), (string)ds[ij].Values[11]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-868877993 ^ -868998775), (string)ds[ij].Values[12]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1570727199 ^ -1570683927), (string)ds[ij].Values[13]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1094386370 ^ -1094376420), (string)ds[ij].Values[18]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142775215), (string)ds[ij].Values[10]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~-637625197 ^ 637581826), (string)ds[ij].Values[16]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1881702989 ^ -1881758685), (string)ds[ij].Values[14]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044474324), (string)ds[ij].Values[15]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~943498640 ^ -943553613), (string)ds[ij].Values[17]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1085373796 << 3 ^ 92938368), (string)ds[ij].Values[1]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1453859353 ^ 1453977339), (string)ds[ij].Values[3]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-160561836 ^ -160441172), (string)ds[ij].Values[4]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2469637), TranslateTwoWayCode((string)ds[ij].Values[20]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842907933), NormalizeNumber((string)ds[ij].Values[21]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995543516), (string)ds[ij].Values[26]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1897361388 ^ 1897313682), TranslateListCodeA((string)ds[ij].Values[22]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423677191), (string)ds[ij].Values[23]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528653824), (string)ds[ij].Values[24]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1889313092 ^ 1889368996), (string)ds[ij].Values[25]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415742221), (string)ds[ij].Values[19]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(169608767 ^ 169729313), (string)ds[ij].Values[27]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946753582), (string)ds[ij].Values[28]);
                            // The importing user's id replaces the stored one on every overwrite.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753475342), ValdaLor.Classes.User.CurrentUser.ID);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(878511540 ^ 878501592), TranslateFlagCode((string)ds[ij].Values[30]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-868877993 ^ -868998461), (string)ds[ij].Values[31]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1124414456 ^ 1124395078), (string)ds[ij].Values[32]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1570727199 ^ -1570684667), (string)ds[ij].Values[33]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1121858985 ^ -1121970607), (string)ds[ij].Values[34]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10676425), (string)ds[ij].Values[35]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045786922), (string)ds[ij].Values[36]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151125174), (string)ds[ij].Values[37]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581949836), firstDate);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972726039), TranslateListCodeB((string)ds[ij].Values[39]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1094386370 ^ -1094383094), (string)ds[ij].Values[40]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930077639), TranslateListCodeC((string)ds[ij].Values[41]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1897361388 ^ 1897306218), TranslateListCodeD((string)ds[ij].Values[42]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731313610), TranslateListCodeE((string)ds[ij].Values[43]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965273096), TranslateListCodeF((string)ds[ij].Values[44]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(~1174663199 ^ -1174538268), TranslateListCodeG((string)ds[ij].Values[45]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1134397713 ^ -1134326069), (string)ds[ij].Values[46]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1609719594 ^ 1609803630), NormalizeNumber((string)ds[ij].Values[47]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995552236), secondDate);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1434207715 ^ 1434303853), thirdDate);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1359509604 ^ 1359586366), TranslateSwitchCode((string)ds[ij].Values[50]));
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(-1294557033 ^ -1294500637), (string)ds[ij].Values[51]);
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942869825), (string)ds[ij].Values[52]);
                            // memId, the id found by the Values[1] lookup, is bound last and picks
                            // the record that the update changes.
                            cmd.Parameters.AddWithValue(Strings.StringTable.DecodeString(1604813102 ^ 1604737284), memId);
                            cmd.ExecuteNonQuery();
                            ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            // The record is left untouched, but a group created earlier for this
                            // row remains in the database.
                            ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception in the row, including a failed date cast or a non-Int32 id,
                    // ends here. The row gets Fail and a fixed description, and the loop moves on
                    // to the next row.
                    ds[ij].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    ds[ij].Desc = Strings.StringTable.DecodeString(~-637625197 ^ 637568100);
                }
            }
        }
        // The connection is closed once, after every row has been handled.
        Persistence.DatabaseHelper.Connection.Close();
        // The return value is true whenever the loop completes, and per-row results are carried
        // only by AddResult and Desc.
        return true;
    }
    /// <summary>
    /// Reduces any input to one of two results. Text equal to the single known code gets the first
    /// result, and everything else, including null and text differing only in case, gets the
    /// second, because == on strings is an ordinal, case-sensitive comparison.
    /// </summary>
    private static object TranslateTwoWayCode(string c)
    {
        if (c == Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106611302))
        {
            return Strings.StringTable.DecodeString(579874084 ^ 580004410);
        }
        else
        {
            return Strings.StringTable.DecodeString(791183004 ^ 791265176);
        }
    }
    /// <summary>
    /// Maps two known codes to their stored values. Any other input, including null, yields an
    /// empty string, so unknown text is blanked and not passed through.
    /// </summary>
    private static object TranslateThreeWayCode(string c)
    {
        // The branches are tested in order and the first match wins. Each comparison is exact and
        // case-sensitive, with no trimming of spaces.
        if (c == Strings.StringTable.DecodeString(-1351549043 ^ -1351528799))
        {
            return Strings.StringTable.DecodeString(1889313092 ^ 1889341544);
        }
        else if (c == Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269879553))
        {
            return Strings.StringTable.DecodeString(-1716330617 ^ -1716293945);
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Converts text to a canonical integer string. Input that int.TryParse accepts comes back
    /// without padding, leading zeros or a plus sign. Anything else comes back as 0. Examples: 007
    /// becomes 7, a plus sign followed by 15 becomes 15, 12.0 becomes 0, and null becomes 0.
    /// </summary>
    private static object NormalizeNumber(string c)
    {
        // Starting at 0 gives the fallback result. TryParse also sets number to 0 when it fails,
        // so rejected text always produces the string 0.
        int number = 0;
        if (int.TryParse(c, out number))
        {
            number = int.Parse(c);
        }
        // The value is returned as a string and not as an int, matching the other translators and
        // the text columns it is bound to.
        return number.ToString();
    }
    /// <summary>
    /// Maps nine accepted inputs through seven branches to seven results. Two branches accept
    /// either of two spellings. Any other text, including null, gets the final default and is not
    /// passed through. The earlier branches take precedence when inputs overlap.
    /// </summary>
    private static object TranslateListCodeA(string c)
    {
        if (c == Strings.StringTable.DecodeString(-160561836 ^ -160693640))
        {
            return Strings.StringTable.DecodeString(1579497810 ^ 1579630206);
        }
        else if (c == Strings.StringTable.DecodeString(-1016612450 ^ -1016742180))
        {
            return Strings.StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931452139);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937439706))
        {
            return Strings.StringTable.DecodeString(1124414456 ^ 1124545704);
        }
        else if (c == Strings.StringTable.DecodeString(1085373796 << 3 ^ 92940848) || c == Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10564493))
        {
            return Strings.StringTable.DecodeString(~-384261936 ^ 384212543);
        }
        else if (c == Strings.StringTable.DecodeString(-962317642 ^ -962185780) || c == Strings.StringTable.DecodeString(~397402373 ^ -397272728))
        {
            return Strings.StringTable.DecodeString(1938386198 ^ 1938516588);
        }
        else if (c == Strings.StringTable.DecodeString(~422466134 ^ -422335975))
        {
            return Strings.StringTable.DecodeString(-398828429 ^ -398959677);
        }
        else if (c == Strings.StringTable.DecodeString(-1094386370 ^ -1094256000))
        {
            return Strings.StringTable.DecodeString(1528483028 << 6 ^ -961465666);
        }
        else
        {
            return Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167102677);
        }
    }
    /// <summary>
    /// Accepts either of two inputs for the first result. Anything else, including null or
    /// different casing, gets the second result, so the stored value always has just two possible
    /// values.
    /// </summary>
    private static object TranslateFlagCode(string c)
    {
        if (c == Strings.StringTable.DecodeString(878511540 ^ 878641760) || c == Strings.StringTable.DecodeString(560960591 << 4 ^ 385565468))
        {
            return Strings.StringTable.DecodeString(1229722085 ^ 1229854257);
        }
        else
        {
            return Strings.StringTable.DecodeString(-1881702989 ^ -1881749893);
        }
    }
    /// <summary>
    /// An 18-branch lookup in which each branch accepts exactly one input, checked in order with
    /// exact, case-sensitive comparison. Input that matches none of them, including null, gets the
    /// default returned at the end.
    /// </summary>
    private static object TranslateListCodeB(string c)
    {
        if (c == Strings.StringTable.DecodeString(1914569522 ^ 1914438856))
        {
            return Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658907189);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088481373))
        {
            return Strings.StringTable.DecodeString(1604813102 ^ 1604684092);
        }
        else if (c == Strings.StringTable.DecodeString(-1131156318 ^ -1131289450))
        {
            return Strings.StringTable.DecodeString(1604813102 ^ 1604684058);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774567277))
        {
            return Strings.StringTable.DecodeString(~422466134 ^ -422337031);
        }
        else if (c == Strings.StringTable.DecodeString(1938386198 ^ 1938515302))
        {
            return Strings.StringTable.DecodeString(-1016612450 ^ -1016745490);
        }
        else if (c == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10671062))
        {
            return Strings.StringTable.DecodeString(-1881702989 ^ -1881836253);
        }
        else if (c == Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843091855))
        {
            return Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499186077);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581707718))
        {
            return Strings.StringTable.DecodeString(-515668498 ^ -515797676);
        }
        else if (c == Strings.StringTable.DecodeString(-1914266493 ^ -1914399641))
        {
            return Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415663855);
        }
        else if (c == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10670670))
        {
            return Strings.StringTable.DecodeString(312966088 ^ 312832704);
        }
        else if (c == Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117007792))
        {
            return Strings.StringTable.DecodeString(541631300 ^ 541764206);
        }
        else if (c == Strings.StringTable.DecodeString(-579774131 ^ -579645321))
        {
            return Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496769246);
        }
        else if (c == Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995433164))
        {
            return Strings.StringTable.DecodeString(-1294557033 ^ -1294685731);
        }
        else if (c == Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10567089))
        {
            return Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118291545);
        }
        else if (c == Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269857075))
        {
            return Strings.StringTable.DecodeString(352834307 ^ 352705137);
        }
        else if (c == Strings.StringTable.DecodeString(-1280663071 ^ -1280792475))
        {
            return Strings.StringTable.DecodeString(~-384261936 ^ 384128683);
        }
        else if (c == Strings.StringTable.DecodeString(-626830689 ^ -626959609))
        {
            return Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117007618);
        }
        else if (c == Strings.StringTable.DecodeString(579874084 ^ 580002944))
        {
            return Strings.StringTable.DecodeString(-1570727199 ^ -1570598075);
        }
        else
        {
            return Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073118063);
        }
    }

    /// <summary>
    /// Five branches accept six inputs, the fourth taking either of two spellings. Anything else
    /// gets the default in the final else.
    /// </summary>
    private static object TranslateListCodeC(string c)
    {
        if (c == Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496919472))
        {
            return Strings.StringTable.DecodeString(-1131156318 ^ -1131176214);
        }
        else if (c == Strings.StringTable.DecodeString(-626830689 ^ -626959525))
        {
            return Strings.StringTable.DecodeString(579874084 ^ 580003040);
        }
        else if (c == Strings.StringTable.DecodeString(-399512616 ^ -399646164))
        {
            return Strings.StringTable.DecodeString(1453859353 ^ 1453992941);
        }
        else if (c == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10670430) || c == Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088481823))
        {
            return Strings.StringTable.DecodeString(-1016157032 ^ -1016289592);
        }
        else if (c == Strings.StringTable.DecodeString(-489308932 ^ -489179630))
        {
            return Strings.StringTable.DecodeString(491680501 >> 1 ^ 245707668);
        }
        else
        {
            return Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106477360);
        }
    }
    /// <summary>
    /// Six single-input branches, then a default. The fourth branch returns the same string-table
    /// entry as the fourth branch of TranslateListCodeE, because both use the same key expression.
    /// </summary>
    private static object TranslateListCodeD(string c)
    {
        if (c == Strings.StringTable.DecodeString(169608767 ^ 169722929))
        {
            return Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415748101);
        }
        else if (c == Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843092133))
        {
            return Strings.StringTable.DecodeString(819603054 << 1 ^ 1639335770);
        }
        else if (c == Strings.StringTable.DecodeString(-526662689 ^ -526792629))
        {
            return Strings.StringTable.DecodeString(173215339 ^ 173082111);
        }
        else if (c == Strings.StringTable.DecodeString(289490046 ^ 289624030))
        {
            return Strings.StringTable.DecodeString(1938386198 ^ 1938515638);
        }
        else if (c == Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073066717))
        {
            return Strings.StringTable.DecodeString(1229722085 ^ 1229855317);
        }
        else if (c == Strings.StringTable.DecodeString(-526662689 ^ -526777891))
        {
            return Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774613823);
        }
        else
        {
            return Strings.StringTable.DecodeString(~1174663199 ^ -1174549010);
        }
    }
    /// <summary>
    /// Five single-input branches and a default. The key of its default differs from the key of
    /// TranslateListCodeD's default, so the two fallbacks are separate entries.
    /// </summary>
    private static object TranslateListCodeE(string c)
    {
        if (c == Strings.StringTable.DecodeString(1933115974 << 2 ^ -857355462))
        {
            return Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451348249);
        }
        else if (c == Strings.StringTable.DecodeString(-777286612 ^ -777418862))
        {
            return Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995432504);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088482205))
        {
            return Strings.StringTable.DecodeString(169608767 ^ 169741805);
        }
        else if (c == Strings.StringTable.DecodeString(791183004 ^ 791311676))
        {
            return Strings.StringTable.DecodeString(1938386198 ^ 1938515638);
        }
        else if (c == Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400581912))
        {
            return Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488147983);
        }
        else
        {
            return Strings.StringTable.DecodeString(~1174663199 ^ -1174549054);
        }
    }
    /// <summary>
    /// Ten branches. The first seven each accept two spellings and the last three accept one, so 17
    /// inputs are recognized in all. Unknown text gets the default at the end.
    /// </summary>
    private static object TranslateListCodeF(string c)
    {
        if (c == Strings.StringTable.DecodeString(-398828429 ^ -398840261) || c == Strings.StringTable.DecodeString(819603054 << 1 ^ 1639335728))
        {
            return Strings.StringTable.DecodeString(1914569522 ^ 1914439902);
        }
        else if (c == Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117006494) || c == Strings.StringTable.DecodeString(965402119 ^ 965267987))
        {
            return Strings.StringTable.DecodeString(-160822471 ^ -160954579);
        }
        else if (c == Strings.StringTable.DecodeString(-583195304 ^ -583063290) || c == Strings.StringTable.DecodeString(-423195050 ^ -423329248))
        {
            return Strings.StringTable.DecodeString(352834307 ^ 352706421);
        }
        else if (c == Strings.StringTable.DecodeString(-399512616 ^ -399644854) || c == Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053622706))
        {
            return Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167286117);
        }
        else if (c == Strings.StringTable.DecodeString(-583195304 ^ -583063062) || c == Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403720368))
        {
            return Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973909833);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731347754) || c == Strings.StringTable.DecodeString(1609719594 ^ 1609585324))
        {
            return Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793985866);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118290645) || c == Strings.StringTable.DecodeString(-423195050 ^ -423329688))
        {
            return Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415665205);
        }
        else if (c == Strings.StringTable.DecodeString(593800358 ^ 593928730))
        {
            return Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496770908);
        }
        else if (c == Strings.StringTable.DecodeString(1604813102 ^ 1604685350))
        {
            return Strings.StringTable.DecodeString(473641298 << 5 ^ -2023479992);
        }
        else if (c == Strings.StringTable.DecodeString(~-384261936 ^ 384127097))
        {
            return Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045865024);
        }
        else
        {
            return Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088482211);
        }
    }
    /// <summary>
    /// Five single-input branches and a default. The comparisons are exact and run in order, so
    /// only the first matching branch applies.
    /// </summary>
    private static object TranslateListCodeG(string c)
    {
        if (c == Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946865318))
        {
            return Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972376965);
        }
        else if (c == Strings.StringTable.DecodeString(1528483028 << 6 ^ -961349834))
        {
            return Strings.StringTable.DecodeString(~-637625197 ^ 637575514);
        }
        else if (c == Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496770604))
        {
            return Strings.StringTable.DecodeString(-1094386370 ^ -1094257934);
        }
        else if (c == Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269908547))
        {
            return Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972728835);
        }
        else if (c == Strings.StringTable.DecodeString(-1158572094 ^ -1158440922))
        {
            return Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658905131);
        }
        else
        {
            return Strings.StringTable.DecodeString(~-1828856363 ^ 1828970524);
        }
    }
    /// <summary>
    /// One known code maps to the first result and every other input, including null, maps to the
    /// second. The basic and full imports both apply this mapping before binding, at positions 27
    /// and 50.
    /// </summary>
    private static object TranslateSwitchCode(string c)
    {
        if (c == Strings.StringTable.DecodeString(-626830689 ^ -626958995))
        {
            return Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753585062);
        }
        else
        {
            return Strings.StringTable.DecodeString(541631300 ^ 541663076);
        }
    }
}
}
