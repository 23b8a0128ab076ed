using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EasyAsset.Properties {
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources {
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources() {
		}

		static Resources() {
			ResourceUnpacking.EmbeddedResourceLoader.EnsureConstructed();
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				if (resourceMan == null) {
					resourceMan = new ResourceManager("EasyAsset.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static Bitmap Add_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1124414456 ^ 1124221102), resourceCulture);

		internal static Bitmap AddCircle_32 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267051380), resourceCulture);

		internal static Bitmap Asset_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774240959), resourceCulture);

		internal static Bitmap Asset_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(965402119 ^ 965586321), resourceCulture);

		internal static Bitmap AssetGreen_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488334405), resourceCulture);

		internal static Bitmap AssetGreen_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-659741945 ^ -659926833), resourceCulture);

		internal static Bitmap AssetPurple_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877855000), resourceCulture);

		internal static Bitmap AssetRed_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774240571), resourceCulture);

		internal static Bitmap Asterrisk => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1609719594 ^ 1609902858), resourceCulture);

		internal static Bitmap Back_BlueDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1528483028 << 6 ^ -961265354), resourceCulture);

		internal static Bitmap Back_BlueLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211551124), resourceCulture);

		internal static Bitmap Back_BrownDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-579774131 ^ -579457735), resourceCulture);

		internal static Bitmap Back_BrownLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843275191), resourceCulture);

		internal static Bitmap Back_GrayDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-659741945 ^ -659925071), resourceCulture);

		internal static Bitmap Back_GrayLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1609719594 ^ 1609903102), resourceCulture);

		internal static Bitmap Back_GreenDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-160822471 ^ -160596019), resourceCulture);

		internal static Bitmap Back_GreenLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149546313), resourceCulture);

		internal static Bitmap Back_PinkDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1145250158 ^ 1145328728), resourceCulture);

		internal static Bitmap Back_PinkLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451714159), resourceCulture);

		internal static Bitmap Back_PurpleDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(173215339 ^ 173308703), resourceCulture);

		internal static Bitmap Back_PurpleLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1938386198 ^ 1938692224), resourceCulture);

		internal static Bitmap Back_RedDark => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-261006555 ^ -260690273), resourceCulture);

		internal static Bitmap Back_RedLight => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -912951870), resourceCulture);

		internal static Bitmap BarcodeCircle_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1111396599 ^ 1111090435), resourceCulture);

		internal static Bitmap calc_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942706679), resourceCulture);

		internal static Bitmap calendar_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-949906021 ^ -949558351), resourceCulture);

		internal static Bitmap Cancel_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-579774131 ^ -579457271), resourceCulture);

		internal static Bitmap CircleBlue => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1866401310 ^ -1865969736), resourceCulture);

		internal static Bitmap CircleGray => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499484483), resourceCulture);

		internal static Bitmap CircleGreen => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1596598874 ^ 1596808400), resourceCulture);

		internal static Bitmap CircleWhite => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(~-1282548979 ^ 1282757206), resourceCulture);

		internal static Bitmap CloseWhite_10 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965371760), resourceCulture);

		internal static Bitmap Comment_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1286694778 ^ -1287000486), resourceCulture);

		internal static Bitmap CommentAnswer_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1716330617 ^ -1716147853), resourceCulture);

		internal static Bitmap Database_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -912951540), resourceCulture);

		internal static Bitmap Database_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044891480), resourceCulture);

		internal static Bitmap Delete_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(~422466134 ^ -422126875), resourceCulture);

		internal static Bitmap DeselectAll_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(579874084 ^ 580344390), resourceCulture);

		internal static Bitmap down_1 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1914569522 ^ 1914270896), resourceCulture);

		internal static Bitmap down_1_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-614054626 ^ -614387060), resourceCulture);

		internal static Bitmap Down_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(132748262 ^ 133096526), resourceCulture);

		internal static Bitmap down_2 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-868877993 ^ -869101843), resourceCulture);

		internal static Bitmap down_2_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1434207715 ^ 1434137129), resourceCulture);

		internal static Icon down_48 => (Icon)ResourceManager.GetObject(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10765067), resourceCulture);

		internal static Bitmap DownOrange_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(579874084 ^ 580344534), resourceCulture);

		internal static Bitmap Easy2048_64 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965375426), resourceCulture);

		internal static Bitmap EasyAsset_64 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581523286), resourceCulture);

		internal static Bitmap ValdaLor_64 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793816714), resourceCulture);

		internal static Bitmap valdalor16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1453859353 ^ 1454332537), resourceCulture);

		internal static Bitmap EasyTicTacToe_64 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269533241), resourceCulture);

		internal static Bitmap Edit_13 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1716330617 ^ -1716148453), resourceCulture);

		internal static Bitmap Edit_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843276173), resourceCulture);

		internal static Bitmap Emp => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-261006555 ^ -260693019), resourceCulture);

		internal static Bitmap Error => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41733566), resourceCulture);

		internal static Bitmap ES_White_128 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-356551283 ^ -357036729), resourceCulture);

		internal static Bitmap Excel_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1609719594 ^ 1609902028), resourceCulture);

		internal static Bitmap Exclamation => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400148783), resourceCulture);

		internal static Bitmap Factor_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-614054626 ^ -614384630), resourceCulture);

		internal static Bitmap Factor_Down_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753909118), resourceCulture);

		internal static Bitmap Factor_Up_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973554381), resourceCulture);

		internal static Bitmap Factor_UpOrange_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31527902), resourceCulture);

		internal static Bitmap FileBarcode_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400148571), resourceCulture);

		internal static Bitmap FolderAdd_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-423195050 ^ -423495688), resourceCulture);

		internal static Bitmap FolderCancel_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1213667299 ^ -1213230633), resourceCulture);

		internal static Bitmap FolderCopy_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-659741945 ^ -659924245), resourceCulture);

		internal static Bitmap FolderDelete_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1570727199 ^ -1570250517), resourceCulture);

		internal static Bitmap FolderDown_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-614054626 ^ -614383822), resourceCulture);

		internal static Bitmap FolderDown2_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2297681), resourceCulture);

		internal static Bitmap FolderEdit_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1094386370 ^ -1094482092), resourceCulture);

		internal static Bitmap FolderExcel_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1094386370 ^ -1094481994), resourceCulture);

		internal static Bitmap FolderFishPrint_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1604813102 ^ 1604385670), resourceCulture);

		internal static Bitmap FolderGreen_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496593720), resourceCulture);

		internal static Bitmap FolderInfo_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1866401310 ^ -1865972974), resourceCulture);

		internal static Bitmap FolderPrint_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1351549043 ^ -1351121789), resourceCulture);

		internal static Bitmap FolderPrintGreen_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496593610), resourceCulture);

		internal static Bitmap FolderPrintOrange_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(965402119 ^ 965584223), resourceCulture);

		internal static Bitmap FolderReport_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211553348), resourceCulture);

		internal static Bitmap FolderSettings_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-579774131 ^ -579460373), resourceCulture);

		internal static Bitmap FolderSMS_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(579874084 ^ 580343528), resourceCulture);

		internal static Bitmap FolderStar_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151482762), resourceCulture);

		internal static Bitmap FolderStarSilver_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1933115974 << 2 ^ -857508578), resourceCulture);

		internal static Bitmap FolderUp_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(466087154 << 5 ^ 2029707888), resourceCulture);

		internal static Bitmap GameClub_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-549369530 ^ -549047028), resourceCulture);

		internal static Bitmap Hand => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930178303), resourceCulture);

		internal static Bitmap info_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-949906021 ^ -949556757), resourceCulture);

		internal static Bitmap InfoBlue_13 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-777286612 ^ -777195346), resourceCulture);

		internal static Bitmap InfoBlue_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1111396599 ^ 1111092331), resourceCulture);

		internal static Bitmap Information => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-549369530 ^ -549046800), resourceCulture);

		internal static Bitmap Left_1_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 773130949), resourceCulture);

		internal static Bitmap LinkGreenCircle_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1145250158 ^ 1145257570), resourceCulture);

		internal static Bitmap Logo_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1716330617 ^ -1716149407), resourceCulture);

		internal static Bitmap logout16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1947188718), resourceCulture);

		internal static Icon Message3 => (Icon)ResourceManager.GetObject(Strings.StringTable.DecodeString(~-384261936 ^ 383787555), resourceCulture);

		internal static Bitmap Pass_13 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1280663071 ^ -1280451391), resourceCulture);

		internal static Bitmap Pay_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793818110), resourceCulture);

		internal static Bitmap Pay_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-626830689 ^ -626774051), resourceCulture);

		internal static Bitmap Pdf_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(491680501 >> 1 ^ 245384232), resourceCulture);

		internal static Bitmap Person_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117182968), resourceCulture);

		internal static Bitmap Person_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1134397713 ^ -1134228585), resourceCulture);

		internal static Bitmap Phone_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-160561836 ^ -160859942), resourceCulture);

		internal static Bitmap plus => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1881702989 ^ -1882193903), resourceCulture);

		internal static Bitmap Pos_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1596598874 ^ 1596807156), resourceCulture);

		internal static Bitmap Print_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053323440), resourceCulture);

		internal static Bitmap PrintPreview_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(965402119 ^ 965583829), resourceCulture);

		internal static Bitmap PrintSetup_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1716330617 ^ -1716149645), resourceCulture);

		internal static Bitmap Product_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942704637), resourceCulture);

		internal static Bitmap Product_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-777286612 ^ -777195002), resourceCulture);

		internal static Bitmap ProfileBlue_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1280663071 ^ -1280450653), resourceCulture);

		internal static Bitmap Question => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(~-1282548979 ^ 1282759312), resourceCulture);

		internal static Bitmap Refresh_13 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931143135), resourceCulture);

		internal static Bitmap Refresh_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(~397402373 ^ -396926860), resourceCulture);

		internal static Bitmap Report_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415849645), resourceCulture);

		internal static Bitmap Report_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1938386198 ^ 1938690986), resourceCulture);

		internal static Bitmap ReportFactorDown_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-489308932 ^ -489504210), resourceCulture);

		internal static Bitmap ReportFactorUp_48 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937773174), resourceCulture);

		internal static Bitmap Resize_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-399512616 ^ -399993606), resourceCulture);

		internal static Bitmap Right_1_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1570727199 ^ -1570249255), resourceCulture);

		internal static Bitmap Save_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(137152807 ^ 137082487), resourceCulture);

		internal static Bitmap Search_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1286694778 ^ -1287002140), resourceCulture);

		internal static Bitmap SelectAll_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-261006555 ^ -260692899), resourceCulture);

		internal static Bitmap SelectDefault_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499486373), resourceCulture);

		internal static Bitmap Settings_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-962317642 ^ -962376434), resourceCulture);

		internal static Bitmap SiteBlue_13 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547510950), resourceCulture);

		internal static Bitmap SiteBlue_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1596598874 ^ 1596806582), resourceCulture);

		internal static Bitmap SMS_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843319077), resourceCulture);

		internal static Bitmap star => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403824680), resourceCulture);

		internal static Bitmap Star_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843319093), resourceCulture);

		internal static Bitmap StarSilver_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(262291357 ^ 262520757), resourceCulture);

		internal static Bitmap Stop => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1881702989 ^ -1882128907), resourceCulture);

		internal static Bitmap time_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896376630), resourceCulture);

		internal static Bitmap tools_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-356551283 ^ -356977175), resourceCulture);

		internal static Bitmap up_1 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1009080496 >> 6 ^ 16192794), resourceCulture);

		internal static Bitmap up_1_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882396700), resourceCulture);

		internal static Bitmap Up_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-1570727199 ^ -1570301321), resourceCulture);

		internal static Bitmap up_2 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499478933), resourceCulture);

		internal static Bitmap up_2_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(~1174663199 ^ -1174696112), resourceCulture);

		internal static Icon up_48 => (Icon)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118060481), resourceCulture);

		internal static Icon Up_Orange_48 => (Icon)ResourceManager.GetObject(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 266998466), resourceCulture);

		internal static Bitmap UpOrange_16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41476392), resourceCulture);

		internal static Bitmap user16 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045638160), resourceCulture);

		internal static Bitmap Warning => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-261490813 ^ -261196139), resourceCulture);

		internal static Bitmap Webcam_32 => (Bitmap)ResourceManager.GetObject(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10794435), resourceCulture);
	}
}
