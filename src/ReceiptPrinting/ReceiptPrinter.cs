/*
 * Builds formatted receipt and invoice text from string-table fragments, fonts and the shared
 * Utils.DisplayData settings, and parses font descriptions back into System.Drawing.Font objects.
 * The header builders pick five fonts and a logo size from DisplayData, embed a contact or name
 * block made with FormatText, and return the fonts and logo size through out parameters so the
 * caller can reuse them. BuildFullReceipt drives the whole path: it calls BuildPageHeader first,
 * formats the title, column, item, summary and signature rows with the fonts it got back, then
 * appends footer contact details, the BuildWatermark output and a closing fragment. All members
 * are static and share no state except DisplayData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using AssetManager.Setup;
using ValdaLor.Code;
using Launcher;
using PersianCalendarUtils;
using Strings;


namespace ReceiptPrinting
{
	/// <summary>
	/// Holds only static members. Every builder reads Utils.DisplayData afresh instead of taking
	/// settings as arguments, so the output depends on that object's state at the time of the call.
	/// </summary>
	internal class ReceiptPrinter
	{
		/// <summary>
		/// Wraps text in a font description built in this order: a string-table prefix, the family
		/// name, the size, the given color, opening pieces for bold and italic, the text, the
		/// matching closers in reverse order, and a final fragment. The size is written with
		/// float.ToString(), which uses the current culture. No argument is checked, so a null font
		/// throws NullReferenceException on the first property read.
		/// </summary>
		public static string FormatFontWithText(System.Drawing.Font font,string text,string color)
		{
			string ret=StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658969267)+font.FontFamily.Name;
			ret=ret+StringTable.DecodeString(1792294601 >> 1 ^ 896085712)+font.Size.ToString()+StringTable.DecodeString(-341752350 ^ -341674960);
			ret=ret+StringTable.DecodeString(1124414456 ^ 1124467144)+color+StringTable.DecodeString(541631300 ^ 541591396);
			// Bold opens before italic here and closes after it below, so the two pieces stay
			// nested.
			if(font.Bold) ret+=StringTable.DecodeString(337340639 >> 5 ^ 10742018);
			if(font.Italic) ret+=StringTable.DecodeString(132748262 ^ 132817320);
			ret+=text;
			if(font.Italic) ret+=StringTable.DecodeString(-160822471 ^ -160876191);
			if(font.Bold) ret+=StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965127094);
			// The closing fragment is appended whatever the style flags are.
			ret+=StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499237697);
			return ret;
		}
		/// <summary>
		/// Same layout as FormatFontWithText without the color part. The contact, name and table
		/// builders call this formatter for every piece of visible text.
		/// </summary>
		public static string FormatText(System.Drawing.Font font,string text)
		{
			string ret=StringTable.DecodeString(335220256 >> 3 ^ 41701560)+font.FontFamily.Name;
			ret=ret+StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151206870)+font.Size.ToString()+StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972447415);
			if(font.Bold) ret+=StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044611618);
			if(font.Italic) ret+=StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929928917);
			ret+=text;
			if(font.Italic) ret+=StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942953399);
			if(font.Bold) ret+=StringTable.DecodeString(1914569522 ^ 1914515798);
			ret+=StringTable.DecodeString(-1213667299 ^ -1213474195);
			return ret;
		}
		/// <summary>
		/// Other names the builders use for FormatText.
		/// </summary>
		public static string ApplyFont(System.Drawing.Font font,string text) => FormatText(font,text);
		public static string FormatWithFont(System.Drawing.Font font,string text) => FormatText(font,text);
		public static string WrapInFont(System.Drawing.Font font,string text) => FormatText(font,text);
		/// <summary>
		/// Gives the font description alone, with no text: the family name, the size, the bold and
		/// italic pieces in that order, then a closing fragment. BuildFullReceipt puts this around
		/// the item table, using fonts[4].
		/// </summary>
		public static string DescribeFont(System.Drawing.Font font)
		{
			string ret=StringTable.DecodeString(-489308932 ^ -489255394)+font.FontFamily.Name+StringTable.DecodeString(1229722085 ^ 1229922385)+font.Size.ToString()+StringTable.DecodeString(-777286612 ^ -777470174);
			if(font.Bold) ret+=StringTable.DecodeString(352834307 ^ 352641101);
			if(font.Italic) ret+=StringTable.DecodeString(~-384261936 ^ 384068695);
			// Closes the description after the optional style pieces, so the closer is present
			// even for a regular font.
			ret+=StringTable.DecodeString(-2040180474 >> 6 ^ -31807776);
			return ret;
		}
		/// <summary>
		/// Extends DescribeFont with layout numbers. The size piece is written only when size is
		/// nonzero, while width and height are always written, even when they are zero. Each number
		/// goes through int.ToString().
		/// </summary>
		public static string DescribeFontWithCounts(System.Drawing.Font font,int size,int width,int height)
		{
			string ret=StringTable.DecodeString(491680501 >> 1 ^ 245631896)+font.FontFamily.Name+StringTable.DecodeString(-1121858985 ^ -1121780765)+font.Size.ToString()+StringTable.DecodeString(819603054 << 1 ^ 1639415762);
			if(font.Bold) ret+=StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972447611);
			if(font.Italic) ret+=StringTable.DecodeString(173215339 ^ 173030675);
			// A size of 0 leaves the size piece out entirely instead of writing a zero.
			if(size!=0)
				ret=ret+StringTable.DecodeString(-399512616 ^ -399714190)+size.ToString()+StringTable.DecodeString(541631300 ^ 541823226);
			ret=ret+StringTable.DecodeString(-1131156318 ^ -1131356310)+width.ToString()+StringTable.DecodeString(-171134637 >> 4 ^ -10487637);
			ret=ret+StringTable.DecodeString(-539979906 >> 1 ^ -269781927)+height.ToString()+StringTable.DecodeString(-777286612 ^ -777470062);
			ret+=StringTable.DecodeString(-1016612450 ^ -1016821190);
			return ret;
		}
		/// <summary>
		/// Writes the given size value twice, between different fragments, after the family name
		/// and font size. Here the bold and italic pieces come after those numbers, while in
		/// DescribeFont they follow the size directly.
		/// </summary>
		public static string DescribeFontWithIndex(System.Drawing.Font font,int size)
		{
			string ret=StringTable.DecodeString(-1881702989 ^ -1881911471)+font.FontFamily.Name+StringTable.DecodeString(1434207715 ^ 1434416215)+font.Size.ToString()
				+StringTable.DecodeString(-1716330617 ^ -1716393073)+size.ToString()
				+StringTable.DecodeString(-171134637 >> 4 ^ -10485899)+size.ToString()
				+StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168361155);
			if(font.Bold) ret+=StringTable.DecodeString(unchecked(-(-403850366)) ^ 403797808);
			if(font.Italic) ret+=StringTable.DecodeString(76456819 >> 5 ^ 2573923);
			ret+=StringTable.DecodeString(1434207715 ^ 1434416711);
			return ret;
		}
		/// <summary>
		/// Parses a font description back into a Font. The input is split at the first separator
		/// into a family name and the rest; the rest may hold a numeric size and an optional
		/// "style=" section listing FontStyle names. Missing parts keep the defaults of 8.25 and
		/// Regular. For example, "Arial; 12pt; style=Bold" gives Arial, 12, Bold, and "Tahoma"
		/// alone gives Tahoma, 8.25, Regular.
		/// </summary>
		public static System.Drawing.Font StringToFont(string str)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			
			string fontString=str;
			// Null and whitespace-only input both return null instead of a Font, so callers must
			// check the result.
			if (fontString == null)
				return null;

			string trimmedFontString = fontString.Trim();
			if (trimmedFontString.Length == 0)
				return null;

			// The invariant culture's list separator is a comma, so the third entry repeats the
			// second. The order of the array still decides which separator wins.
			char[] separators = new char[] { ';', ',', ci.TextInfo.ListSeparator[0] };
			char charSeparator = ';';
			string fontName = trimmedFontString;
			string styleString = null;
			// These defaults stay in place whenever the size or style part is absent.
			float fontSize = 8.25f;
			FontStyle style = FontStyle.Regular;
			GraphicsUnit graphicsUnit = GraphicsUnit.Point;
			int index = -1;

			// Tries ';' first, then ','. The loop stops at the first separator found after
			// position zero, and charSeparator keeps that character for splitting the style list
			// later. If no separator is found past the start, index ends with the last lookup's
			// result.
			foreach (char chSep in separators)
			{
				index = trimmedFontString.IndexOf(chSep);
				charSeparator = chSep;
				if (index > 0)
					break;
			}

			// A separator at position zero does not count. For ";Arial" every lookup fails this
			// test, so the whole trimmed string, including the ';', becomes the family name, with
			// the default size and style.
			if (index > 0)
			{
				fontName = trimmedFontString.Substring(0, index);
				// When the separator is the last character, as in "Arial;", only the name is taken
				// and the defaults are kept.
				if (index < (trimmedFontString.Length - 1))
				{
					// "style=" is searched for in the whole string, so the style section starts
					// wherever it first occurs. The size text is everything between the first
					// separator and that point.
					int index1 = trimmedFontString.IndexOf("style=");
					string fontUnitAndSize;
					if (index1 != -1)
					{
						// Takes everything from "style=" to the end of the string.
						styleString = trimmedFontString.Substring(index1, trimmedFontString.Length - index1);
						if (!styleString.StartsWith("style="))
							throw new Exception();
						// For "Arial; 12pt; style=Bold" this is " 12pt; ", the text between the
						// first ';' and "style=".
						fontUnitAndSize = trimmedFontString.Substring(index + 1, index1 - index - 1);
					}
					else
					{
						fontUnitAndSize = trimmedFontString.Substring(index + 1, trimmedFontString.Length - index - 1);
					}

					string strSize = null;
					string unitText = null;

					// After trimming, the size is the run of characters before the first letter,
					// and the unit text is what follows. For "12pt;" the letter 'p' at position 2
					// splits it into "12" and "pt;". The separator and spaces are then trimmed
					// from both ends of strSize and from the end of unitText.
					fontUnitAndSize = fontUnitAndSize.Trim();
					int len = fontUnitAndSize.Length;
					if (len > 0)
					{
						int i=0;
						for (; i<len; i++)
						{
							if (Char.IsLetter(fontUnitAndSize[i]))
								break;
						}
						char[] trimedChars = new char[] { charSeparator, ' ' };

						// When there are no characters before the first letter (i is 0), strSize
						// stays null and the default size is kept.
						if (i>0)
							strSize = fontUnitAndSize.Substring(0, i).Trim(trimedChars);

						if (i<len)
							unitText = fontUnitAndSize.Substring(i).TrimEnd(trimedChars);
					}

					if (strSize != null)
					{
						const string Pt = "pt";
						if (strSize.EndsWith(Pt))
							strSize = strSize.Replace(Pt, "");
					}

					string[] strs = new string[] { strSize, unitText };

					if (strs[0] != null)
					{
						try
						{
							// The float converter parses with the invariant culture, so "." is
							// read as the decimal point whatever the machine's settings are:
							// "10.5" gives 10.5f.
							fontSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, ci, strs[0]);
						}
						catch
						{
							// Any conversion failure, for example "1.2.3", becomes a plain
							// Exception with no message. The converter's own exception is dropped.
							throw new Exception();
						}
					}

					if (styleString != null)
					{
						// styleString always starts with "style=", so the '=' found here is at
						// position 5. The substring begins right after it and runs to the end, so
						// "style=Bold" yields "Bold".
						int indexOfStyle = styleString.IndexOf("=");
						string strStyles = styleString.Substring(indexOfStyle + 1, styleString.Length - "style=".Length);
						char[] compsep = new char[] { charSeparator };
						// The list is split only on the separator chosen earlier. With ';' a value
						// such as "Bold, Italic" stays one piece, but Enum.Parse accepts
						// comma-separated names, so that piece still gives Bold | Italic.
						string[] strs2 = strStyles.Split(compsep);

						foreach (string styleTest in strs2)
						{
							string trimmedStyleTest = styleTest.Trim();
							try
							{
								// Matching ignores case, and each parsed piece is OR-ed into
								// style, so a repeated name changes nothing. An empty piece, such
								// as one left by a trailing separator, makes Enum.Parse fail and
								// ends in the plain Exception below.
								style |= (FontStyle)Enum.Parse(typeof(FontStyle), trimmedStyleTest, true);
							}
							catch (Exception e)
							{
                                // In case the enum is invalid, an ArgumentException is thrown
                                if (!(e is System.ComponentModel.InvalidEnumArgumentException))
                                    throw new System.Exception();
                                throw;
							}

                            // Enum.Parse also accepts numbers, so a piece such as "64" parses.
                            // This mask check then throws InvalidEnumArgumentException for any bit
                            // outside the five defined FontStyle flags. The check runs after each
                            // piece, not once at the end.
                            FontStyle styleAll = FontStyle.Bold | FontStyle.Italic | FontStyle.Regular | FontStyle.Strikeout | FontStyle.Underline;
                            if ((style | styleAll) != styleAll)
								throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)style, typeof(FontStyle));
						}
					}
                }
            }
			// Builds the font in points from the parsed or default name, size and style.
			return new Font(fontName,fontSize,style,graphicsUnit);
		}
		/// <summary>
		/// The name DisplayInfo uses for StringToFont.
		/// </summary>
		public static System.Drawing.Font ParseFont(string str) => StringToFont(str);

		/// <summary>
		/// Chooses the font set and logo size for the item-table styles: entries 0–4 of di.Fonts
		/// normally, or entries 5–9 and a different logo-size string when LogoDesignEnable is
		/// false, so di.Fonts needs at least ten entries. The returned text interleaves
		/// string-table fragments with the even, odd, line, header and title colors from
		/// DisplayData.
		/// </summary>
		public static string BuildTableStyles(bool LogoDesignEnable,out Font[] fonts,out string logoSize)
		{
			DisplayInfo di=Utils.DisplayData;
            fonts = new Font[5];
			fonts[0]=di.Fonts[0];
			fonts[1]=di.Fonts[1];
			fonts[2]=di.Fonts[2];
			fonts[3]=di.Fonts[3];
			fonts[4]=di.Fonts[4];
			// Default logo size, replaced below when LogoDesignEnable is false.
			logoSize=StringTable.DecodeString(1145250158 ^ 1145257366);

			if(LogoDesignEnable==false)
			{
				fonts[0]=di.Fonts[5];
				fonts[1]=di.Fonts[6];
				fonts[2]=di.Fonts[7];
				fonts[3]=di.Fonts[8];
				fonts[4]=di.Fonts[9];
				logoSize=StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547323304);
			}

            // The order of the Append calls is the output order. The header color and the title
            // color are each inserted twice, between different fragments.
            StringBuilder sb = new StringBuilder();
			sb.Append(StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581874328));
			sb.Append(StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496930632));
			sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267193510)+di.BackColorEven+StringTable.DecodeString(~-637625197 ^ 637664360));
			sb.Append(StringTable.DecodeString(~-384261936 ^ 384286753)+di.BackColorOdd+StringTable.DecodeString(-171134637 >> 4 ^ -10726383));
			sb.Append(StringTable.DecodeString(335220256 >> 3 ^ 41702756)+di.Line+StringTable.DecodeString(1434207715 ^ 1434245863));
			sb.Append(StringTable.DecodeString(-1094386370 ^ -1094203350));
			sb.Append(StringTable.DecodeString(-356551283 ^ -356761361));
			sb.Append(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995370550));
			sb.Append(StringTable.DecodeString(-1351549043 ^ -1351592743));
			sb.Append(StringTable.DecodeString(312966088 ^ 312990682)+di.BackColorHeader+StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774655315));
			sb.Append(StringTable.DecodeString(-962317642 ^ -962132800)+di.BackColorHeader+StringTable.DecodeString(-868877993 ^ -868918983));
			sb.Append(StringTable.DecodeString(-261006555 ^ -260965537)+di.BackColorTitle+StringTable.DecodeString(-441597961 ^ -441639015));
			sb.Append(StringTable.DecodeString(-526662689 ^ -526846703)+di.BackColorTitle+StringTable.DecodeString(-1690723218 ^ -1690747904));
			sb.Append(StringTable.DecodeString(-549369530 ^ -549329642));
			sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267298064)+di.BackColorHeader+StringTable.DecodeString(~-384261936 ^ 384302913));
			sb.Append(StringTable.DecodeString(1434207715 ^ 1434415829)+di.BackColorTitle+StringTable.DecodeString(-1158572094 ^ -1158596692));
			sb.Append(StringTable.DecodeString(-659741945 ^ -659680119)+di.BackColorOdd+StringTable.DecodeString(-192258647 ^ -192217657));
			sb.Append(StringTable.DecodeString(1604813102 ^ 1604788728));
			sb.Append(StringTable.DecodeString(-539979906 >> 1 ^ -269949295));
            return sb.ToString();
		}
        /// <summary>
        /// Works like BuildTableStyles but has no choice of set. It always takes fonts 10–14, so
        /// di.Fonts needs at least fifteen entries, and the line color is the only DisplayData
        /// value in the returned text.
        /// </summary>
        public static string BuildHeaderStyles(out Font[] fonts,out string logoSize)
		{
			DisplayInfo di=Utils.DisplayData;
            fonts = new Font[5];
			fonts[0] = di.Fonts[10];
			fonts[1] = di.Fonts[11];
			fonts[2] = di.Fonts[12];
			fonts[3] = di.Fonts[13];
			fonts[4] = di.Fonts[14];
			logoSize=StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118417915);
			
            StringBuilder sb = new StringBuilder();
			sb.Append(StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972813801));
			sb.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499839417));
			sb.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423538437)+di.Line+StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965218006));
			sb.Append(StringTable.DecodeString(95996887 ^ -978285244 ^ -1073156665));
			sb.Append(StringTable.DecodeString(-868877993 ^ -868920613));
			sb.Append(StringTable.DecodeString(-962317642 ^ -962291330));
			sb.Append(StringTable.DecodeString(1229722085 ^ 1229766117));
			sb.Append(StringTable.DecodeString(-489308932 ^ -489353024));
			sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931294201));
			sb.Append(StringTable.DecodeString(593800358 ^ 593759344));
			sb.Append(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106456150));
			return sb.ToString();		
		}
        /// <summary>
        /// Produces the page opening for BuildFullReceipt: the style section with the same color
        /// fields as BuildTableStyles, followed by a header band holding the image from
        /// AppSettings.HeaderImagePath, the contact block and an optional date. LogoDesignEnable
        /// true selects fonts 0–4, LogoSizeA4 and one pair of width and height strings; false
        /// selects fonts 5–9, LogoSizeA5 and the other pair.
        /// </summary>
        public static string BuildPageHeader(bool LogoDesignEnable,out Font[] fonts,out string logoSize)
		{
			DisplayInfo di=Utils.DisplayData;
			fonts=new Font[5];
			fonts[0]=di.Fonts[0];
			fonts[1]=di.Fonts[1];
			fonts[2]=di.Fonts[2];
			fonts[3]=di.Fonts[3];
			fonts[4]=di.Fonts[4];
			string heightText=StringTable.DecodeString(1874250152 >> 4 ^ 117141574);
			logoSize=StringTable.DecodeString(~943498640 ^ -943503721);
			string logoSizeText=di.LogoSizeA4;
			string widthText=StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937601816);
			if(LogoDesignEnable==false)
			{
				fonts[0]=di.Fonts[5];
				fonts[1]=di.Fonts[6];
				fonts[2]=di.Fonts[7];
				fonts[3]=di.Fonts[8];
				fonts[4]=di.Fonts[9];
				heightText=StringTable.DecodeString(~-1282548979 ^ 1282553906);
				logoSize=StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415791831);
				logoSizeText=di.LogoSizeA5;
				widthText=StringTable.DecodeString(1085373796 << 3 ^ 93035824);
			}

			// Built after the font swap above, so the contact text uses the same font set as the
			// rest of the page.
			string contactText=BuildContactBlock(fonts, logoSizeText);

            StringBuilder sb = new StringBuilder();
			sb.Append(StringTable.DecodeString(-399512616 ^ -399542736));
			sb.Append(StringTable.DecodeString(312966088 ^ 312993128));
			sb.Append(StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496930644)+di.BackColorEven+StringTable.DecodeString(352834307 ^ 352799751));
			sb.Append(StringTable.DecodeString(560960591 << 4 ^ 385473534)+di.BackColorOdd+StringTable.DecodeString(312966088 ^ 312992972));
			sb.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451265127)+di.Line+StringTable.DecodeString(-1914266493 ^ -1914305657));
			sb.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843029047));
			sb.Append(StringTable.DecodeString(1609719594 ^ 1609656904));
			sb.Append(StringTable.DecodeString(-1121858985 ^ -1121780291));
			sb.Append(StringTable.DecodeString(312966088 ^ 312987804));
			sb.Append(StringTable.DecodeString(169608767 ^ 169649709)+di.BackColorHeader+StringTable.DecodeString(1914569522 ^ 1914610524));
			sb.Append(StringTable.DecodeString(312966088 ^ 312757694)+di.BackColorHeader+StringTable.DecodeString(-1094386370 ^ -1094427312));
			sb.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772986479)+di.BackColorTitle+StringTable.DecodeString(-160561836 ^ -160520902));
			sb.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816837973)+di.BackColorTitle+StringTable.DecodeString(84961653 ^ 84986139));
			sb.Append(StringTable.DecodeString(30674122 ^ 758958238 ^ 753428484));
			sb.Append(StringTable.DecodeString(1792294601 >> 1 ^ 896084070)+di.BackColorHeader+StringTable.DecodeString(1434207715 ^ 1434248589));
			sb.Append(StringTable.DecodeString(-1134397713 ^ -1134476839)+di.BackColorTitle+StringTable.DecodeString(-515668498 ^ -515693184));
			sb.Append(StringTable.DecodeString(-489308932 ^ -489256078)+di.BackColorOdd+StringTable.DecodeString(-2040180474 >> 6 ^ -31902422));
			sb.Append(StringTable.DecodeString(-626830689 ^ -626789815));
			// A PrintDateColor of 1 switches to the second string; any other value keeps the
			// first.
			string dateColor=StringTable.DecodeString(593800358 ^ 593759308);
			if(di.PrintDateColor == 1)
				dateColor=StringTable.DecodeString(1579497810 ^ 1579522142);
			sb.Append(StringTable.DecodeString(289490046 ^ 289531216));
			sb.Append(StringTable.DecodeString(262291357 ^ 262315561));
			// The width and height strings chosen above are used in two places: around the header
			// image here, and around the date section two appends later.
			sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931295689)+widthText+StringTable.DecodeString(-962317642 ^ -962293556)+heightText+StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842999905)+AppSettings.HeaderImagePath+StringTable.DecodeString(1434207715 ^ 1434248845));
			sb.Append(StringTable.DecodeString(-1881702989 ^ -1881678315)+contactText+StringTable.DecodeString(-583195304 ^ -583171746));
			sb.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423634373)+widthText+StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965221292)+heightText+StringTable.DecodeString(560960591 << 4 ^ 385474788)+dateColor+StringTable.DecodeString(819603054 << 1 ^ 1639246076));
			if(di.PrintDate == 2)
			{
				// Added only when PrintDate equals 2. The date comes from
				// PersianDateConverter.FormatDisplayDate(DateTime.Today) and the time from
				// DateTime.Now with a string-table format; both pass through ConvertDisplayNumber.
				sb.Append(StringTable.DecodeString(-1866401310 ^ -1866441270)+PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(DateTime.Today))
					+StringTable.DecodeString(-1121858985 ^ -1121882597)+PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(StringTable.DecodeString(-590824335 ^ -392376689 ^ 877975202))));
			}
			sb.Append(StringTable.DecodeString(289490046 ^ 289529976));
			sb.Append(StringTable.DecodeString(132748262 ^ 132724620));
			return sb.ToString();		
		}

        /// <summary>
        /// Follows BuildPageHeader step for step with its own fragments and size strings. The
        /// difference is that the image slot takes AppSettings.SettingsFileName where
        /// BuildPageHeader inserts AppSettings.HeaderImagePath.
        /// </summary>
        public static string BuildCompactHeader(bool LogoDesignEnable, out Font[] fonts, out string logoSize)
		{
			DisplayInfo di=Utils.DisplayData;
			fonts=new Font[5];
			fonts[0]=di.Fonts[0];
			fonts[1]=di.Fonts[1];
			fonts[2]=di.Fonts[2];
			fonts[3]=di.Fonts[3];
			fonts[4]=di.Fonts[4];
			string heightText=StringTable.DecodeString(95996887 ^ -978285244 ^ -1073194417);
			logoSize=StringTable.DecodeString(169608767 ^ 169614023);
			string logoSizeText=di.LogoSizeA4;
			string widthText=StringTable.DecodeString(-1134397713 ^ -1134367887);

			if(LogoDesignEnable==false)
			{
				fonts[0]=di.Fonts[5];
				fonts[1]=di.Fonts[6];
				fonts[2]=di.Fonts[7];
				fonts[3]=di.Fonts[8];
				fonts[4]=di.Fonts[9];
				heightText=StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973774663);
				logoSize=StringTable.DecodeString(-160561836 ^ -160556664);
				logoSizeText=di.LogoSizeA5;
				widthText=StringTable.DecodeString(-1286694778 ^ -1286672746);
			}

			string contactText=BuildContactBlock(fonts, logoSizeText);

            StringBuilder sb = new StringBuilder();
			sb.Append(StringTable.DecodeString(-1094386370 ^ -1094426410));
			sb.Append(StringTable.DecodeString(-659741945 ^ -659702361));
			sb.Append(StringTable.DecodeString(-549369530 ^ -549333006)+di.BackColorEven+StringTable.DecodeString(-160561836 ^ -160523696));
			sb.Append(StringTable.DecodeString(-1351549043 ^ -1351589757)+di.BackColorOdd+StringTable.DecodeString(1453859353 ^ 1453899037));
			sb.Append(StringTable.DecodeString(-583195304 ^ -583157244)+di.Line+StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816729247));
			sb.Append(StringTable.DecodeString(137152807 ^ 137362483));
			sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857260934));
			sb.Append(StringTable.DecodeString(466087154 << 5 ^ 2029955498));
			sb.Append(StringTable.DecodeString(~-637625197 ^ 637651000));
			sb.Append(StringTable.DecodeString(-423195050 ^ -423219644)+di.BackColorHeader+StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973802473));
			sb.Append(StringTable.DecodeString(30674122 ^ 758958238 ^ 753660450)+di.BackColorHeader+StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496939402));
			sb.Append(StringTable.DecodeString(-1690723218 ^ -1690747884)+di.BackColorTitle+StringTable.DecodeString(30674122 ^ 758958238 ^ 753427514));
			sb.Append(StringTable.DecodeString(-1134397713 ^ -1134477279)+di.BackColorTitle+StringTable.DecodeString(-1158572094 ^ -1158596692));
			sb.Append(StringTable.DecodeString(-1716330617 ^ -1716358185));
			sb.Append(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106689146)+di.BackColorHeader+StringTable.DecodeString(84961653 ^ 84986139));
			sb.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794062330)+di.BackColorTitle+StringTable.DecodeString(1933115974 << 2 ^ -857429642));
			sb.Append(StringTable.DecodeString(-1286694778 ^ -1286754552)+di.BackColorOdd+StringTable.DecodeString(-868877993 ^ -868918983));
			sb.Append(StringTable.DecodeString(-515668498 ^ -515693256));
			string dateColor=StringTable.DecodeString(-423195050 ^ -423219524);
			if(di.PrintDateColor == 1)
				dateColor=StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972550457);
			sb.Append(StringTable.DecodeString(-1094386370 ^ -1094427632));
			sb.Append(StringTable.DecodeString(-1131156318 ^ -1131359126));
			sb.Append(StringTable.DecodeString(1604813102 ^ 1604789070)+widthText+StringTable.DecodeString(~-384261936 ^ 384302421)+heightText+StringTable.DecodeString(593800358 ^ 593760228)+AppSettings.SettingsFileName+StringTable.DecodeString(1889313092 ^ 1889272362));
			sb.Append(StringTable.DecodeString(1229722085 ^ 1229763139)+contactText+StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772985363));
			sb.Append(StringTable.DecodeString(169608767 ^ 169649247)+widthText+StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931295699)+heightText+StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065985)+dateColor+StringTable.DecodeString(-192258647 ^ -192218743));
			if(di.PrintDate == 2)
			{
				sb.Append(StringTable.DecodeString(-1016157032 ^ -1016228372)+PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(DateTime.Today))
					+StringTable.DecodeString(965402119 ^ 965376587)+PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(StringTable.DecodeString(-777286612 ^ -777312144))));
			}
			sb.Append(StringTable.DecodeString(-160822471 ^ -160780481));
			sb.Append(StringTable.DecodeString(1792294601 >> 1 ^ 896187150));
			return sb.ToString();		
		}

		/// <summary>
		/// Invoice variant of BuildPageHeader. It uses the same font and size selection plus a
		/// title-size string, and the name-only block from BuildNameBlock instead of the contact
		/// block. The caller's invoice number, serial, date and time are inserted as given, after
		/// ConvertDisplayNumber.
		/// </summary>
		public static string BuildInvoiceHeader(bool LogoDesignEnable, out Font[] fonts, out string logoSize, string factorNumber, string factorSerial, string factorDate, string factorTime)
		{
			DisplayInfo di=Utils.DisplayData;
			fonts=new Font[5];
			fonts[0]=di.Fonts[0];
			fonts[1]=di.Fonts[1];
			fonts[2]=di.Fonts[2];
			fonts[3]=di.Fonts[3];
			fonts[4]=di.Fonts[4];
			string heightText=StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995561306);
			logoSize=StringTable.DecodeString(-399512616 ^ -399509728);
			// Switched when LogoDesignEnable is false, together with the other size strings.
			string titleSizeText=StringTable.DecodeString(1609719594 ^ 1609716176);
			string logoSizeText=di.LogoSizeA4;
			string widthText=StringTable.DecodeString(1596598874 ^ 1596635076);

			if(LogoDesignEnable == false)
			{
				fonts[0]=di.Fonts[5];
				fonts[1]=di.Fonts[6];
				fonts[2]=di.Fonts[7];
				fonts[3]=di.Fonts[8];
				fonts[4]=di.Fonts[9];
				heightText=StringTable.DecodeString(1897361388 ^ 1897362220);
				logoSize=StringTable.DecodeString(137152807 ^ 137156091);
				titleSizeText=StringTable.DecodeString(466087154 << 5 ^ 2029880148);
				logoSizeText=di.LogoSizeA5;
				widthText=StringTable.DecodeString(-1121858985 ^ -1121862585);
			}

			string nameText=BuildNameBlock(fonts, logoSizeText);

            StringBuilder sb = new StringBuilder();
			sb.Append(StringTable.DecodeString(-261490813 ^ -261526933));
			sb.Append(StringTable.DecodeString(-1294557033 ^ -1294582217));
			sb.Append(StringTable.DecodeString(312966088 ^ 312993148)+di.BackColorEven+StringTable.DecodeString(491680501 >> 1 ^ 245868158));
			sb.Append(StringTable.DecodeString(312966088 ^ 312992966)+di.BackColorOdd+StringTable.DecodeString(-356551283 ^ -356521335));
			sb.Append(StringTable.DecodeString(1596598874 ^ 1596634374)+di.Line+StringTable.DecodeString(819603054 << 1 ^ 1639240664));
			sb.Append(StringTable.DecodeString(-579774131 ^ -579703719));
			sb.Append(StringTable.DecodeString(1938386198 ^ 1938446452));
			sb.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843029705));
			sb.Append(StringTable.DecodeString(262291357 ^ 262313161));
			sb.Append(StringTable.DecodeString(-549369530 ^ -549328556)+di.BackColorHeader+StringTable.DecodeString(1609719594 ^ 1609760580));
			sb.Append(StringTable.DecodeString(95996887 ^ -978285244 ^ -1072992027)+di.BackColorHeader+StringTable.DecodeString(-423195050 ^ -423219656));
			sb.Append(StringTable.DecodeString(-160561836 ^ -160520914)+di.BackColorTitle+StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816734197));
			sb.Append(StringTable.DecodeString(-626830689 ^ -627022767)+di.BackColorTitle+StringTable.DecodeString(~397402373 ^ -397361516));
			sb.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31901420));
			sb.Append(StringTable.DecodeString(~397402373 ^ -397202952)+di.BackColorHeader+StringTable.DecodeString(-171134637 >> 4 ^ -10720389));
			sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488495826)+di.BackColorTitle+StringTable.DecodeString(1528483028 << 6 ^ -961309330));
			sb.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15966956)+di.BackColorOdd+StringTable.DecodeString(~-637625197 ^ 637649666));
			sb.Append(StringTable.DecodeString(-583195304 ^ -583170674));
			sb.Append(StringTable.DecodeString(-489308932 ^ -489349678));
			sb.Append(StringTable.DecodeString(-1286694778 ^ -1286719182));
			sb.Append(StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400473240)+widthText+StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774654791)+heightText+StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972802883)+AppSettings.HeaderImagePath+StringTable.DecodeString(878511540 ^ 878552794));
			sb.Append(StringTable.DecodeString(-1280663071 ^ -1280703929)+nameText+StringTable.DecodeString(-1284915298 << 1 ^ 1725160250));
			sb.Append(StringTable.DecodeString(819603054 << 1 ^ 1639247548)+widthText+StringTable.DecodeString(352834307 ^ 352809337)+titleSizeText+StringTable.DecodeString(-1094386370 ^ -1094430180));
			// A FactorNumber of 2 adds the number and serial, and a FactorDate of 2 adds the date
			// and time. The two settings are independent, so both, one or neither line may appear.
			if(di.FactorNumber == 2)
			{
				sb.Append(PersianDateConverter.ConvertDisplayNumber(factorNumber)+StringTable.DecodeString(-1016157032 ^ -1016228606)+PersianDateConverter.ConvertDisplayNumber(factorSerial)+StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604426));
			}
			if(di.FactorDate == 2)
			{
				sb.Append(PersianDateConverter.ConvertDisplayNumber(factorDate)+StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423537215)+PersianDateConverter.ConvertDisplayNumber(factorTime));
			}
			sb.Append(StringTable.DecodeString(-962317642 ^ -962292048));
			sb.Append(StringTable.DecodeString(-1280663071 ^ -1280703093));
			return sb.ToString();		
		}

        /// <summary>
        /// Returns an empty string when Startup.License.IsRegistered is true. Otherwise it returns
        /// a block built from the given size text, AppSettings.AppDirectory and
        /// AppSettings.BackupFileName. BuildFullReceipt passes in the logoSize it received from
        /// BuildPageHeader.
        /// </summary>
        public static string BuildWatermark(string sizeText)
        {
            StringBuilder sb = new StringBuilder();
            if (!Startup.License.IsRegistered)
            {
                sb.Append(StringTable.DecodeString(-399512616 ^ -399715718) + sizeText + StringTable.DecodeString(1686002491 << 5 ^ -1882694316));
                sb.Append(StringTable.DecodeString(-590824335 ^ -392376689 ^ 878135448));
                sb.Append(StringTable.DecodeString(579874084 ^ 580065180) + AppSettings.AppDirectory + StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415602967));
                sb.Append(StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044613922) + AppSettings.BackupFileName + StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106692286));
                sb.Append(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118378569));
                sb.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973833697));
                sb.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151204250));
                sb.Append(StringTable.DecodeString(-399512616 ^ -399552878));
                sb.Append(StringTable.DecodeString(878511540 ^ 878551248));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Header that uses fonts 10–14, like BuildHeaderStyles, and has no LogoDesignEnable
        /// choice. The contact block inside it sizes its logo with di.LogoSizeFish.
        /// </summary>
        public static string BuildFishHeader(out Font[] fonts, out string logoSize)
        {
            DisplayInfo di = Utils.DisplayData;
            fonts = new Font[5];
            fonts[0] = di.Fonts[10];
            fonts[1] = di.Fonts[11];
            fonts[2] = di.Fonts[12];
            fonts[3] = di.Fonts[13];
            fonts[4] = di.Fonts[14];
            // Uses the same string-table lookup as the default logoSize in BuildPageHeader.
            logoSize = StringTable.DecodeString(~943498640 ^ -943503721);
            string logoSizeText = di.LogoSizeFish;
            string contactText = BuildContactBlock(fonts, logoSizeText);

            StringBuilder sb = new StringBuilder();
            sb.Append(StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547355804));
            sb.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816729403));
            sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931293649) + di.Line + StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930153375));
            sb.Append(StringTable.DecodeString(1938386198 ^ 1938409026));
            sb.Append(StringTable.DecodeString(~-384261936 ^ 384300195));
            sb.Append(StringTable.DecodeString(-1351549043 ^ -1351592891));
            sb.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731257446));
            sb.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403892290));
            sb.Append(StringTable.DecodeString(1085373796 << 3 ^ 93013872));
            sb.Append(StringTable.DecodeString(173215339 ^ 173256381));
            sb.Append(StringTable.DecodeString(1604813102 ^ 1604788224));
            sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204458));
            sb.Append(StringTable.DecodeString(76456819 >> 5 ^ 2414269) + contactText + StringTable.DecodeString(1596598874 ^ 1596624476));
            sb.Append(StringTable.DecodeString(-1881702989 ^ -1881679399));
            return sb.ToString();
        }

        /// <summary>
        /// Lays out the business name, logo, telephone and address for the header builders, using
        /// fonts[0], fonts[1] and fonts[2] for name, telephone and address. When di.Name equals 2,
        /// di.Logo picks the arrangement: 1 has no logo, 2 puts the logo before the name, 3 puts
        /// the name before the logo, and 4 and 5 wrap name and logo in surrounding fragments and
        /// gather telephone and address into one inner section. A Logo value outside 1–5 then gives
        /// an empty string.
        /// </summary>
        protected static string BuildContactBlock(Font[] fonts,string logoSize)
		{
			DisplayInfo di = Utils.DisplayData;
            string xslText = "";
			if(di.Name == 2)
			{
				switch(di.Logo)
				{
					case 1:
						// The name and telephone pass through ConvertDisplayNumber, while the
						// address is formatted as it is. Telephone and address appear only when
						// their setting equals 2.
						xslText=xslText+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(1157187321 ^ 1157227189);
						if(di.Tel == 2)
							xslText=xslText+FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText))+StringTable.DecodeString(593800358 ^ 593758442);
						if(di.Address == 2)
							xslText=xslText+FormatText(fonts[2],di.AddressText)+StringTable.DecodeString(-261006555 ^ -260964503);
						break;
					case 2:
						// The logo piece is built from logoSize and AppSettings.AppDirectory, and
						// the same pattern recurs in every case that shows a logo.
						xslText=xslText+StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259928)+logoSize+StringTable.DecodeString(-160822471 ^ -160780873)+AppSettings.AppDirectory+StringTable.DecodeString(-356551283 ^ -356527319);
						xslText=xslText+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400471732);
						if(di.Tel == 2)
							xslText=xslText+FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText))+StringTable.DecodeString(~1174663199 ^ -1174623316);
						if(di.Address == 2)
							xslText=xslText+FormatText(fonts[2],di.AddressText)+StringTable.DecodeString(-1716330617 ^ -1716356149);
						break;
					case 3:
						xslText=xslText+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(-777286612 ^ -777312160);
						xslText=xslText+StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400472202)+logoSize+StringTable.DecodeString(-1690723218 ^ -1690748192)+AppSettings.AppDirectory+StringTable.DecodeString(~422466134 ^ -422507763);
						if(di.Tel == 2)
							xslText=xslText+FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText))+StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893504);
						if(di.Address == 2)
							xslText=xslText+FormatText(fonts[2],di.AddressText)+StringTable.DecodeString(-590824335 ^ -392376689 ^ 877975218);
						break;
					case 4:
						xslText+=StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829207);
						xslText=xslText+StringTable.DecodeString(-1716330617 ^ -1716356991)+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(-1016157032 ^ -1016199010);
						xslText=xslText+StringTable.DecodeString(1609719594 ^ 1609758898)+logoSize+StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890928)+AppSettings.AppDirectory+StringTable.DecodeString(-868877993 ^ -868921069);
						xslText+=StringTable.DecodeString(312966088 ^ 312991362);
						// The inner section is opened only when at least one of telephone and
						// address is shown, so no empty section is produced. The piece between
						// them is added only when both are shown.
						if(di.Tel == 2 || di.Address == 2)
						{
							xslText+=StringTable.DecodeString(-949906021 ^ -949928457);
							if(di.Tel == 2)
								xslText+=FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText));
							if(di.Tel==2 && di.Address==2)
								xslText+=StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370296);
							if(di.Address == 2)
								xslText+=FormatText(fonts[2],di.AddressText);
							xslText+=StringTable.DecodeString(-1094386370 ^ -1094428636);
						}
						xslText+=StringTable.DecodeString(466087154 << 5 ^ 2029861668);
						break;
					// Same structure as case 4, with the logo placed before the name.
					case 5:
						xslText+=StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965220128);
						xslText=xslText+StringTable.DecodeString(-868877993 ^ -868921227)+logoSize+StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937594888)+AppSettings.AppDirectory+StringTable.DecodeString(-626830689 ^ -626787621);
						xslText=xslText+StringTable.DecodeString(473641298 << 5 ^ -2023324788)+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(-423195050 ^ -423220656);
						xslText+=StringTable.DecodeString(-539979906 >> 1 ^ -269950219);
						if(di.Tel == 2 || di.Address == 2)
						{
							xslText+=StringTable.DecodeString(~-637625197 ^ 637651712);
							if(di.Tel == 2)
								xslText+=FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText));
							if(di.Tel==2 && di.Address==2)
								xslText+=StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259434);
							if(di.Address == 2)
								xslText+=FormatText(fonts[2],di.AddressText);
							xslText+=StringTable.DecodeString(-1570727199 ^ -1570750469);
						}
						xslText+=StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118378599);
						break;
				}
			}
			else
			{
				// When the name is not shown, the logo still appears for any Logo value other than
				// 1, including values outside 1–5.
				if(di.Logo != 1)
					xslText=xslText+StringTable.DecodeString(-1570727199 ^ -1570751341)+logoSize+StringTable.DecodeString(1579497810 ^ 1579524060)+AppSettings.AppDirectory+StringTable.DecodeString(791183004 ^ 791205944);
				if(di.Tel == 2)
					xslText=xslText+FormatText(fonts[1],PersianDateConverter.ConvertDisplayNumber(di.TelText))+StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065945);
				if(di.Address == 2)
					xslText=xslText+FormatText(fonts[2],di.AddressText)+StringTable.DecodeString(491680501 >> 1 ^ 245865782);
			}
			return xslText;
		}

        /// <summary>
        /// Name-and-logo counterpart of BuildContactBlock, used by BuildInvoiceHeader. The same
        /// Name and Logo cases give the same order of name and logo, but telephone and address are
        /// never added and only fonts[0] is read.
        /// </summary>
        private static string BuildNameBlock(Font[] fonts, string logoSize)
		{
			DisplayInfo di=Utils.DisplayData;
			string xslText="";
			if(di.Name == 2)
			{
				switch(di.Logo)
				{
					case 1:
						xslText=xslText+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(~397402373 ^ -397362506);
						break;
					case 2:
						xslText=xslText+StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065447)+logoSize+StringTable.DecodeString(-341752350 ^ -341712020)+AppSettings.AppDirectory+StringTable.DecodeString(1106517094 ^ 1106557634);
						xslText+=FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText));
						break;
					case 3:
						xslText=xslText+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(-1131156318 ^ -1131198226);
						xslText=xslText+StringTable.DecodeString(-1881702989 ^ -1881678911)+logoSize+StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731260140)+AppSettings.AppDirectory+StringTable.DecodeString(~397402373 ^ -397204488);
						break;
					case 4:
						xslText+=StringTable.DecodeString(132748262 ^ 132724008);
						xslText=xslText+StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499828767)+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965220824);
						xslText=xslText+StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065101)+logoSize+StringTable.DecodeString(-160561836 ^ -160521254)+AppSettings.AppDirectory+StringTable.DecodeString(76456819 >> 5 ^ 2415967);
						xslText+=StringTable.DecodeString(-1016157032 ^ -1016198926);
						break;
					case 5:
						xslText+=StringTable.DecodeString(1686002491 << 5 ^ -1882472018);
						xslText=xslText+StringTable.DecodeString(-332239393 << 6 ^ 211541730)+logoSize+StringTable.DecodeString(1145250158 ^ 1145276384)+AppSettings.AppDirectory+StringTable.DecodeString(-549369530 ^ -549330686);
						xslText=xslText+StringTable.DecodeString(-2005005037 << 6 ^ 528739596)+FormatText(fonts[0],PersianDateConverter.ConvertDisplayNumber(di.NameText))+StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415838733);
						xslText+=StringTable.DecodeString(1453859353 ^ 1453885043);
						break;
				}
			}
			else if(di.Logo != 1)
			{
				// When Name is not 2, only the logo is emitted, and nothing at all when Logo is 1.
				xslText=xslText+StringTable.DecodeString(1085373796 << 3 ^ 93015378)+logoSize+StringTable.DecodeString(-962317642 ^ -962292680)+AppSettings.AppDirectory+StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065393);
			}
			return xslText;
		}

        /// <summary>
        /// Shorthand for BuildFullReceipt with no header, extra or footer rows.
        /// </summary>
        public static string BuildItemTable(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool LogoDesignEnable)
        {
            return BuildItemTableWithFooter(title, columns, rows, totalRow, LogoDesignEnable, null);
        }
        /// <summary>
        /// Shorthand for BuildFullReceipt with a header row but no extra or footer rows.
        /// </summary>
        public static string BuildItemTableWithFooter(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool LogoDesignEnable, string[] headerRow)
        {
            return BuildFullReceipt(title, columns, rows, totalRow, LogoDesignEnable, headerRow, null, null);
        }
        /// <summary>
        /// Assembles a complete receipt: the page header, a title row spanning all columns, the
        /// column headings, an optional header row, the item rows, optional total, extra and footer
        /// rows, the signature section from DisplayData, footer contact details, and the watermark.
        /// Each summary row widens its first cell so the row fills colCount columns. columns must
        /// not be null, and di.SignDescList needs at least five entries.
        /// </summary>
        public static string BuildFullReceipt(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool LogoDesignEnable, string[] headerRow, string[] extraRow, string[] footerRow)
        {
            DisplayInfo di = Utils.DisplayData;
            string logoSize;
            Font[] fonts;
            StringBuilder sb = new StringBuilder();
            // Must run first, because it sets fonts and logoSize, which every later row and the
            // watermark use.
            sb.Append(BuildPageHeader(LogoDesignEnable, out fonts, out logoSize));
            int colCount = columns.Count;

            // The table is wrapped in the description of fonts[4], while the title, headings and
            // summary cells inside it use fonts[3].
            sb.Append(StringTable.DecodeString(-1294557033 ^ -1294597089) + DescribeFont(fonts[4]) + StringTable.DecodeString(-1914266493 ^ -1914292123));
            sb.Append(StringTable.DecodeString(-1690723218 ^ -1690567306));
            sb.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829749) + colCount.ToString() + StringTable.DecodeString(-261006555 ^ -260835943) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(title)) + StringTable.DecodeString(1009080496 >> 6 ^ 15741048));
            sb.Append(StringTable.DecodeString(-1914266493 ^ -1914291791));
            foreach (string column in columns)
            {
                sb.Append(StringTable.DecodeString(-1286694778 ^ -1286800784) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + StringTable.DecodeString(-1094386370 ^ -1094428360));
            }
            sb.Append(StringTable.DecodeString(-160822471 ^ -160780685));
            sb.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973884575));

            if (headerRow != null)
            {
                // Every entry after the first takes one column, so the first cell spans the rest.
                // With 5 columns and a header row of 3 entries, filled is 2 and the first cell
                // spans 3, giving 3 + 1 + 1 = 5.
                int filled = headerRow.Length - 1;
                // When the row has as many entries as there are columns, or more, the span would
                // be zero or negative and the whole row is left out.
                if (colCount - filled > 0)
                {
                    sb.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731259530) + (colCount - filled).ToString() + StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937448530) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(headerRow[0])) + StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000613));
                    for (int counter = 1; counter < headerRow.Length; counter++)
                    {
                        sb.Append(StringTable.DecodeString(-1351549043 ^ -1351443077) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(headerRow[counter])) + StringTable.DecodeString(337340639 >> 5 ^ 10518336));
                    }
                    sb.Append(StringTable.DecodeString(1897361388 ^ 1897384614));
                }
            }

            foreach (string[] row in rows)
            {
                sb.Append(StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167193847));
                // The cell count comes from the first row, so every row needs at least
                // rows[0].Length entries or indexing throws IndexOutOfRangeException. Extra
                // entries in longer rows are ignored. With no rows the loop body never runs and
                // rows[0] is never read.
                for (int counter = 0; counter < rows[0].Length; counter++)
                {
                    // A cell containing a specific string-table marker is written as it is, inside
                    // a different wrapper. Any other cell gets ConvertDisplayNumber and the plain
                    // wrapper. A null cell skips the marker test and goes to ConvertDisplayNumber.
                    if (row[counter] != null && row[counter].Contains(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053569074)))
                    {
                        sb.Append(StringTable.DecodeString(~1174663199 ^ -1174623560) + row[counter] + StringTable.DecodeString(1434207715 ^ 1434247653));
                    }
                    else
                    {
                        sb.Append(StringTable.DecodeString(466087154 << 5 ^ 2029861656) + PersianDateConverter.ConvertDisplayNumber(row[counter]) + StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890296));
                    }
                }
                sb.Append(StringTable.DecodeString(1914569522 ^ 1914611320));
            }

            if (totalRow != null)
            {
                // Unlike the header row, only non-empty entries after the first are counted and
                // written, so empty strings fold into the first cell's span. For 6 columns and
                // {"a", "", "", "100", "", "5"}, filled is 2, the first cell spans 4, and only
                // "100" and "5" follow. A null entry is not equal to "" and so counts as filled.
                int filled = 0;
                for (int counter = 1; counter < totalRow.Length; counter++)
                {
                    if (totalRow[counter] != "")
                        filled++;
                }
                if (colCount - filled > 0)
                {
                    sb.Append(StringTable.DecodeString(-1294557033 ^ -1294596997) + (colCount - filled).ToString() + StringTable.DecodeString(~-1828856363 ^ 1828733170) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(totalRow[0])) + StringTable.DecodeString(466087154 << 5 ^ 2029861446));
                    for (int counter = 1; counter < totalRow.Length; counter++)
                    {
                        if (totalRow[counter] != "")
                        {
                            sb.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399949603) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(totalRow[counter])) + StringTable.DecodeString(-399512616 ^ -399552546));
                        }
                    }
                    sb.Append(StringTable.DecodeString(1609719594 ^ 1609759328));
                }
            }

            // Uses the same span rule as the header row: every entry after the first is written
            // and counted, empty or not.
            if (extraRow != null)
            {
                int filled = extraRow.Length - 1;
                if (colCount - filled > 0)
                {
                    sb.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772985593) + (colCount - filled).ToString() + StringTable.DecodeString(-659741945 ^ -659596239) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(extraRow[0])) + StringTable.DecodeString(-398828429 ^ -398788491));
                    for (int counter = 1; counter < extraRow.Length; counter++)
                    {
                        sb.Append(StringTable.DecodeString(491680501 >> 1 ^ 245717590) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(extraRow[counter])) + StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864097));
                    }
                    sb.Append(StringTable.DecodeString(262291357 ^ 262314711));
                }
            }

            // Uses the same span rule again for the footer row.
            if (footerRow != null)
            {
                int filled = footerRow.Length - 1;
                if (colCount - filled > 0)
                {
                    sb.Append(StringTable.DecodeString(-441597961 ^ -441640165) + (colCount - filled).ToString() + StringTable.DecodeString(262291357 ^ 262167877) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(footerRow[0])) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
                    for (int counter = 1; counter < footerRow.Length; counter++)
                    {
                        sb.Append(StringTable.DecodeString(132748262 ^ 132903184) + FormatText(fonts[3], PersianDateConverter.ConvertDisplayNumber(footerRow[counter])) + StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931296175));
                    }
                    sb.Append(StringTable.DecodeString(-341752350 ^ -341712728));
                }
            }

            // The signature section always takes its settings from entry 4 of SignDescList, and
            // each of its rows spans the full column count.
            int signSpan = columns.Count;
            // The description row needs both DescEnable and a non-empty Desc. Its text gets one
            // string-table replacement and then ToPersianDigits, not ConvertDisplayNumber.
            if (di.SignDescList[4].DescEnable && di.SignDescList[4].Desc != "")
            {
                sb.Append(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604330) + signSpan.ToString() + StringTable.DecodeString(541631300 ^ 541770432)
                    + PersianDateConverter.ToPersianDigits(di.SignDescList[4].Desc.Replace(StringTable.DecodeString(1579497810 ^ 1579503960), StringTable.DecodeString(~422466134 ^ -422508059)))
                    + StringTable.DecodeString(352834307 ^ 352810521));
            }
            if (di.SignDescList[4].SignEnable)
            {
                // Default image fragment, replaced by one built from AppSettings.AppDirectory when
                // SignDigitalEnable is set.
                string signImage = StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168282459);
                if (di.SignDescList[4].SignDigitalEnable)
                {
                    signImage = StringTable.DecodeString(1579497810 ^ 1579549794) + AppSettings.AppDirectory + StringTable.DecodeString(-1121858985 ^ -1121781815);
                }
                // SignCount selects 1 to 4 rows, filled with Sign1 to Sign4 in order, and only the
                // first row carries the image. Any other count, including 0, adds no signature
                // rows even when SignEnable is set.
                if (di.SignDescList[4].SignCount == 1)
                {
                    sb.Append(StringTable.DecodeString(-441597961 ^ -441640165) + signSpan.ToString() + StringTable.DecodeString(137152807 ^ 137360537) + FormatText(fonts[3], di.SignDescList[4].Sign1) + StringTable.DecodeString(-1016612450 ^ -1016652334) + signImage + StringTable.DecodeString(-1016157032 ^ -1016198782));
                }
                else if (di.SignDescList[4].SignCount == 2)
                {
                    sb.Append(StringTable.DecodeString(-441597961 ^ -441640165) + signSpan.ToString() + StringTable.DecodeString(-659741945 ^ -659677891) + FormatText(fonts[3], di.SignDescList[4].Sign1) + StringTable.DecodeString(-160822471 ^ -160780427) + signImage + StringTable.DecodeString(-590824335 ^ -392376689 ^ 877975524));
                    sb.Append(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499275229) + signSpan.ToString() + StringTable.DecodeString(1229722085 ^ 1229926367) + FormatText(fonts[3], di.SignDescList[4].Sign2) + StringTable.DecodeString(-626830689 ^ -627020757));
                }
                else if (di.SignDescList[4].SignCount == 3)
                {
                    sb.Append(StringTable.DecodeString(137152807 ^ 137129419) + signSpan.ToString() + StringTable.DecodeString(-398828429 ^ -398892471) + FormatText(fonts[3], di.SignDescList[4].Sign1) + StringTable.DecodeString(-489308932 ^ -489350992) + signImage + StringTable.DecodeString(1897361388 ^ 1897384694));
                    sb.Append(StringTable.DecodeString(335220256 >> 3 ^ 41927976) + signSpan.ToString() + StringTable.DecodeString(593800358 ^ 593990300) + FormatText(fonts[3], di.SignDescList[4].Sign2) + StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149297897));
                    sb.Append(StringTable.DecodeString(-549369530 ^ -549327446) + signSpan.ToString() + StringTable.DecodeString(1609719594 ^ 1609654544) + FormatText(fonts[3], di.SignDescList[4].Sign3) + StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731426002));
                }
                else if (di.SignDescList[4].SignCount == 4)
                {
                    sb.Append(StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774654417) + signSpan.ToString() + StringTable.DecodeString(-614054626 ^ -614106332) + FormatText(fonts[3], di.SignDescList[4].Sign1) + StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772985433) + signImage + StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931295923));
                    sb.Append(StringTable.DecodeString(-949906021 ^ -949931657) + signSpan.ToString() + StringTable.DecodeString(-526662689 ^ -526844443) + FormatText(fonts[3], di.SignDescList[4].Sign2) + StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415603903));
                    sb.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10719239) + signSpan.ToString() + StringTable.DecodeString(335220256 >> 3 ^ 41705470) + FormatText(fonts[3], di.SignDescList[4].Sign3) + StringTable.DecodeString(-1280663071 ^ -1280729259));
                    sb.Append(StringTable.DecodeString(137152807 ^ 137129419) + signSpan.ToString() + StringTable.DecodeString(335220256 >> 3 ^ 41705470) + FormatText(fonts[3], di.SignDescList[4].Sign4) + StringTable.DecodeString(-777286612 ^ -777473384));
                }
            }
            // Closes the table section before the footer contact details are added.
            sb.Append(StringTable.DecodeString(560960591 << 4 ^ 385474964));

            // di.Read() runs before the Tel and Address checks, so those checks and the texts
            // below see whatever state Read leaves in DisplayData.
            di.Read();
            // A value of 3 places the telephone or address in this footer block. BuildContactBlock
            // shows them in the header only when the value is 2.
            if (di.Tel == 3 || di.Address == 3)
            {
                string contactText = "";
                if (di.Tel == 3)
                {
                    contactText = contactText + FormatText(fonts[1], PersianDateConverter.ConvertDisplayNumber(di.TelText)) + StringTable.DecodeString(560960591 << 4 ^ 385474748);
                }
                if (di.Address == 3)
                {
                    contactText = contactText + FormatText(fonts[2], di.AddressText) + StringTable.DecodeString(-399512616 ^ -399552620);
                }
                sb.Append(StringTable.DecodeString(1604813102 ^ 1604789334));
                sb.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000573) + contactText + StringTable.DecodeString(-1284915298 << 1 ^ 1725160250));
                sb.Append(StringTable.DecodeString(-515668498 ^ -515694204));
            }
            // Appended just before the closing fragment. It adds nothing when the license is
            // registered.
            sb.Append(BuildWatermark(logoSize));
            sb.Append(StringTable.DecodeString(~-1282548979 ^ 1282582492));
            return sb.ToString();
        }

        /// <summary>
        /// Shorthand with empty personCode and personMelliCode, so neither code is appended.
        /// </summary>
        public static string FormatPartyLine(string name, string tel, string mobile, string address, PrintTypes printType)
        {
            return FormatPartyLineWithCodes(name, tel, mobile, address, printType, "", "");
        }
        /// <summary>
        /// Builds one line describing a party. It starts with the name, then adds telephone, mobile
        /// and address, each only when it is non-empty after trimming and the matching FactorTel,
        /// FactorMobile or FactorAddress setting equals 2. The codes follow under the PersonCode
        /// and PersonMelliCode settings. tel, mobile, address and both codes are trimmed, so none
        /// of them may be null.
        /// </summary>
        public static string FormatPartyLineWithCodes(string name, string tel, string mobile, string address, PrintTypes printType, string personCode, string personMelliCode)
        {
            string details = "";
            if (tel.Trim() != "" && Utils.DisplayData.FactorTel == 2)
            {
                details = details + tel.Trim() + StringTable.DecodeString(491680501 >> 1 ^ 245780370);
            }
            if (mobile.Trim() != "" && Utils.DisplayData.FactorMobile == 2)
            {
                details = details + mobile.Trim() + StringTable.DecodeString(-1134397713 ^ -1134362617);
            }
            if (address.Trim() != "" && Utils.DisplayData.FactorAddress == 2)
            {
                details = details + address.Trim() + StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937640034);
            }
            if (details != "")
            {
                // Removes the last three characters of the joined details. This cuts into the
                // final item unless the fragment appended after it is exactly three characters
                // long.
                details = details.Substring(0, details.Length - 3);
            }

            string line = "";
            // For thermal prints the name and details are joined by a single fragment. Every other
            // print type places the details between an opening and a closing fragment after the
            // name. Empty details leave just the name in both cases.
            if (printType == PrintTypes.Thermal)
            {
                if (details == "")
                    line = name;
                else
                    line = name + StringTable.DecodeString(1124414456 ^ 1124439988) + details;
            }
            else if (details == "")
            {
                line = name;
            }
            else
            {
                line = name + StringTable.DecodeString(-1131156318 ^ -1131161100) + details + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168163569);
            }

            // The codes are appended after the details in both print types, each wrapped in its
            // own fragments, and only when non-empty and enabled with the value 2.
            if (personCode.Trim() != "" && Utils.DisplayData.PersonCode == 2)
            {
                line = line + StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774487605) + personCode.Trim() + StringTable.DecodeString(-949906021 ^ -949902825);
            }
            if (personMelliCode.Trim() != "" && Utils.DisplayData.PersonMelliCode == 2)
            {
                line = line + StringTable.DecodeString(1792294601 >> 1 ^ 896081986) + personMelliCode.Trim() + StringTable.DecodeString(-1016612450 ^ -1016623598);
            }
            return line;
        }
    }
}
