/*
 * Loads the program's display, print, backup, billing and company settings from one database query
 * into public fields, and writes the show flags back. Read advances a single reader row by row and
 * takes one named column from each row, so the row order of the query result decides which setting
 * each value becomes. Many rows hold delimited text that is split and parsed by position, and the
 * sign, font, rounding, price-barcode and show-flag texts are only parsed after the reader and
 * connection are closed. Read also writes into static state (CurrencyLabel.Currency and
 * PriceBarcodes), so its results reach beyond the instance. SaveValues writes the raw ShowValues
 * back and then calls Read again, while Save rebuilds the stored text from the individual int
 * fields.
 */
namespace ValdaLor.Code
{
    using ValdaLor.Classes;
    using System;
    using System.Drawing;
    using System.Data.OleDb;
    using ValdaLor.Controls;
    using Persistence;
    using PersianCalendarUtils;
    using ReceiptPrinting;
    using Strings;

    /// <summary>
    /// Holds every setting as a public field with a default, and Read overwrites them from the
    /// database. Fields that Read does not reach on a given row shape, such as SellerText or
    /// YektaTax, keep their default or their value from an earlier Read.
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// Raw parts of the show row split on '#', kept so SaveValues can write them back
        /// unchanged; it stays null until Read has run.
        /// </summary>
        public string[] ShowValues;
        public int SearchCount;
        public int SoftwareFontIndex;
        public int BackgroundIndex;
        /// <summary>
        /// Read always builds this with alpha 255, from the stored red, green and blue parts or
        /// from the fallback text.
        /// </summary>
        public Color BackgroundColor;
        public int BackgroundLayoutIndex;
        public bool BackupAuto;
        public bool BackupWebAuto;
        public int BackupWebType;
        public bool BackupWebSsl;
        public DateTime LastBackupWeb;
        public bool SendVersionStatus;
        public int BillPattern;
        public int BillType;
        public bool BillPayEnable;
        public int BillPay;
        public int BillNo;
        public int BillInvalidDate;
        public int BillUpdateDate;
        public DateTime LastCheckUpdate;
        public DateTime LastBackup;
        public string TaxText = "";
        public string ManualBackupPath = "";
        /// <summary>
        /// Placeholder font until Read replaces it with the result of Utils.GetSoftwareFont for the
        /// stored index.
        /// </summary>
        public Font SoftwareFont = new Font(StringTable.DecodeString(579874084 ^ 579874380), 9.0f);
        public string NameText = "";
        public string TelText = "";
        public string AddressText = "";
        public string PostalCodeText = "";
        public string NationalCodeText = "";
        public string ShShText = "";
        public string EconomicalCodeText = "";
        public string SellerText = "";
        public string CompanyType = "";
        public string YektaTax = "";
        public string PrivateKey = "";
        /// <summary>
        /// Has exactly five slots, and Read stores the i-th sign row at index i, so the sign text
        /// can hold at most five rows before the assignment goes out of range.
        /// </summary>
        public SignDesc[] SignDescList = new SignDesc[5];
        /// <summary>
        /// Read overwrites this default with part 67 of the show row.
        /// </summary>
        public int PaperSize = 2;
        public string FontText = "";
        /// <summary>
        /// Has fifteen slots, matching the loop in Read that parses the first fifteen '#' parts of
        /// FontText.
        /// </summary>
        public Font[] Fonts = new Font[15];
        /// <summary>
        /// Read overwrites this and the next three fields with parts 15 to 18 of FontText.
        /// </summary>
        public string LogoSizeA4 = StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045748486);
        public string LogoSizeA5 = StringTable.DecodeString(1085373796 << 3 ^ 93026758);
        public string LogoSizeFish = StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995512940);
        public string FishWidth = StringTable.DecodeString(-171134637 >> 4 ^ -10646969);
        public string ExtraFontText = "";
        /// <summary>
        /// Has three slots, filled by Read from the first three '#' parts of ExtraFontText.
        /// </summary>
        public Font[] ExtraFonts = new Font[3];
        /// <summary>
        /// Two '#'-separated integers that Read parses into FormatMoney and FormatValue.
        /// </summary>
        public string RoundText = "";
        /// <summary>
        /// 1000 is the default for both format values until Read parses RoundText.
        /// </summary>
        public int FormatMoney = 1000;
        public int FormatValue = 1000;
        public string Currency = "";
        public string ProductCode = "";
        /// <summary>
        /// Built by Read from the first three space-separated parts of the line row, joined by two
        /// decoded separator strings.
        /// </summary>
        public string Line = "";
        /// <summary>
        /// This and the next three defaults are replaced only when the line row has at least seven
        /// space-separated parts.
        /// </summary>
        public string BackColorTitle = StringTable.DecodeString(95996887 ^ -978285244 ^ -1072994855);
        public string BackColorHeader = StringTable.DecodeString(1889313092 ^ 1889501720);
        public string BackColorOdd = StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499241567);
        public string BackColorEven = StringTable.DecodeString(-526662689 ^ -526852001);
        public int BackupDays = 1;
        public string BackupPath = StringTable.DecodeString(1145250158 ^ 1145045756);
        public int BackupWebDays = 1;
        public string BackupWebFtpServer = "";
        public string BackupWebFtpUser = "";
        public string BackupWebFtpPass = "";
        public string BackupWebMailServer = "";
        /// <summary>
        /// 587 is the default port until Read parses the web-backup row.
        /// </summary>
        public int BackupWebPort = 587;
        public string BackupWebMailUser = "";
        public string BackupWebMailPass = "";
        public string BackupWebMailSender = "";
        public string BackupWebMailReceiver = "";
        public string SendVersionName = "";
        public string ContractText = "";
        /// <summary>
        /// Every int flag from here down to FactorPrint starts at 2, and Read overwrites it from a
        /// fixed position in ShowValues.
        /// </summary>
        public int Logo = 2;
        public int Name = 2;
        public int Tel = 2;
        public int Address = 2;
        public int PrintDate = 2;
        public int AutoUpdate = 2;
        public int ShowNameInDown = 2;
        public int FactorNumber = 2;
        public int FactorDate = 2;
        public int FactorTel = 2;
        public int FactorMobile = 2;
        public int FactorAddress = 2;
        public int FactorRow = 2;
        public int FactorProductCode = 2;
        public int FactorUnit = 2;
        public int FactorCount = 2;
        public int FactorAmountFi = 2;
        public int FactorGroup = 2;
        public int FactorSubGroup = 2;
        public int FactorSerial = 2;
        public int FactorAmountLetter = 2;
        public int FactorDebtor = 2;
        public int FactorDebtorLetter = 2;
        public int FactorDesc = 2;
        public int FactorDeliveryLoc = 2;
        public int FactorEarnest = 2;
        public int FactorEarnestLetter = 2;
        public int FactorUserFullName = 2;
        public int FactorTableName = 2;
        public int FactorTableNo = 2;
        public int FactorStartTime = 2;
        public int FactorEndTime = 2;
        public int FactorDuration = 2;
        public int FactorSelectGroup = 2;
        public int FactorSelectSub = 2;
        public int DocCode = 2;
        public int DocDate = 2;
        public int DocTel = 2;
        public int DocAddress = 2;
        public int DocAccountName = 2;
        public int DocDesc = 2;
        public int DocAmountLetter = 2;
        public int DocSign = 2;
        public int FactorServiceName = 2;
        public int FactorServiceCount = 2;
        public int FactorServiceFi = 2;
        public int PersonCode = 2;
        public int PersonFatherName = 2;
        public int PersonMelliCode = 2;
        public int PersonShSh = 2;
        public int PersonJob = 2;
        public int PersonPic = 2;
        public int PersonAccount = 2;
        public int PersonCard = 2;
        public int PersonBank = 2;
        public int WorkInc = 2;
        public int WorkDec = 2;
        public int WorkHoliday = 2;
        public int WorkAbsence = 2;
        public int WorkMission = 2;
        public int WorkVacation = 2;
        public int WorkVacationYear = 2;
        public int WorkVacationRemained = 2;
        public int LoanRemained = 2;
        public int NumberLanguage = 2;
        public int DateLanguage = 2;
        public int EnterDateLanguage = 2;
        public int ShowMobile = 2;
        public int AutoStore = 2;
        public int ShowYourProfit = 2;
        public int DiscountUnit = 2;
        public int ShopPrice = 2;
        public int FactorA4 = 2;
        public int FactorA5 = 2;
        public int FactorRoll = 2;
        public int FactorRasmi = 2;
        public int FactorFinance = 2;
        public int FactorFinanceDebtor = 2;
        public int ProductAmountError = 2;
        public int ShowPercent = 2;
        public int PersonSeparation = 2;
        public int SimilarProduct = 2;
        public int PersonCount = 2;
        public int PreDebtor = 2;
        public int TpUID = 2;
        public int ToolbarImageSize = 2;
        public int MainToolbarImageSize = 2;
        public int PrintDateColor = 2;
        public int AutoSizeList = 2;
        public int FactorPrint = 2;
        /// <summary>
        /// Static, so the fourteen resource bitmaps are loaded once, when the type is first used,
        /// and shared by all instances.
        /// </summary>
        public static Bitmap[] Backgrounds = new Bitmap[] { 
            EasyAsset.Properties.Resources.Back_BlueDark, EasyAsset.Properties.Resources.Back_BlueLight, EasyAsset.Properties.Resources.Back_RedDark, EasyAsset.Properties.Resources.Back_RedLight, EasyAsset.Properties.Resources.Back_GreenDark, EasyAsset.Properties.Resources.Back_GreenLight, EasyAsset.Properties.Resources.Back_GrayDark, EasyAsset.Properties.Resources.Back_GrayLight, EasyAsset.Properties.Resources.Back_PurpleDark, EasyAsset.Properties.Resources.Back_PurpleLight, 
            EasyAsset.Properties.Resources.Back_PinkDark, EasyAsset.Properties.Resources.Back_PinkLight, EasyAsset.Properties.Resources.Back_BrownDark, EasyAsset.Properties.Resources.Back_BrownLight
         };


        /// <summary>
        /// Leaves every field at its default, so callers must call Read before relying on stored
        /// settings.
        /// </summary>
        public DisplayInfo()
        {
        }

        /// <summary>
        /// Needs the query result to list its rows in a fixed order, because each reader.Read()
        /// moves to the next row and the following line reads one column from it. The return value
        /// of reader.Read() is never checked, so a missing row makes the column access throw and
        /// Read stops with only part of the fields set.
        /// </summary>
        public void Read()
        {
            // Both separators are used with Split, and any number of consecutive delimiters gives
            // empty parts, never removed ones.
            char[] hashSeparator = new char[] { '#' };
            char[] spaceSeparator = new char[] { ' ' };
            // Opens the shared DatabaseHelper.Connection, which every later query in this method
            // uses and which Read closes near its end.
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(StringTable.DecodeString(-1690723218 ^ -1690664566), DatabaseHelper.Connection).ExecuteReader();

            reader.Read();
            NameText = reader[StringTable.DecodeString(-659741945 ^ -659697899)].ToString();
            reader.Read();
            TelText = reader[StringTable.DecodeString(1579497810 ^ 1579537728)].ToString();
            reader.Read();
            AddressText = reader[StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151053940)].ToString();
            reader.Read();
            FontText = reader[StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937613980)].ToString();

            reader.Read();
            // The backup row must have at least three '#' parts, in the order auto flag, day
            // count, path; bool.Parse and int.Parse throw on any other text.
            string[] backupParts = reader[StringTable.DecodeString(~397402373 ^ -397348120)].ToString().Split(hashSeparator);
            BackupAuto = bool.Parse(backupParts[0]);
            BackupDays = int.Parse(backupParts[1]);
            BackupPath = backupParts[2];
            try
            {
                // Treats a DBNull or empty column as having no last backup, so the fixed fallback
                // date is used instead of parsing.
                bool noLastBackup = reader[StringTable.DecodeString(-261006555 ^ -260878401)] == DBNull.Value
                    || string.IsNullOrEmpty(reader[StringTable.DecodeString(-515668498 ^ -515796620)].ToString());
                LastBackup = noLastBackup
                    ? new DateTime(2017, 1, 1)
                    : PersianDateConverter.ParseDateOrDefault(reader[StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399979855)].ToString());
            }
            catch
            {
                // Any failure while reading or parsing the date, including a missing column, also
                // gives the fixed fallback date rather than stopping Read.
                LastBackup = new DateTime(2017, 1, 1);
            }

            reader.Read();
            // Stored as text only here and split at the end of Read, after the connection is
            // closed.
            RoundText = reader[StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044405368)].ToString();

            reader.Read();
            Currency = reader[StringTable.DecodeString(-962317642 ^ -962273628)].ToString();
            // Also copied into the static CurrencyLabel.Currency, so the value is shared beyond
            // this instance.
            CurrencyLabel.Currency = Currency;

            reader.Read();
            // Fewer than three space-separated parts throws here, because parts 0 to 2 are always
            // used to build Line.
            string[] lineParts = reader[StringTable.DecodeString(173215339 ^ 173269625)].ToString().Split(spaceSeparator);
            Line = lineParts[0] + StringTable.DecodeString(1528483028 << 6 ^ -961340086) + lineParts[1] + StringTable.DecodeString(-261490813 ^ -261496887) + lineParts[2];
            if (lineParts.Length >= 7)
            {
                BackColorTitle = lineParts[3];
                BackColorHeader = lineParts[4];
                BackColorOdd = lineParts[5];
                BackColorEven = lineParts[6];
            }

            reader.Read();
            // Kept as a local and parsed into the flag fields only after the reader is closed.
            string showText = reader[StringTable.DecodeString(335220256 >> 3 ^ 41913814)].ToString();

            reader.Read();
            // The first four parts are required; a row with only four parts leaves SellerText and
            // YektaTax as they were and sets CompanyType to a decoded default.
            string[] companyParts = reader[StringTable.DecodeString(-526662689 ^ -526700595)].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            PostalCodeText = companyParts[0];
            NationalCodeText = companyParts[1];
            ShShText = companyParts[2];
            EconomicalCodeText = companyParts[3];
            if (companyParts.Length > 4)
            {
                SellerText = companyParts[4];
            }
            if (companyParts.Length > 5)
            {
                CompanyType = companyParts[5];
            }
            else
            {
                CompanyType = StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400456562);
            }
            if (companyParts.Length > 6)
            {
                YektaTax = companyParts[6];
            }

            // The reader advance is inside the try, so a failure on this row still leaves the
            // reader moved forward and the later rows stay in step.
            try
            {
                reader.Read();
                // Expects five '#' parts: the background index, red, green, blue and the layout
                // index. For example, parts 3, 10, 20, 30 and 1 give index 3, color (255, 10, 20,
                // 30) and layout 1.
                string[] backgroundParts = reader[StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106441066)].ToString().Split(hashSeparator, StringSplitOptions.None);
                BackgroundIndex = int.Parse(backgroundParts[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(backgroundParts[1]), int.Parse(backgroundParts[2]), int.Parse(backgroundParts[3]));
                BackgroundLayoutIndex = int.Parse(backgroundParts[4]);
            }
            catch
            {
                // On any failure the same five-part layout is parsed from a decoded default string
                // instead.
                string[] defaultBackgroundParts = StringTable.DecodeString(169608767 ^ 169813891).Split(hashSeparator, StringSplitOptions.None);
                BackgroundIndex = int.Parse(defaultBackgroundParts[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(defaultBackgroundParts[1]), int.Parse(defaultBackgroundParts[2]), int.Parse(defaultBackgroundParts[3]));
                BackgroundLayoutIndex = int.Parse(defaultBackgroundParts[4]);
                // Runs a scalar query and, only when it returns zero, executes one more command;
                // the result is unboxed straight to int, so the scalar must come back as an int.
                if ((int)DatabaseHelper.ExecuteScalarQuery(StringTable.DecodeString(-171134637 >> 4 ^ -10491187)) == 0)
                {
                    DatabaseHelper.ExecuteCommand(StringTable.DecodeString(-1294557033 ^ -1294630189));
                }
            }

            reader.Read();
            // Unlike the two backup dates, this parse has no try, so an exception from it ends
            // Read.
            LastCheckUpdate = PersianDateConverter.ParseDateOrDefault(reader[StringTable.DecodeString(466087154 << 5 ^ 2029875794)].ToString());

            reader.Read();
            // int.Parse throws on an empty or non-numeric value; the parsed index is then passed
            // to Utils.GetSoftwareFont to get the actual font.
            SoftwareFontIndex = int.Parse(reader[StringTable.DecodeString(-551701637 ^ -789569175 ^ 267222528)].ToString());
            SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);

            reader.Read();
            SearchCount = int.Parse(reader[StringTable.DecodeString(-1914266493 ^ -1914277743)].ToString());

            reader.Read();
            TaxText = reader[StringTable.DecodeString(-1690723218 ^ -1690734468)].ToString();
            // A blank or whitespace-only tax text is replaced by a decoded default.
            if (TaxText.Trim() == "")
            {
                TaxText = StringTable.DecodeString(-1094386370 ^ -1094396518);
            }

            reader.Read();
            ExtraFontText = reader[StringTable.DecodeString(1933115974 << 2 ^ -857414390)].ToString();
            reader.Read();
            // Reads the same column name as the backup row, but from the next row of the result.
            ManualBackupPath = reader[StringTable.DecodeString(~397402373 ^ -397348120)].ToString();
            reader.Read();
            PrivateKey = reader[StringTable.DecodeString(262291357 ^ 262329231)].ToString();
            reader.Read();
            // The sign and price-barcode texts are held as locals and parsed after the connection
            // is closed.
            string signText = reader[StringTable.DecodeString(352834307 ^ 352796433)].ToString();
            reader.Read();
            string priceBarcodeText = reader[StringTable.DecodeString(-549369530 ^ -549345964)].ToString();

            reader.Read();
            // Requires at least thirteen parts split on Utils.SepRows, in the order auto flag,
            // days, type, FTP server, user, password, mail server, port, SSL flag, mail user,
            // password, sender and receiver.
            string[] backupWebParts = reader[StringTable.DecodeString(1453859353 ^ 1453903371)].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            BackupWebAuto = bool.Parse(backupWebParts[0]);
            BackupWebDays = int.Parse(backupWebParts[1]);
            BackupWebType = int.Parse(backupWebParts[2]);
            BackupWebFtpServer = backupWebParts[3];
            BackupWebFtpUser = backupWebParts[4];
            BackupWebFtpPass = backupWebParts[5];
            BackupWebMailServer = backupWebParts[6];
            BackupWebPort = int.Parse(backupWebParts[7]);
            BackupWebSsl = bool.Parse(backupWebParts[8]);
            BackupWebMailUser = backupWebParts[9];
            BackupWebMailPass = backupWebParts[10];
            BackupWebMailSender = backupWebParts[11];
            BackupWebMailReceiver = backupWebParts[12];
            try
            {
                // Same null, empty and failure handling as LastBackup, using the same fixed
                // fallback date.
                bool noLastBackupWeb = reader[StringTable.DecodeString(76456819 >> 5 ^ 2515329)] == DBNull.Value
                    || string.IsNullOrEmpty(reader[StringTable.DecodeString(1434207715 ^ 1434341753)].ToString());
                LastBackupWeb = noLastBackupWeb
                    ? new DateTime(2017, 1, 1)
                    : PersianDateConverter.ParseDateOrDefault(reader[StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929987585)].ToString());
            }
            catch
            {
                LastBackupWeb = new DateTime(2017, 1, 1);
            }

            reader.Read();
            // The first five parts are required. Whenever the row has more than five parts it
            // needs at least seven, because indexes 5 and 6 are always read together.
            string[] billParts = reader[StringTable.DecodeString(1359509604 ^ 1359516790)].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            BillPattern = int.Parse(billParts[0]);
            BillType = int.Parse(billParts[1]);
            BillPayEnable = bool.Parse(billParts[2]);
            BillPay = int.Parse(billParts[3]);
            BillNo = int.Parse(billParts[4]);
            if (billParts.Length > 5)
            {
                BillInvalidDate = int.Parse(billParts[5]);
                BillUpdateDate = int.Parse(billParts[6]);
            }

            reader.Read();
            // Both values come from two columns of the same row, and bool.Parse accepts only true
            // or false in any letter case.
            SendVersionName = reader[StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488505846)].ToString();
            SendVersionStatus = bool.Parse(reader[StringTable.DecodeString(-614054626 ^ -614182524)].ToString());

            reader.Read();
            ContractText = reader[StringTable.DecodeString(~1174663199 ^ -1174608910)].ToString();

            // From here on only text already in memory is parsed, so the reader and connection can
            // be closed first.
            reader.Close();
            DatabaseHelper.Connection.Close();

            // Each sign row is split on Utils.SepCols into nine columns: enable flag, count, four
            // sign texts, digital flag, description flag and description. A row with fewer columns
            // throws.
            string[] signRows = signText.Split(Utils.SepRows, StringSplitOptions.None);
            for (int i = 0; i < signRows.Length; i++)
            {
                string[] signColumns = signRows[i].Split(Utils.SepCols, StringSplitOptions.None);
                SignDesc signDesc = new SignDesc();
                signDesc.SignEnable = bool.Parse(signColumns[0]);
                signDesc.SignCount = int.Parse(signColumns[1]);
                signDesc.Sign1 = signColumns[2];
                signDesc.Sign2 = signColumns[3];
                signDesc.Sign3 = signColumns[4];
                signDesc.Sign4 = signColumns[5];
                signDesc.SignDigitalEnable = bool.Parse(signColumns[6]);
                signDesc.DescEnable = bool.Parse(signColumns[7]);
                signDesc.Desc = signColumns[8];
                SignDescList[i] = signDesc;
            }

            string[] fontParts = FontText.Split(hashSeparator);
            // A bad or missing font part for any of the fifteen entries falls back to a size-10
            // font with a decoded name, so one broken entry does not stop the others.
            for (int i = 0; i < 15; i++)
            {
                try
                {
                    Fonts[i] = ReceiptPrinter.ParseFont(fontParts[i]);
                }
                catch
                {
                    Fonts[i] = new Font(StringTable.DecodeString(~397402373 ^ -397402734), 10f);
                }
            }
            // These four indexes are outside the try, so FontText must have at least nineteen '#'
            // parts: for example, nineteen parts give fifteen fonts and then the A4 logo size, the
            // A5 logo size, the receipt logo size and the receipt width.
            LogoSizeA4 = fontParts[15];
            LogoSizeA5 = fontParts[16];
            LogoSizeFish = fontParts[17];
            FishWidth = fontParts[18];

            string[] extraFontParts = ExtraFontText.Split(hashSeparator);
            // Missing parts throw IndexOutOfRangeException inside the try and fall back like any
            // other bad entry, so an empty ExtraFontText gives three default fonts.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    ExtraFonts[i] = ReceiptPrinter.ParseFont(extraFontParts[i]);
                }
                catch
                {
                    ExtraFonts[i] = new Font(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942760583), 10f);
                }
            }

            // Needs two '#' parts; for example, "1000#1000" gives FormatMoney 1000 and FormatValue
            // 1000, and a text with no '#' throws at index 1.
            string[] roundParts = RoundText.Split(hashSeparator);
            FormatMoney = int.Parse(roundParts[0]);
            FormatValue = int.Parse(roundParts[1]);

            // Writes six parts into static PriceBarcode members; double.Parse uses the current
            // culture, so the decimal separator in the stored amount must match it.
            string[] barcodeParts = priceBarcodeText.Split(Utils.SepRows, StringSplitOptions.None);
            PriceBarcodes.PriceBarcodeEnable = bool.Parse(barcodeParts[0]);
            PriceBarcodes.ProductID = int.Parse(barcodeParts[1]);
            PriceBarcodes.ProductAmount = double.Parse(barcodeParts[2]);
            PriceBarcodes.BarcodePreCount = int.Parse(barcodeParts[3]);
            PriceBarcodes.BarcodeCount = int.Parse(barcodeParts[4]);
            PriceBarcodes.BarcodePostCount = int.Parse(barcodeParts[5]);

            // The show row must have at least 94 '#' parts, because index 93 is read last. Parts
            // 7, 42 and 43 are not mapped to any field but stay in ShowValues, so SaveValues
            // writes them back unchanged.
            ShowValues = showText.Split(hashSeparator);
            Logo = int.Parse(ShowValues[0]);
            Name = int.Parse(ShowValues[1]);
            Tel = int.Parse(ShowValues[2]);
            Address = int.Parse(ShowValues[3]);
            FactorGroup = int.Parse(ShowValues[4]);
            FactorSubGroup = int.Parse(ShowValues[5]);
            FactorSerial = int.Parse(ShowValues[6]);
            PrintDate = int.Parse(ShowValues[8]);
            FactorProductCode = int.Parse(ShowValues[9]);
            AutoUpdate = int.Parse(ShowValues[10]);
            FactorNumber = int.Parse(ShowValues[11]);
            FactorDate = int.Parse(ShowValues[12]);
            FactorTel = int.Parse(ShowValues[13]);
            FactorAddress = int.Parse(ShowValues[14]);
            FactorRow = int.Parse(ShowValues[15]);
            FactorUnit = int.Parse(ShowValues[16]);
            FactorCount = int.Parse(ShowValues[17]);
            FactorAmountFi = int.Parse(ShowValues[18]);
            FactorAmountLetter = int.Parse(ShowValues[19]);
            FactorDebtor = int.Parse(ShowValues[20]);
            FactorDebtorLetter = int.Parse(ShowValues[21]);
            FactorDesc = int.Parse(ShowValues[22]);
            FactorDeliveryLoc = int.Parse(ShowValues[23]);
            FactorEarnest = int.Parse(ShowValues[24]);
            FactorEarnestLetter = int.Parse(ShowValues[25]);
            FactorUserFullName = int.Parse(ShowValues[26]);
            FactorTableName = int.Parse(ShowValues[27]);
            FactorTableNo = int.Parse(ShowValues[28]);
            FactorStartTime = int.Parse(ShowValues[29]);
            FactorEndTime = int.Parse(ShowValues[30]);
            FactorDuration = int.Parse(ShowValues[31]);
            FactorSelectGroup = int.Parse(ShowValues[32]);
            FactorSelectSub = int.Parse(ShowValues[33]);
            DocCode = int.Parse(ShowValues[34]);
            DocDate = int.Parse(ShowValues[35]);
            DocTel = int.Parse(ShowValues[36]);
            DocAddress = int.Parse(ShowValues[37]);
            DocAccountName = int.Parse(ShowValues[38]);
            DocDesc = int.Parse(ShowValues[39]);
            DocAmountLetter = int.Parse(ShowValues[40]);
            DocSign = int.Parse(ShowValues[41]);
            FactorServiceName = int.Parse(ShowValues[44]);
            FactorServiceCount = int.Parse(ShowValues[45]);
            FactorServiceFi = int.Parse(ShowValues[46]);
            PersonCode = int.Parse(ShowValues[47]);
            PersonFatherName = int.Parse(ShowValues[48]);
            PersonMelliCode = int.Parse(ShowValues[49]);
            PersonShSh = int.Parse(ShowValues[50]);
            PersonJob = int.Parse(ShowValues[51]);
            PersonPic = int.Parse(ShowValues[52]);
            PersonAccount = int.Parse(ShowValues[53]);
            PersonCard = int.Parse(ShowValues[54]);
            PersonBank = int.Parse(ShowValues[55]);
            WorkInc = int.Parse(ShowValues[56]);
            WorkDec = int.Parse(ShowValues[57]);
            WorkHoliday = int.Parse(ShowValues[58]);
            WorkAbsence = int.Parse(ShowValues[59]);
            WorkMission = int.Parse(ShowValues[60]);
            WorkVacation = int.Parse(ShowValues[61]);
            WorkVacationYear = int.Parse(ShowValues[62]);
            WorkVacationRemained = int.Parse(ShowValues[63]);
            LoanRemained = int.Parse(ShowValues[64]);
            NumberLanguage = int.Parse(ShowValues[65]);
            DateLanguage = int.Parse(ShowValues[66]);
            PaperSize = int.Parse(ShowValues[67]);
            ShowMobile = int.Parse(ShowValues[68]);
            AutoStore = int.Parse(ShowValues[69]);
            ShowYourProfit = int.Parse(ShowValues[70]);
            DiscountUnit = int.Parse(ShowValues[71]);
            ShopPrice = int.Parse(ShowValues[72]);
            FactorA4 = int.Parse(ShowValues[73]);
            FactorA5 = int.Parse(ShowValues[74]);
            FactorRoll = int.Parse(ShowValues[75]);
            FactorRasmi = int.Parse(ShowValues[76]);
            ToolbarImageSize = int.Parse(ShowValues[77]);
            MainToolbarImageSize = int.Parse(ShowValues[78]);
            EnterDateLanguage = int.Parse(ShowValues[79]);
            FactorMobile = int.Parse(ShowValues[80]);
            FactorFinance = int.Parse(ShowValues[81]);
            FactorFinanceDebtor = int.Parse(ShowValues[82]);
            ProductAmountError = int.Parse(ShowValues[83]);
            PrintDateColor = int.Parse(ShowValues[84]);
            ShowPercent = int.Parse(ShowValues[85]);
            PersonSeparation = int.Parse(ShowValues[86]);
            SimilarProduct = int.Parse(ShowValues[87]);
            PersonCount = int.Parse(ShowValues[88]);
            PreDebtor = int.Parse(ShowValues[89]);
            AutoSizeList = int.Parse(ShowValues[90]);
            FactorPrint = int.Parse(ShowValues[91]);
            TpUID = int.Parse(ShowValues[92]);
            ShowNameInDown = int.Parse(ShowValues[93]);
        }

        /// <summary>
        /// ShowValues must be set by an earlier Read, or the loop throws on null. Every part gets a
        /// decoded separator appended, including the last, and the joined text is placed between
        /// two decoded strings to form the command. Read runs afterwards so the fields match what
        /// was stored; it reopens the connection itself.
        /// </summary>
        public void SaveValues()
        {
            Utils.OpenConnection();
            string values = "";
            foreach (string value in ShowValues)
            {
                values = values + value + StringTable.DecodeString(-868877993 ^ -868885933);
            }
            DatabaseHelper.ExecuteCommand(StringTable.DecodeString(-659741945 ^ -659750899) + values + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151202146));
            DatabaseHelper.Connection.Close();
            Read();
        }

        /// <summary>
        /// Builds the stored text from the current int fields rather than from ShowValues, so
        /// changes to the fields take effect here. It does not call Read afterwards, so ShowValues
        /// keeps its earlier contents until the next Read.
        /// </summary>
        public void Save()
        {
            Utils.OpenConnection();
            string values =
                Logo.ToString() + StringTable.DecodeString(289490046 ^ 289499002) +
                Name.ToString() + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451241535) +
                Tel.ToString() + StringTable.DecodeString(819603054 << 1 ^ 1639215064) +
                Address.ToString() + StringTable.DecodeString(95996887 ^ -978285244 ^ -1073191529) +
                FactorGroup.ToString() + StringTable.DecodeString(-1134397713 ^ -1134406165) +
                FactorSubGroup.ToString() + StringTable.DecodeString(-398828429 ^ -398819465) +
                FactorSerial.ToString() + StringTable.DecodeString(-281949869 - -130952267 ^ -151202124) +
                PrintDate.ToString() + StringTable.DecodeString(-1284915298 << 1 ^ 1725127736) +
                FactorProductCode.ToString() + StringTable.DecodeString(-949906021 ^ -949897569) +
                AutoUpdate.ToString() + StringTable.DecodeString(-356551283 ^ -356559223) +
                FactorNumber.ToString() + StringTable.DecodeString(-839252993 + 350686745 ^ -488558308) +
                FactorDate.ToString() + StringTable.DecodeString(-891517596 + 1937254322 ^ 1045728786) +
                FactorTel.ToString() + StringTable.DecodeString(1106517094 ^ 1106526050) +
                FactorAddress.ToString() + StringTable.DecodeString(1157187321 ^ 1157195261) +
                FactorRow.ToString() + StringTable.DecodeString(-1121858985 ^ -1121851053) +
                FactorUnit.ToString() + StringTable.DecodeString(~-1282548979 ^ 1282541558) +
                FactorCount.ToString() + StringTable.DecodeString(-626830689 ^ -626822757) +
                FactorAmountFi.ToString() + StringTable.DecodeString(473641298 << 5 ^ -2023356092) +
                FactorAmountLetter.ToString() + StringTable.DecodeString(-1158572094 ^ -1158564666) +
                FactorDebtor.ToString() + StringTable.DecodeString(1106517094 ^ 1106526050) +
                FactorDebtorLetter.ToString() + StringTable.DecodeString(1609719594 ^ 1609727022) +
                FactorDesc.ToString() + StringTable.DecodeString(1604813102 ^ 1604821546) +
                FactorDeliveryLoc.ToString() + StringTable.DecodeString(-(-1972509237) ^ 1972517169) +
                FactorEarnest.ToString() + StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423601313) +
                FactorEarnestLetter.ToString() + StringTable.DecodeString(579874084 ^ 579866144) +
                FactorUserFullName.ToString() + StringTable.DecodeString(1889313092 ^ 1889305152) +
                FactorTableName.ToString() + StringTable.DecodeString(-1284915298 << 1 ^ 1725127736) +
                FactorTableNo.ToString() + StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946739218) +
                FactorStartTime.ToString() + StringTable.DecodeString(1085373796 << 3 ^ 93046820) +
                FactorEndTime.ToString() + StringTable.DecodeString(1111396599 ^ 1111405555) +
                FactorDuration.ToString() + StringTable.DecodeString(~-384261936 ^ 384269355) +
                FactorSelectGroup.ToString() + StringTable.DecodeString(~1174663199 ^ -1174655772) +
                FactorSelectSub.ToString() + StringTable.DecodeString(1933115974 << 2 ^ -857462244) +
                DocCode.ToString() + StringTable.DecodeString(-398828429 ^ -398819465) +
                DocDate.ToString() + StringTable.DecodeString(1111396599 ^ 1111405555) +
                DocTel.ToString() + StringTable.DecodeString(-777286612 ^ -777277656) +
                DocAddress.ToString() + StringTable.DecodeString(76456819 >> 5 ^ 2381343) +
                DocAccountName.ToString() + StringTable.DecodeString(289490046 ^ 289499002) +
                DocDesc.ToString() + StringTable.DecodeString(-160561836 ^ -160553392) +
                DocAmountLetter.ToString() + StringTable.DecodeString(-2005005037 << 6 ^ 528705476) +
                DocSign.ToString() + StringTable.DecodeString(-1016612450 ^ -1016816982) +
                FactorServiceName.ToString() + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973769859) +
                FactorServiceCount.ToString() + StringTable.DecodeString(-583195304 ^ -583203236) +
                FactorServiceFi.ToString() + StringTable.DecodeString(1914569522 ^ 1914576950) +
                PersonCode.ToString() + StringTable.DecodeString(-281949869 - -130952267 ^ -151005542) +
                PersonFatherName.ToString() + StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044419426) +
                PersonMelliCode.ToString() + StringTable.DecodeString(-160822471 ^ -160815043) +
                PersonShSh.ToString() + StringTable.DecodeString(585738238 - -902280689 ^ 1488027371) +
                PersonJob.ToString() + StringTable.DecodeString(585738238 - -902280689 ^ 1488027371) +
                PersonPic.ToString() + StringTable.DecodeString(-(1149491805) ^ -1149499737) +
                PersonAccount.ToString() + StringTable.DecodeString(1933115974 << 2 ^ -857462244) +
                PersonCard.ToString() + StringTable.DecodeString(-515668498 ^ -515660054) +
                PersonBank.ToString() + StringTable.DecodeString(-489308932 ^ -489316360) +
                WorkInc.ToString() + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267235606) +
                WorkDec.ToString() + StringTable.DecodeString(~-637625197 ^ 637616232) +
                WorkHoliday.ToString() + StringTable.DecodeString(-441597961 ^ -441606925) +
                WorkAbsence.ToString() + StringTable.DecodeString(-545646621 - 1229049632 ^ -1774687289) +
                WorkMission.ToString() + StringTable.DecodeString(30674122 ^ 758958238 ^ 753461072) +
                WorkVacation.ToString() + StringTable.DecodeString(~422466134 ^ -422474067) +
                WorkVacationYear.ToString() + StringTable.DecodeString(791183004 ^ 791174552) +
                WorkVacationRemained.ToString() + StringTable.DecodeString(-51370709 + 551176686 ^ 499797021) +
                LoanRemained.ToString() + StringTable.DecodeString(-398828429 ^ -398819465) +
                NumberLanguage.ToString() + StringTable.DecodeString(1124414456 ^ 1124405500) +
                DateLanguage.ToString() + StringTable.DecodeString(1229722085 ^ 1229730529) +
                PaperSize.ToString() + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816767135) +
                ShowMobile.ToString() + StringTable.DecodeString(-1094386370 ^ -1094394310) +
                AutoStore.ToString() + StringTable.DecodeString(466087154 << 5 ^ 2029894980) +
                ShowYourProfit.ToString() + StringTable.DecodeString(-51370709 + 551176686 ^ 499797021) +
                DiscountUnit.ToString() + StringTable.DecodeString(-1294557033 ^ -1294564461) +
                ShopPrice.ToString() + StringTable.DecodeString(169608767 ^ 169616699) +
                FactorA4.ToString() + StringTable.DecodeString(289490046 ^ 289499002) +
                FactorA5.ToString() + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816767135) +
                FactorRoll.ToString() + StringTable.DecodeString(1124414456 ^ 1124405500) +
                FactorRasmi.ToString() + StringTable.DecodeString(-423195050 ^ -423187118) +
                ToolbarImageSize.ToString() + StringTable.DecodeString(317989594 + -1406599977 ^ -1088602955) +
                MainToolbarImageSize.ToString() + StringTable.DecodeString(-868877993 ^ -868885933) +
                EnterDateLanguage.ToString() + StringTable.DecodeString(473641298 << 5 ^ -2023356092) +
                FactorMobile.ToString() + StringTable.DecodeString(593800358 ^ 593792930) +
                FactorFinance.ToString() + StringTable.DecodeString(~397402373 ^ -397394434) +
                FactorFinanceDebtor.ToString() + StringTable.DecodeString(977485017 - 871004001 ^ 106489468) +
                ProductAmountError.ToString() + StringTable.DecodeString(-579774131 ^ -579765687) +
                PrintDateColor.ToString() + StringTable.DecodeString(1387273218 + -1884171754 ^ -496906980) +
                ShowPercent.ToString() + StringTable.DecodeString(335220256 >> 3 ^ 41894592) +
                PersonSeparation.ToString() + StringTable.DecodeString(-1131156318 ^ -1131163738) +
                SimilarProduct.ToString() + StringTable.DecodeString(1938386198 ^ 1938378258) +
                PersonCount.ToString() + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972770053) +
                PreDebtor.ToString() + StringTable.DecodeString(312966088 ^ 312957132) +
                AutoSizeList.ToString() + StringTable.DecodeString(1579497810 ^ 1579489878) +
                FactorPrint.ToString() + StringTable.DecodeString(30674122 ^ 758958238 ^ 753461072) +
                TpUID.ToString() + StringTable.DecodeString(-1914266493 ^ -1914257529) +
                ShowNameInDown.ToString();
            // Appends the same decoded string fifty times after the last field, so the stored text
            // always ends with these fifty copies.
            for (int i = 0; i < 50; i++)
            {
                values += StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167224967);
            }
            // The built text is placed between two decoded strings to form one command, run on the
            // connection opened at the start of Save.
            DatabaseHelper.ExecuteCommand(StringTable.DecodeString(-261490813 ^ -261499767) + values + StringTable.DecodeString(-356551283 ^ -356755827));
            DatabaseHelper.Connection.Close();
        }
    }
}
