/*
 * Keeps the program's settings in static fields and fills them in two separate ways. Field
 * initializers build ErrorMessages, SmsSections and BarcodePatterns once, when the type is
 * initialized. LoadSettings assigns the rest to fixed values and builds a new
 * UserAccess.AccessForms table on each call. AddSettingsTabs reads none of these fields; it only
 * adds three settings pages to the tab control it is given. Most text comes from
 * Strings.StringTable.DecodeString called with a constant integer expression, and in those
 * expressions shifts and + or - bind before ^, so a + b ^ c means (a + b) ^ c.
 */
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.SettingsUC;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AssetManager.Setup
{
    /// <summary>
    /// A static class, so every member has one process-wide copy. A value written by any caller is
    /// what every later reader sees, until the next LoadSettings call overwrites it.
    /// </summary>
    internal static class AppSettings
    {
        /// <summary>
        /// These start as null and get values only when LoadSettings runs. Code that reads them
        /// earlier gets null, not the values assigned there.
        /// </summary>
        public static string AppDirectory, DataDirectory, SettingsFileName, BackupFileName, LogFileName, UpdateFileName
            , DatabaseName, ServerName, UserName, CompanyName, DefaultLanguage, CurrencyCode, DateFormat
            , ReportTemplatePath, ExportFolder, ImportFolder, SupportEmail, SupportPhone, WebsiteUrl, ThemeName, CultureName, TimeZoneId
            , HeaderImagePath, FooterText, PersonPicturesFolder, ContentDirectory;
        /// <summary>
        /// LoadSettings sets IsFirstRun to true and IsRegistered to false on every call. A change
        /// made at run time therefore lasts only until the next call.
        /// </summary>
        public static bool IsFirstRun, IsRegistered;
        /// <summary>
        /// Assigned from the project resources in LoadSettings. It stays null until then.
        /// </summary>
        public static Bitmap AppIcon;
        /// <summary>
        /// Along with SelectedSoftwareGroup below, LoadSettings resets this to a fixed value on
        /// every call, not to the last selection made.
        /// </summary>
        public static Softwares SelectedSoftware;
        public static SoftwareGroups SelectedSoftwareGroup;
        /// <summary>
        /// Gets 20f in LoadSettings. It is 0 until then, which is the default for an unassigned
        /// float field.
        /// </summary>
        public static float FontSize;
        /// <summary>
        /// Color is a struct, so before LoadSettings runs this holds default(Color), not a usable
        /// accent.
        /// </summary>
        public static Color AccentColor;

        /// <summary>
        /// Resets every field it touches to a built-in value, rebuilds the form access table, and
        /// returns the DefaultLanguage it assigned. It reads no file or database: each value is a
        /// literal, a resource or a DecodeString result. A second call gives the same values and
        /// discards changes made to these fields in between.
        /// </summary>
        public static string LoadSettings()
        {
            // Application.ExecutablePath is the full path of the running executable, and
            // Path.GetDirectoryName removes the file name. For an executable inside folder D, this
            // line and the next both yield D, so the two directories are equal strings.
            AppDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            DataDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // The print pages put these two inside the same hidden text, as they put AppDirectory
            // for the logo and signature images, so they hold the program folder. FooterText is
            // text that the pages insert as stored; nothing gives its value, so it stays unset.
            HeaderImagePath = ContentDirectory = AppDirectory;
            // A bare folder name with no directory part, unlike the full paths assigned above.
            // Whoever uses it must combine it with a base folder.
            PersonPicturesFolder = "PersonPics";
            SelectedSoftwareGroup = SoftwareGroups.Accounting;
            SelectedSoftware = Softwares.Asset;
            // Each argument is a constant expression that the compiler folds to a single int. Here
            // 335220256 >> 3 is shifted first, and the result is then XORed with 41801520. The
            // same form of expression, with a different right operand, feeds ThemeName below.
            SettingsFileName = Strings.StringTable.DecodeString(335220256 >> 3 ^ 41801520);
            BackupFileName = Strings.StringTable.DecodeString(-614054626 ^ -614141420);
            LogFileName = Strings.StringTable.DecodeString(1229722085 ^ 1229891271);
            // Three operands chained with ^ are evaluated left to right. The order does not change
            // the result, because XOR is associative.
            UpdateFileName = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878101952);
            DatabaseName = Strings.StringTable.DecodeString(-1158572094 ^ -1158471512);
            ServerName = "";
            UserName = Strings.StringTable.DecodeString(1897361388 ^ 1897279454);
            // The subtraction of a negative constant runs before the ^. The sum here, 1659039183,
            // stays under int.MaxValue, so this line needs no unchecked.
            CompanyName = Strings.StringTable.DecodeString(-180155458 - -1839194641 ^ 1659088269);
            DefaultLanguage = Strings.StringTable.DecodeString(965402119 ^ 965241211);
            CurrencyCode = Strings.StringTable.DecodeString(137152807 ^ 137264809);
            // Set here on every call, not read from stored state. Each run of LoadSettings starts
            // with IsFirstRun true.
            IsFirstRun = true;
            DateFormat = Strings.StringTable.DecodeString(-1016157032 ^ -1016325334);
            ThemeName = Strings.StringTable.DecodeString(335220256 >> 3 ^ 41801230);
            CultureName = Strings.StringTable.DecodeString(1492175623 + -1634997742 ^ -142736643);
            TimeZoneId = Strings.StringTable.DecodeString(560960591 << 4 ^ 385610510);
            // The icon comes from the compiled resources of the EasyAsset project, not from
            // AppDirectory, so it does not depend on files next to the executable.
            AppIcon = EasyAsset.Properties.Resources.EasyAsset_64;
            FontSize = 20f;
            // SoftwareColors.LightPurple is a fixed color. Changing AccentColor at run time lasts
            // only until LoadSettings runs again.
            AccentColor = SoftwareColors.LightPurple;
            IsRegistered = false;
            // These six settings are literals, not DecodeString results, and are reset to them on
            // each call.
            ReportTemplatePath = "";
            ExportFolder = "";
            ImportFolder = "";
            SupportEmail = "";
            SupportPhone = "";
            WebsiteUrl = "";

            // These two values go into the last argument of each AccessForm below. Of the 50
            // entries, 19 get fullAccess (15) and 31 get viewAccess (1).
            int fullAccess = 15;
            int viewAccess = 1;
            // formId++ passes the current value and then increments it. The first entry gets 1,
            // the second 2, and the fiftieth 50. Inserting or removing an entry anywhere shifts
            // the id of every entry after it. Because formId restarts at 1 on each call, the ids
            // do not change between calls.
            int formId = 1;
            // A new array is assigned on each call, so anyone holding the old array still sees the
            // old entries. unchecked is needed because some constant expressions inside overflow
            // int. For example, 1358607290 + 1891933152 is 3250540442, above int.MaxValue, and
            // without unchecked it is a compile error rather than a wrapped value. Entries 42, 45
            // and 46 pass a literal as the first argument instead of a DecodeString result.
            UserAccess.AccessForms = unchecked(new AccessForm[]
            {
                new AccessForm(formId++, Strings.StringTable.DecodeString(-1716330617 ^ -1716305861), Strings.StringTable.DecodeString(-545646621 - 1229049632 ^ -1774594177), Strings.StringTable.DecodeString(-1121858985 ^ -1121750463), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-1131156318 ^ -1131252866), Strings.StringTable.DecodeString(1897361388 ^ 1897328688), Strings.StringTable.DecodeString(-1914266493 ^ -1914428249), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1358607290 + 1891933152 ^ -1044451428), Strings.StringTable.DecodeString(173215339 ^ 173190765), Strings.StringTable.DecodeString(-356551283 ^ -356659791), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1933115974 << 2 ^ -857364166), Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10654921), Strings.StringTable.DecodeString(1889313092 ^ 1889409288), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-659741945 ^ -659782853), Strings.StringTable.DecodeString(1229722085 ^ 1229828569), Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415700579), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-281949869 - -130952267 ^ -151104060), Strings.StringTable.DecodeString(-1351549043 ^ -1351524393), Strings.StringTable.DecodeString(-192258647 ^ -192354861), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-962317642 ^ -962227518), Strings.StringTable.DecodeString(262291357 ^ 262381545), Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415700633), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-441597961 ^ -441704607), Strings.StringTable.DecodeString(~397402373 ^ -397296020), Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937442854), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-1213667299 ^ -1213642587), Strings.StringTable.DecodeString(1106517094 ^ 1106623710), Strings.StringTable.DecodeString(699668087 + -581247348 ^ 118447267), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10654777), Strings.StringTable.DecodeString(-626830689 ^ -626855347), Strings.StringTable.DecodeString(76456819 >> 5 ^ 2543033), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1358607290 + 1891933152 ^ -1044451474), Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167127345), Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451404165), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(173215339 ^ 173191035), Strings.StringTable.DecodeString(-261490813 ^ -261597549), Strings.StringTable.DecodeString(~1174663199 ^ -1174559258), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-341752350 ^ -341777198), Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937662394), Strings.StringTable.DecodeString(1111396599 ^ 1111440079), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(560960591 << 4 ^ 385410492), Strings.StringTable.DecodeString(1157187321 ^ 1157162933), Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400609830), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-579774131 ^ -579799005), Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1487993985), Strings.StringTable.DecodeString(560960591 << 4 ^ 385612808), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-160822471 ^ -160716117), Strings.StringTable.DecodeString(1434207715 ^ 1434313841), Strings.StringTable.DecodeString(169608767 ^ 169787173), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(84961653 ^ 85051599), Strings.StringTable.DecodeString(-962317642 ^ -962227444), Strings.StringTable.DecodeString(1528483028 << 6 ^ -961380064), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(352834307 ^ 352744163), Strings.StringTable.DecodeString(-938734202 + 1162224 ^ -937662314), Strings.StringTable.DecodeString(137152807 ^ 137198879), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-626830689 ^ -626855785), Strings.StringTable.DecodeString(-261490813 ^ -261597813), Strings.StringTable.DecodeString(317989594 + -1406599977 ^ -1088640029), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-(-1547328372) ^ 1547365310), Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31906418), Strings.StringTable.DecodeString(-962317642 ^ -962297256), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-549369530 ^ -549393550), Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073093465), Strings.StringTable.DecodeString(262291357 ^ 262178521), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-1570727199 ^ -1570686791), Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793958548), Strings.StringTable.DecodeString(-1351549043 ^ -1351465261), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1387273218 + -1884171754 ^ -497005466), Strings.StringTable.DecodeString(965402119 ^ 965442681), Strings.StringTable.DecodeString(1229722085 ^ 1229891693), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167126881), Strings.StringTable.DecodeString(-1716330617 ^ -1716290269), Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10587481), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15808424), Strings.StringTable.DecodeString(-1286694778 ^ -1286653364), Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499701461), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896253342), Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882536550), Strings.StringTable.DecodeString(-398828429 ^ -398924407), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499701049), Strings.StringTable.DecodeString(-1914266493 ^ -1914427741), Strings.StringTable.DecodeString(173215339 ^ 173126701), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793958886), Strings.StringTable.DecodeString(-1016157032 ^ -1016131662), Strings.StringTable.DecodeString(1596598874 ^ 1596493874), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1528483028 << 6 ^ -961374646), Strings.StringTable.DecodeString(579874084 ^ 579964526), Strings.StringTable.DecodeString(-545646621 - 1229049632 ^ -1774590971), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-1280663071 ^ -1280638327), Strings.StringTable.DecodeString(262291357 ^ 262380789), Strings.StringTable.DecodeString(699668087 + -581247348 ^ 118446083), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(~-1828856363 ^ 1828946338), Strings.StringTable.DecodeString(-1016612450 ^ -1016718826), Strings.StringTable.DecodeString(1938386198 ^ 1938341946), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(473641298 << 5 ^ -2023257620), Strings.StringTable.DecodeString(-659741945 ^ -659783509), Strings.StringTable.DecodeString(-192258647 ^ -192155453), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(312966088 ^ 312924164), Strings.StringTable.DecodeString(-(-1547328372) ^ 1547434168), Strings.StringTable.DecodeString(-1866401310 ^ -1866316958), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1487994397), Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167126583), Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499342573), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(76456819 >> 5 ^ 2478343), Strings.StringTable.DecodeString(~-384261936 ^ 384236339), Strings.StringTable.DecodeString(337340639 >> 5 ^ 10641902), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(473641298 << 5 ^ -2023256568), Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415773251), Strings.StringTable.DecodeString(1157187321 ^ 1157364775), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1604813102 ^ 1604724060), Strings.StringTable.DecodeString(-160822471 ^ -160714933), Strings.StringTable.DecodeString(-515668498 ^ -515817748), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-(1149491805) ^ -1149402819), Strings.StringTable.DecodeString(1358607290 + 1891933152 ^ -1044452604), Strings.StringTable.DecodeString(-994267515 + -1483941098 ^ 1816867507), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(1106517094 ^ 1106622632), Strings.StringTable.DecodeString(312966088 ^ 312925958), Strings.StringTable.DecodeString(-398828429 ^ -398923995), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(~-384261936 ^ 384236485), Strings.StringTable.DecodeString(-1016612450 ^ -1016717964), Strings.StringTable.DecodeString(1528483028 << 6 ^ -961442192), fullAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878041072), Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269884751), Strings.StringTable.DecodeString(593800358 ^ 593893166), viewAccess)
                , new AccessForm(formId++, "", Strings.StringTable.DecodeString(-962317642 ^ -962226300), Strings.StringTable.DecodeString(466087154 << 5 ^ 2029987298), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(337340639 >> 5 ^ 10583564), Strings.StringTable.DecodeString(965402119 ^ 965442381), Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499700899), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(~-384261936 ^ 384298359), Strings.StringTable.DecodeString(1933115974 << 2 ^ -857425088), Strings.StringTable.DecodeString(-441597961 ^ -441643647), viewAccess)
                , new AccessForm(formId++, "", Strings.StringTable.DecodeString(~-1282548979 ^ 1282638222), Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10587911), viewAccess)
                , new AccessForm(formId++, "", Strings.StringTable.DecodeString(-526662689 ^ -526752171), Strings.StringTable.DecodeString(791183004 ^ 791209418), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(-1914266493 ^ -1914226411), Strings.StringTable.DecodeString(289490046 ^ 289464808), Strings.StringTable.DecodeString(146843819 + -728684587 ^ -581735262), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(76456819 >> 5 ^ 2478261), Strings.StringTable.DecodeString(-1286694778 ^ -1286652632), Strings.StringTable.DecodeString(1897361388 ^ 1897255890), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(727012082 + 441164427 ^ 1168199861), Strings.StringTable.DecodeString(1889313092 ^ 1889338508), Strings.StringTable.DecodeString(-180155458 - -1839194641 ^ 1658868143), viewAccess)
                , new AccessForm(formId++, Strings.StringTable.DecodeString(262291357 ^ 262380149), Strings.StringTable.DecodeString(466087154 << 5 ^ 2029796264), Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117035018), viewAccess)
            });
            // Returned only after every assignment above, including the access table, so a caller
            // that gets the language can rely on the other fields being set.
            return DefaultLanguage;
        }

        /// <summary>
        /// Appends three pages after any pages already in tabControl: pattern, then factor, then
        /// price-barcode. The tab strip shows them in that order because each Controls.Add places
        /// the page last. Nothing checks for pages already added, so a second call adds a second
        /// set of three, with new control instances.
        /// </summary>
        public static void AddSettingsTabs(TabControl tabControl)
        {
            // TabIndex 8 to 10 only sets keyboard focus order among the tab control's children;
            // the page's place in the strip comes from the order of Controls.Add. All three pages
            // get the same 925 by 478 size.
            TabPage patternPage = new TabPage
            {
                Name = Strings.StringTable.DecodeString(146843819 + -728684587 ^ -581735362),
                Size = new Size(925, 478),
                TabIndex = 8,
                Text = Strings.StringTable.DecodeString(491680501 >> 1 ^ 245728680),
                UseVisualStyleBackColor = true
            };
            // Each call creates its own PatternSettings. No instance is shared between pages or
            // between calls.
            PatternSettings patternSettings = new PatternSettings();
            // With DockStyle.Fill the control takes the whole client area of the page and resizes
            // with it. The fixed page size therefore does not limit the control once the page is
            // resized.
            patternSettings.Dock = DockStyle.Fill;
            // Init runs before the control is placed on the page and before the page joins
            // tabControl. Anything Init sets up is in place before the page can be shown.
            patternSettings.Init();
            patternPage.Controls.Add(patternSettings);
            tabControl.Controls.Add(patternPage);

            TabPage factorPage = new TabPage
            {
                Name = Strings.StringTable.DecodeString(-1016157032 ^ -1016328076),
                Size = new Size(925, 478),
                TabIndex = 9,
                Text = Strings.StringTable.DecodeString(-2014044926 - -1100866322 ^ -913261292),
                UseVisualStyleBackColor = true
            };
            // Follows the same order as the pattern page: create, dock, Init, add to the page,
            // then add the page to the tab control.
            FactorSettings factorSettings = new FactorSettings();
            factorSettings.Dock = DockStyle.Fill;
            factorSettings.Init();
            factorPage.Controls.Add(factorSettings);
            // Added after the pattern page, so it sits to its right in the strip.
            tabControl.Controls.Add(factorPage);

            TabPage priceBarcodePage = new TabPage
            {
                Name = Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423503549),
                Size = new Size(925, 478),
                TabIndex = 10,
                Text = Strings.StringTable.DecodeString(491680501 >> 1 ^ 245728340),
                UseVisualStyleBackColor = true
            };
            // Third and last page. It is built the same way, so any change to how the pages are
            // built has to be repeated in all three blocks.
            PriceBarcodeSettings priceBarcodeSettings = new PriceBarcodeSettings();
            priceBarcodeSettings.Dock = DockStyle.Fill;
            priceBarcodeSettings.Init();
            priceBarcodePage.Controls.Add(priceBarcodeSettings);
            tabControl.Controls.Add(priceBarcodePage);
        }

        /// <summary>
        /// These three flags are set only by their initializers, never by LoadSettings. A value
        /// changed at run time survives a later LoadSettings call.
        /// </summary>
        public static bool IsDebugMode = false;
        public static bool EnableAutoBackup = false;
        public static bool EnableSmsAlerts = false;
        /// <summary>
        /// Built once, when the type initializes, and LoadSettings does not rebuild it. Position
        /// matters: indexes 0 to 3, 7, 8 and 10 hold literal entries, and index 4 holds the first
        /// DecodeString result. Deleting or inserting any entry, literal or not, moves every later
        /// entry to a different index. unchecked is needed for sums such as 682772262 -
        /// -1880977524, which comes to 2563749786 and exceeds int.MaxValue.
        /// </summary>
        public static string[] ErrorMessages = unchecked(new string[] { "", "", "", "", Strings.StringTable.DecodeString(-1171746805 ^ -1171772959), Strings.StringTable.DecodeString(352834307 ^ 352677445), Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269813025), "", "", Strings.StringTable.DecodeString(1157187321 ^ 1157201577), "", Strings.StringTable.DecodeString(-1134397713 ^ -1134507113), Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073022201), Strings.StringTable.DecodeString(699668087 + -581247348 ^ 118245555), Strings.StringTable.DecodeString(-(1149491805) ^ -1149331353), Strings.StringTable.DecodeString(-(1149491805) ^ -1149493785), Strings.StringTable.DecodeString(819603054 << 1 ^ 1639379204), Strings.StringTable.DecodeString(-332239393 << 6 ^ 211405358), Strings.StringTable.DecodeString(965402119 ^ 965238785), Strings.StringTable.DecodeString(-2014044926 - -1100866322 ^ -913261044), "", "", Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882529902), "", "", "", "", "", Strings.StringTable.DecodeString(-160822471 ^ -160909957), Strings.StringTable.DecodeString(-(-1547328372) ^ 1547232554), Strings.StringTable.DecodeString(-(-1942761455) ^ 1942917523), Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1488020535), Strings.StringTable.DecodeString(-(-1972509237) ^ 1972413601), Strings.StringTable.DecodeString(1897361388 ^ 1897255206), "", "", "", "", "", "", "", "", "", "", "", "", Strings.StringTable.DecodeString(-526662689 ^ -526811943), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", Strings.StringTable.DecodeString(1604813102 ^ 1604664846), "", Strings.StringTable.DecodeString(1229722085 ^ 1229893309), Strings.StringTable.DecodeString(682772262 - -1880977524 ^ -1731227896), Strings.StringTable.DecodeString(-583195304 ^ -583197198), "", "", "", "", "", "", "", Strings.StringTable.DecodeString(1914569522 ^ 1914485948), "", "", Strings.StringTable.DecodeString(-261490813 ^ -261404635), "", Strings.StringTable.DecodeString(-1158572094 ^ -1158469606), "", Strings.StringTable.DecodeString(173215339 ^ 173133413), "", "", "", "", "" });
        /// <summary>
        /// The first argument of each section is its SMS.SMSSections value, not a running counter:
        /// the sequence skips from 40 to 47, so these numbers do not follow array order and must not
        /// be regenerated from it.
        /// </summary>
        public static SMSSection[] SmsSections = new SMSSection[]
        {
            new SMSSection((int)SMS.SMSSections.FactorBuy, Strings.StringTable.DecodeString(593800358 ^ 593829834), Strings.StringTable.DecodeString(110300923 - -662660890 ^ 772847147))
            , new SMSSection((int)SMS.SMSSections.FactorSell, Strings.StringTable.DecodeString(~-637625197 ^ 637622240), Strings.StringTable.DecodeString(1914569522 ^ 1914487564))
            , new SMSSection((int)SMS.SMSSections.FactorBack, Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415769069), Strings.StringTable.DecodeString(-1094386370 ^ -1094304512))
            , new SMSSection((int)SMS.SMSSections.FactorPrv, Strings.StringTable.DecodeString(-489308932 ^ -489172258), Strings.StringTable.DecodeString(-399512616 ^ -399692826))
            , new SMSSection((int)SMS.SMSSections.FactorReturn, Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117104416), Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267342380))
        };
        /// <summary>
        /// The first argument of each pattern is a fixed number and is not the array order: 12 and
        /// 14 come before 0 to 3, of which 0 to 2 are the FactorPatterns. The last argument is 1001
        /// and 10001 for the first two entries and 1 for the rest.
        /// </summary>
        public static Pattern[] BarcodePatterns = new Pattern[]
        {
            new Pattern(12, Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973734813), Strings.StringTable.DecodeString(-(-1547328372) ^ 1547311406), Strings.StringTable.DecodeString(-180155458 - -1839194641 ^ 1658858921), 1001)
            , new Pattern(14, Strings.StringTable.DecodeString(1359509604 ^ 1359656970), Strings.StringTable.DecodeString(-1158572094 ^ -1158556344), Strings.StringTable.DecodeString(727012082 + 441164427 ^ 1168258331), 10001)
            , new Pattern((int)FactorPatterns.Sell, Strings.StringTable.DecodeString(-261006555 ^ -261035959), Strings.StringTable.DecodeString(1229722085 ^ 1229902189), Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725022102), 1)
            , new Pattern((int)FactorPatterns.OutBack, Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451239351), Strings.StringTable.DecodeString(-1286694778 ^ -1286842316), Strings.StringTable.DecodeString(-1158572094 ^ -1158457496), 1)
            , new Pattern((int)FactorPatterns.Exit, Strings.StringTable.DecodeString(1453859353 ^ 1453953535), Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843106295), Strings.StringTable.DecodeString(-1171746805 ^ -1171631967), 1)
            , new Pattern(3, Strings.StringTable.DecodeString(-962317642 ^ -962232052), Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1488166167), Strings.StringTable.DecodeString(~397402373 ^ -397222320), 1)
        };
    }
}
