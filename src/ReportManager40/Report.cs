/*
 * Holds every section of a report layout (data set fields, page setup, header, title, table,
 * chart, tail and footer) and moves it between these objects and an XML element. Read looks up
 * each section's child element and reads DataSet first, because table columns and chart series get
 * their IDs by matching names against the fields it stores. Write builds the elements back with
 * the same attribute names and value formats, and skips a section whose show flag is false. The
 * static helpers convert fonts, points, sizes, rectangles and colors to and from attribute
 * strings. They also turn captions holding tokens such as [Date] or [Page#] into report
 * expressions built on Globals!ExecutionTime, Globals!PageNumber and Globals!TotalPages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;

namespace ReportManager40 {
	class Report {
		/// <summary>
		/// The show flags start false and only Read sets them, to true, when a section's element
		/// exists and its visible value is true after reading. Write emits Header, Title, Table,
		/// Chart, Tail and Footer only when the matching flag is set, so a section read with
		/// Visible "0" is left out when written back.
		/// </summary>
		public bool showHeader;
		public bool showTitle;
		public bool showTail;
		public bool showTable;
		public bool showChart;
		public bool showFooter;

		/// <summary>
		/// inputAttr.dataSource holds the data source type, and columnsAttr maps each field to its
		/// ID. The keys are field-name strings for data sources 0 and 1 and ColumnAttr objects
		/// otherwise, and every reader that resolves an ID by name handles both kinds.
		/// </summary>
		public ReportInputSets Attr = new ReportInputSets();
		public ReportText Header = new ReportText();
		public ReportText Title = new ReportText();
		public ReportTable Table = new ReportTable();
		public ReportChart Chart = new ReportChart();
		public ReportText Tail = new ReportText();
		public ReportText Footer = new ReportText();
		public PageSetup PageSetup = new PageSetup();

		public string language = "en";
		public int appType = 1;

		/// <summary>
		/// Read replaces a data set field named "XAxis" or "YAxis", and a chart value whose data
		/// item is "YAxis", with these values, and ReadDataSet files such fields under ID -1
		/// instead of a sequential ID. Write writes the replaced names, and they still match these
		/// constants on the next read.
		/// </summary>
		public const string xAxis = "FE12C322_B900_47ee_9029_99AAAF1CA37C";
		public const string yAxis = "ED6ACC34_2F1A_4f7f_84F9_D9FA30211D57";
		public const string dateTime = "Date_Time";

		/// <summary>
		/// Returns report expression text that renders the execution date, joining the parts with
		/// the &amp; operator. Formats 0 to 8 combine three orders (day-month-year, month-day-year,
		/// year-month-day) with three separators ("/", ".", "-") and a two-digit year taken by
		/// Right(...,2). For example, format 4 gives Month(...) &amp; "." &amp; Day(...) &amp; "."
		/// &amp; Right(Year(...),2). Format 9 and any other value give a four-digit year-month-day
		/// with dashes.
		/// </summary>
		internal static string FormatDate(int format) {
			string str = "";
			string executionTime = "(Globals!ExecutionTime)";
			switch (format) {
				case 0:
					str = "Day" + executionTime + " & \"/\" & Month" + executionTime + "& \"/\" & Right(Year" + executionTime + ",2)";
					break;
				case 1:
					str = "Month" + executionTime + " & \"/\" & Day" + executionTime + "& \"/\" & Right(Year" + executionTime + ",2)";
					break;
				case 2:
					str = "Right(Year" + executionTime + ",2) & \"/\" & Month" + executionTime + " & \"/\" & Day" + executionTime;
					break;
				case 3:
					str = "Day" + executionTime + " & \".\" & Month" + executionTime + "& \".\" & Right(Year" + executionTime + ",2)";
					break;
				case 4:
					str = "Month" + executionTime + " & \".\" & Day" + executionTime + "& \".\" & Right(Year" + executionTime + ",2)";
					break;
				case 5:
					str = "Right(Year" + executionTime + ",2) & \".\" & Month" + executionTime + " & \".\" & Day" + executionTime;
					break;
				case 6:
					str = "Day" + executionTime + " & \"-\" & Month" + executionTime + "& \"-\" & Right(Year" + executionTime + ",2)";
					break;
				case 7:
					str = "Month" + executionTime + " & \"-\" & Day" + executionTime + "& \"-\" & Right(Year" + executionTime + ",2)";
					break;
				case 8:
					str = "Right(Year" + executionTime + ",2) & \"-\" & Month" + executionTime + " & \"-\" & Day" + executionTime;
					break;
				case 9:
					str = "Year" + executionTime + " & \"-\" & Month" + executionTime + " & \"-\" & Day" + executionTime;
					break;
				default:
					str = "Year" + executionTime + " & \"-\" & Month" + executionTime + " & \"-\" & Day" + executionTime;
					break;
			}
			return str;
		}

		/// <summary>
		/// Returns the time part as report expression text that starts with a literal space, so it
		/// can follow a date directly. Format 1 shows hours, minutes and seconds joined by ":".
		/// Format 0 and any other value show only hours and minutes.
		/// </summary>
		internal static string FormatTime(int format) {
			string str = "";
			string executionTime = "(Globals!ExecutionTime)";
			switch (format) {
				case 0:
					str = "\" \" & Hour" + executionTime + " & \":\" & Minute" + executionTime;
					break;
				case 1:
					str = "\" \" & Hour" + executionTime + " & \":\" & Minute" + executionTime + " & \":\" & Second" + executionTime;
					break;
				default:
					str = "\" \" & Hour" + executionTime + " & \":\" & Minute" + executionTime;
					break;
			}
			return str;
		}

		/// <summary>
		/// Format 1 wraps the page number in dashes, so page 3 renders as "-3-". Format 0 and any
		/// other value give the bare number.
		/// </summary>
		internal static string FormatPageNumber(int format) {
			string str = "";
			switch (format) {
				case 0:
					str = "(Globals!PageNumber)";
					break;
				case 1:
					str = "\"-\" & (Globals!PageNumber) & \"-\"";
					break;
				default:
					str = "(Globals!PageNumber)";
					break;
			}
			return str;
		}

		/// <summary>
		/// Format 1 puts "/" before the total, so "[Page#][Total#]" with formats 0 and 1 renders
		/// page 3 of 10 as "3/10". Format 0 and any other value give the bare count.
		/// </summary>
		internal static string FormatTotalPages(int format) {
			string str = "";
			switch (format) {
				case 0:
					str = "(Globals!TotalPages)";
					break;
				case 1:
					str = "\"/\" & (Globals!TotalPages)";
					break;
				default:
					str = "(Globals!TotalPages)";
					break;
			}
			return str;
		}

		/// <summary>
		/// Joins the pieces from ParseTextCaption into one expression. Placeholder pieces become
		/// the Format helpers' expressions, chosen by the date, time, page-number and total-pages
		/// formats in format, and any other piece becomes a quoted string. When no piece is a
		/// placeholder, it returns the pieces joined as plain text and sets onlyText to true;
		/// otherwise onlyText keeps whatever the caller passed. A null list gives an empty string
		/// with onlyText set to true.
		/// </summary>
		internal static string GroupExpression(TextStyle format, List<string> items,ref bool onlyText) {
			string str = "";
			string rawText = "";
			int placeholderCount = 0;
			for (int k = 0; items != null && k < items.Count; k++) {
				System.String item = items[k];
				rawText += item;
				switch (item) {
					case "[Date]":
						str += "& " + FormatDate(format.dateFormat);
						placeholderCount++;
						break;
					case "[Time]":
						str += "& " + FormatTime(format.timeFormat);
						placeholderCount++;
						break;
					case "[PageNumber]":
					case "[Page#]":
						str += "& " + FormatPageNumber(format.pageNumFormat);
						placeholderCount++;
						break;
					case "[TotalPages]":
					case "[Total#]":
						str += "& " + FormatTotalPages(format.totalPageFormat);
						placeholderCount++;
						break;
					default:
						// Literal text is wrapped in double quotes, each quote inside it doubled.
						str += "& \"" + item.Replace("\"", "\"\"") + "\"";
						break;
				}
			}
			// Every piece was added with a leading "&", so dropping the first character leaves one
			// expression. For example, "Page " followed by "[Page#]" with page-number format 0
			// builds & "Page "& (Globals!PageNumber), and this returns it without the first &,
			// starting with a space.
			if (placeholderCount > 0) {
				str = str.Substring(1, str.Length - 1);
			} else {
				onlyText = true;
				str = rawText;
			}
			return str;
		}

		/// <summary>
		/// Splits a caption into literal text and placeholder tokens, in order, for
		/// GroupExpression. An empty caption gives null, and a caption with no placeholder gives a
		/// one-item list holding the whole caption. The first pass finds which token names are
		/// really bracketed; the second pass cuts the caption around each of them in that order.
		/// For example, "Date: [Date] p[Page#]" gives "Date: ", "[Date]", " p", "[Page#]", while
		/// "[x]Date[y]" has no placeholder because "Date" there follows a "]".
		/// </summary>
		internal static List<string> ParseTextCaption(string caption) {
			if (caption.Length == 0) {
				return null;
			}
			int m=0;
			List<string> list = new List<string>();
			List<string> placeholders = new List<string>();
			// Splitting on both brackets yields pieces equal to a token name even when the name is
			// not enclosed as "[Date]". The checks below confirm the enclosure from the characters
			// around the name's position in the caption.
			string[] substr = caption.Split(new char[] { '[', ']' });
			// p is where the current piece starts in the caption, each piece being followed by one
			// bracket.
			int p = 0;
			foreach (var t in substr) {
				switch (t) {
					case "Date":
						// The search starts at the piece itself, so the same word earlier in plain
						// text, e.g. "Date: [Date]", is not taken for it.
						m = caption.IndexOf("Date", p);
						if (m != -1) {
							// The m > 0 and length tests keep caption[m - 1] and caption[m + 4]
							// inside the string. For a caption that is just "[Date]", m is 1, with
							// '[' at 0 and ']' at 5.
							if ((m > 0) && (m + 4 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 4] == ']')) {
								placeholders.Add("[Date]");
								m += 5;
							} else {
								m += 4;
							}
						}
						break;
					case "Time":
						m = caption.IndexOf("Time", p);
						if (m != -1) {
							if ((m > 0) && (m + 4 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 4] == ']')) {
								placeholders.Add("[Time]");
								m += 5;
							} else {
								m += 4;
							}
						}
						break;
					case "Page#":
						m = caption.IndexOf("Page#", p);
						if (m != -1) {
							if ((m > 0) && (m + 5 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 5] == ']')) {
								placeholders.Add("[Page#]");
								m += 6;
							} else {
								m += 5;
							}
						}
						break;
					case "PageNumber":
						m = caption.IndexOf("PageNumber", p);
						if (m != -1) {
							if ((m > 0) && (m + 10 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 10] == ']')) {
								placeholders.Add("[PageNumber]");
								m += 11;
							} else {
								m += 10;
							}
						}
						break;
					case "Total#":
						m = caption.IndexOf("Total#", p);
						if (m != -1) {
							if ((m > 0) && (m + 6 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 6] == ']')) {
								placeholders.Add("[Total#]");
								m += 7;
							} else {
								m += 6;
							}
						}
						break;
					case "TotalPages":
						m = caption.IndexOf("TotalPages", p);
						if (m != -1) {
							if ((m > 0) && (m + 10 < caption.Length) && (caption[m - 1] == '[') && (caption[m + 10] == ']')) {
								placeholders.Add("[TotalPages]");
								m += 11;
							} else {
								m += 10;
							}
						}
						break;
					default:
						break;
				}
				p += t.Length + 1;
			}
			if (placeholders.Count == 0) {
				list.Add(caption);
			} else {
				// k marks where the uncut text begins. Each token is searched from k, any
				// non-empty text before it is added, and k moves past the token by its full
				// bracketed length (6 for "[Date]", 12 for "[PageNumber]").
				int k = 0;
				int index = 0;
				for (var i = 0; i < placeholders.Count; i++) {
					switch (placeholders[i]) {
						case "[Date]":
							index = caption.IndexOf("[Date]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k,index - k));
							}
							list.Add(placeholders[i]);
							k = index + 6;
							break;
						case "[Time]":
							index = caption.IndexOf("[Time]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k, index - k));
							}
							list.Add(placeholders[i]);
							k = index + 6;
							break;
						case "[Page#]":
							index = caption.IndexOf("[Page#]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k, index - k));
							}
							list.Add(placeholders[i]);
							k = index + 7;
							break;
						case "[PageNumber]":
							index = caption.IndexOf("[PageNumber]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k, index - k));
							}
							list.Add(placeholders[i]);
							k = index + 12;
							break;
						case "[Total#]":
							index = caption.IndexOf("[Total#]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k, index - k));
							}
							list.Add(placeholders[i]);
							k = index + 8;
							break;
						case "[TotalPages]":
							index = caption.IndexOf("[TotalPages]", k);
							if (index - k > 0) {
								list.Add(caption.Substring(k, index - k));
							}
							list.Add(placeholders[i]);
							k = index + 12;
							break;
						default:
							break;
					}
				}
				// Text after the last token becomes a final piece, so "[Page#] of [Total#] pages"
				// ends with " pages".
				if (k != caption.Length) {
					list.Add(caption.Substring(k, caption.Length - k));
				}
			}
			return list;
		}

		/// <summary>
		/// Maps a data source type to its data set name for the cultures "en", "zh-CN" and "zh-TW".
		/// An unknown culture, or a type outside 0 to 3, gives an empty string. Write always asks
		/// for "en", and GetDataType maps each English name back to the same type.
		/// </summary>
		internal static string GetDataSetName(Byte dataType, string cluture) {
			string str = "";
			switch (cluture) {
				case "en":
					switch (dataType) {
						case 0x00:
							str = "Alarms";
							break;
						case 0x01:
							str = "OperationLogging";
							break;
						case 0x02:
							str = "DataLoggers";
							break;
						case 0x03:
							str = "Recipes";
							break;
					}
					break;
				case "zh-CN":
					switch (dataType) {
						case 0x00:
							str = "警报";
							break;
						case 0x01:
							str = "操作记录";
							break;
						case 0x02:
							str = "数据收集器";
							break;
						case 0x03:
							str = "配方";
							break;
					}
					break;
				case "zh-TW":
					switch (dataType) {
						case 0x00:
							str = "警报";
							break;
						case 0x01:
							str = "操作记录";
							break;
						case 0x02:
							str = "数据收集器";
							break;
						case 0x03:
							str = "配方";
							break;
					}
					break;
				default:
					break;
			}
			return str;
		}

		/// <summary>
		/// Accepts the names GetDataSetName writes for "en" and also the other forms listed, such
		/// as "AlarmHistory" or "Recipe". Any other name gives 0x80, which ReadDataSet and
		/// WriteDataSet treat like types 2 and 3, with ColumnAttr keys.
		/// </summary>
		internal static Byte GetDataType(string name) {
			switch (name) {
				case "Alarms":
				case "AlarmHistory":
					return 0x00;
				case "OperationLogging":
					return 0x01;
				case "DataLogger":
				case "DataLoggers":
					return 0x02;
				case "Recipe":
				case "Recipes":
					return 0x03;
				default:
					return 0x80;
			}
		}

		/// <summary>
		/// 0 maps to "Right" and 2 to "Left"; 1 and every other value give "Center".
		/// </summary>
		internal static string GetStrAlignType(int type) {
			switch (type) {
				case 0:
					return "Right";
				case 2:
					return "Left";
				case 1:
				default:
					return "Center";
			}
		}

		/// <summary>
		/// Parses the "name,size,styles" form that Font2Str writes. The name runs to the first
		/// comma, and the size runs to the second comma or the end and is read with a decimal point
		/// in every culture. Style words are found by searching the whole string. For example,
		/// "Arial,9.75,Bold,Italic," gives Arial at 9.75 points, bold and italic. The string must
		/// contain a comma; with none, Substring(0, -1) throws ArgumentOutOfRangeException.
		/// </summary>
		internal static Font Str2Font(string strfont) {
			FontStyle style = FontStyle.Regular;
			if (strfont.Contains("Bold")) {
				style |= FontStyle.Bold;
			}
			if (strfont.Contains("Italic")) {
				style |= FontStyle.Italic;
			}
			if (strfont.Contains("Underline")) {
				style |= FontStyle.Underline;
			}
			if (strfont.Contains("Strikeout")) {
				style |= FontStyle.Strikeout;
			}
			int index = strfont.IndexOf(',', 0);
			string name = strfont.Substring(0, index);
			int next = strfont.IndexOf(',', index + 1);
			if (next == -1) {
				next = strfont.Length;
			}
			float size = (float)Convert.ToDouble(strfont.Substring(index + 1, next - index - 1), System.Globalization.CultureInfo.InvariantCulture);
			return new Font(name, size, style);
		}

		internal static string Font2Str(Font font) {
			// Every style word is followed by a comma except Strikeout, so the string may or may
			// not end with a comma. The size is written with a decimal point in every culture.
			string strfont = font.Name + "," + font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',';
			if (font.Bold) {
				strfont += "Bold,";
			}
			if (font.Italic) {
				strfont += "Italic,";
			}
			if (font.Underline) {
				strfont += "Underline,";
			}
			if (font.Strikeout) {
				strfont += "Strikeout";
			}
			return strfont;
		}

		/// <summary>
		/// Reads "x,y" as whole numbers, the form WriteTextStyle uses for BLocation; "120,45" gives
		/// (120, 45). A string without a comma gives (0, 0), and non-numeric parts throw
		/// FormatException.
		/// </summary>
		internal static Point Str2Point(string point) {
			Point p = new Point(0,0);
			int index = point.IndexOf(',', 0);
			if (index != -1) {
				string strX = point.Substring(0, index);
				p.X = Convert.ToInt32(strX);
				p.Y = Convert.ToInt32(point.Substring(index + 1, point.Length - index - 1));
			}
			return p;
		}

		/// <summary>
		/// Splits "x,y" the same way as Str2Point, but parses fractional values with float.Parse,
		/// which follows the current culture's number format.
		/// </summary>
		internal static PointF Str2PointF(string pointf) {
			PointF p = new PointF(0,0);
			int index = pointf.IndexOf(',', 0);
			if (index != -1) {
				string strX = pointf.Substring(0, index);
				p.X = float.Parse(strX);
				p.Y = float.Parse(pointf.Substring(index + 1, pointf.Length - index - 1));
			}
			return p;
		}

		/// <summary>
		/// Reads "width,height", the form WriteTextStyle uses for BSize. Without a comma, the size
		/// stays 0 by 0.
		/// </summary>
		internal static Size Str2Size(string strSize) {
			Size size = new Size(0, 0);
			int index = strSize.IndexOf(',', 0);
			if (index != -1) {
				string width = strSize.Substring(0, index);
				size.Width = Convert.ToInt32(width);
				size.Height = Convert.ToInt32(strSize.Substring(index + 1, strSize.Length - index - 1));
			}
			return size;
		}

		/// <summary>
		/// Fractional counterpart of Str2Size; a string without a comma gives the same zero result.
		/// </summary>
		internal static SizeF Str2SizeF(string strSizeF) {
			SizeF size = new SizeF(0,0);
			int index = strSizeF.IndexOf(',', 0);
			if (index != -1) {
				string width = strSizeF.Substring(0, index);
				size.Width = float.Parse(width);
				size.Height = float.Parse(strSizeF.Substring(index + 1, strSizeF.Length - index - 1));
			}
			return size;
		}

		/// <summary>
		/// Reads the four comma-separated whole numbers "x,y,width,height" that Rect2Str writes.
		/// For example, "10,20,300,200" gives a 300 by 200 rectangle at (10, 20).
		/// </summary>
		internal static Rectangle Str2Rect(string rect) {
			Point p = new Point(0, 0);
			Size size = new Size(0, 0);
			int index = rect.IndexOf(',', 0);
			if (index != -1) {
				string strX = rect.Substring(0, index);
				p.X = int.Parse(strX);
			}
			int next = rect.IndexOf(',', index + 1);
			if (next != -1) {
				string strY = rect.Substring(index + 1, next - index - 1);
				p.Y = int.Parse(strY);
			}
			int nextW = rect.IndexOf(',', next + 1);
			if (nextW != -1) {
				string strWidth = rect.Substring(next + 1, nextW - next - 1);
				size.Width = int.Parse(strWidth);
			}
			string strHeight = rect.Substring(nextW + 1, rect.Length - nextW - 1);
			size.Height = int.Parse(strHeight);
			return new Rectangle(p, size);
		}

		/// <summary>
		/// Produces "left,top,width,height", the form Str2Rect reads. WriteChartGeneral passes a
		/// Rectangle here, which converts to RectangleF implicitly.
		/// </summary>
		internal static string Rect2Str(RectangleF rect) {
			return string.Format(@"{0}{1}{2}", rect.Left, "," + rect.Top.ToString() + "," + rect.Width.ToString() + ",", rect.Height);
		}

		/// <summary>
		/// Formats "#" followed by two lowercase hex digits each for red, green and blue, dropping
		/// alpha. Color.FromArgb(255, 128, 0) gives "#ff8000", a form ColorNameToRGB reads back.
		/// </summary>
		internal static string RGBToColorName(Color color) {
			string strcolor = "";
			strcolor = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
			return strcolor;
		}

		/// <summary>
		/// Same as RGBToColorName, but with alpha first, so an opaque Color.FromArgb(255, 128, 0)
		/// gives "#ffff8000".
		/// </summary>
		internal static string ARGBToColorName(Color color) {
			string strcolor = "";
			strcolor = "#" + color.A.ToString("x2") + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
			return strcolor;
		}

		/// <summary>
		/// Fills arr[0..2] with red, green and blue and returns 0, or returns -1 with all three
		/// left at 0. A seven-character string starting with "#" is read as hex pairs, so "#ff8000"
		/// gives 255, 128, 0. Anything else is looked up as a known color name such as "Red". arr
		/// needs at least three elements, and a "#" string with non-hex digits throws
		/// FormatException.
		/// </summary>
		internal static int ColorNameToRGB(string strcolor, int[] arr) {
			arr[0] = arr[1] = arr[2] = 0;
			if ((strcolor.Length != 7)||(strcolor[0] != '#')) {
				Color color = Color.FromName(strcolor);
				if (color.IsNamedColor) {
					arr[0] = color.R;
					arr[1] = color.G;
					arr[2] = color.B;
					return 0;
				}
				return -1;
			}
			arr[0] = Convert.ToInt32(strcolor.Substring(1, 2), 16);
			arr[1] = Convert.ToInt32(strcolor.Substring(3, 2), 16);
			arr[2] = Convert.ToInt32(strcolor.Substring(5, 2), 16);
			return 0;
		}

		/// <summary>
		/// Treats Transparent and LightGray as meaning no color. Color.Equals also compares how a
		/// color was created, so a color built from the same ARGB values as LightGray does not
		/// match here.
		/// </summary>
		internal static Boolean IsInvalidColor(Color color) {
			if (color.Equals(Color.Transparent) || color.Equals(Color.LightGray)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Every GetAttribute overload leaves value untouched when the attribute is missing, so
		/// whatever the caller set beforehand remains as the default. For bool, only "1" gives true
		/// and any other text gives false, which matches the "1"/"0" that Write produces.
		/// </summary>
		internal static void GetAttribute(XmlNode node, string key, ref bool value) {
			if (node.Attributes[key] != null) {
				if (node.Attributes[key].Value == "1") {
					value = true;
				} else {
					value = false;
				}
			}
		}

		/// <summary>
		/// The number overloads parse with the current culture. They throw FormatException on bad
		/// text and OverflowException when the value is out of range, for example "300" for a byte.
		/// </summary>
		internal static void GetAttribute(XmlNode node, string key, ref byte value) {
			if (node.Attributes[key] != null) {
				value = Byte.Parse(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref StringBuilder value) {
			if (node.Attributes[key] != null) {
				value = new StringBuilder(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref string value) {
			if (node.Attributes[key] != null) {
				value = node.Attributes[key].Value;
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref ushort value) {
			if (node.Attributes[key] != null) {
				value = UInt16.Parse(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref int value) {
			if (node.Attributes[key] != null) {
				value = Int32.Parse(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref uint value) {
			if (node.Attributes[key] != null) {
				value = UInt32.Parse(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref long value) {
			if (node.Attributes[key] != null) {
				value = Int64.Parse(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref float value) {
			if (node.Attributes[key] != null) {
				value = float.Parse(node.Attributes[key].Value);
			}
		}

		/// <summary>
		/// Colors are read by name, the same form Write produces with Color.Name.
		/// </summary>
		internal static void GetAttribute(XmlNode node, string key, ref Color value) {
			if (node.Attributes[key] != null) {
				value = Color.FromName(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref Font value) {
			if (node.Attributes[key] != null) {
				value = Str2Font(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref Point value) {
			if (node.Attributes[key] != null) {
				value = Str2Point(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref PointF value) {
			if (node.Attributes[key] != null) {
				value = Str2PointF(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref Size value) {
			if (node.Attributes[key] != null) {
				value = Str2Size(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref SizeF value) {
			if (node.Attributes[key] != null) {
				value = Str2SizeF(node.Attributes[key].Value);
			}
		}

		internal static void GetAttribute(XmlNode node, string key, ref Rectangle value) {
			if (node.Attributes[key] != null) {
				value = Str2Rect(node.Attributes[key].Value);
			}
		}

		/// <summary>
		/// Fills a text item using the attribute names WriteTextStyle writes. A null node leaves
		/// value unchanged, so a SelectSingleNode result can be passed in directly.
		/// </summary>
		internal static void GetAttribute(XmlNode node, ref TextStyle value) {
			if (node != null) {
				GetAttribute(node, "ID", ref value.ID);
				GetAttribute(node, "TCaption", ref value.caption);
				GetAttribute(node, "TColor", ref value.color);
				GetAttribute(node, "TFont", ref value.font);
				GetAttribute(node, "TAlignment", ref value.align);
				GetAttribute(node, "TBgColor", ref value.bgColor);
				GetAttribute(node, "BLocation", ref value.location);
				GetAttribute(node, "BSize", ref value.size);
				GetAttribute(node, "BVisible", ref value.tbVisible);
				GetAttribute(node, "BStyle", ref value.borderStyle);
				GetAttribute(node, "BColor", ref value.borderColor);
				GetAttribute(node, "BWidth", ref value.borderWidth);
				GetAttribute(node, "DF", ref value.dateFormat);
				GetAttribute(node, "TF", ref value.timeFormat);
				GetAttribute(node, "PNF", ref value.pageNumFormat);
				GetAttribute(node, "TPF", ref value.totalPageFormat);
				GetAttribute(node, "SPACE", ref value.space);
				GetAttribute(node, "POSITION", ref value.position);
			}
		}

		/// <summary>
		/// Reads a column's layout using the attribute names WriteTableColumnStyle writes. The
		/// column's ID is not stored in the XML; ReadTable resolves it afterwards.
		/// </summary>
		internal static void GetAttribute(XmlNode node, ref TableColumnStyle column) {
			if (node != null) {
				GetAttribute(node, "Width", ref column.width);
				GetAttribute(node, "HText", ref column.headerText);
				GetAttribute(node, "HCaption", ref column.headerCaption);
				GetAttribute(node, "HTColor", ref column.headTextColor);
				GetAttribute(node, "HBgColor", ref column.headBgColor);
				GetAttribute(node, "DGDColor", ref column.dataGridDataColor);
				GetAttribute(node, "DGFColor", ref column.dataGridForeColor);
				GetAttribute(node, "DGBColor", ref column.dataGridBackColor);
				GetAttribute(node, "DGBAlign", ref column.dataGridAlign);
				GetAttribute(node, "DateFormat", ref column.dateFormat);
				GetAttribute(node, "TimeFormat", ref column.timeFormat);
			}
		}

		/// <summary>
		/// Shared by the background area, plot area, legend style and each series' connecting line,
		/// with the attribute names WriteChartComAttr writes. A null node is skipped, which
		/// ReadChart relies on when neither plot-area element exists.
		/// </summary>
		internal static void GetAttribute(XmlNode node, ref ChartArea value) {
			if (node != null) {
				GetAttribute(node, "Type", ref value.borderStyle);
				GetAttribute(node, "Width", ref value.borderWidth);
				GetAttribute(node, "Color", ref value.borderColor);
				GetAttribute(node, "FillColor", ref value.fillColor);
				GetAttribute(node, "GradientType", ref value.gradientType);
				GetAttribute(node, "EndColor", ref value.gradientEndColor);
			}
		}

		/// <summary>
		/// Reads one data set field. The names "XAxis" and "YAxis" are replaced by the class
		/// constants so that ReadDataSet can file those fields under ID -1. The remaining
		/// attributes match what WriteDataSet writes.
		/// </summary>
		internal static void GetAttribute(int dataType,XmlNode node, ref ColumnAttr value) {
			if (node != null) {
				GetAttribute(node, "Name", ref value.name);
				if (value.name.Equals("XAxis")) {
					value.name = xAxis;
				}
				if (value.name.Equals("YAxis")) {
					value.name = yAxis;
				}
				GetAttribute(node, "dataType", ref value.dataType);
				GetAttribute(node, "displayType", ref value.displayType);
				GetAttribute(node, "firstStrNo", ref value.firstStrNo);
				GetAttribute(node, "gain", ref value.gain);
				GetAttribute(node, "TextTable", ref value.iTextTable);
				GetAttribute(node, "lastStrNo", ref value.lastStrNo);
				GetAttribute(node, "Digit", ref value.nDigit);
				GetAttribute(node, "FracDigit", ref value.nFracDigit);
				GetAttribute(node, "offset", ref value.offset);
				GetAttribute(node, "rangeCheck", ref value.rangeCheck);
				GetAttribute(node, "scaling", ref value.scaling);
				GetAttribute(node, "strLen", ref value.strLen);
			}
		}

		/// <summary>
		/// Sets the data source type from the DataSet name and adds one columnsAttr entry per
		/// Field. Types 0 and 1 keep only a name and an ID per field; other types keep the full
		/// ColumnAttr. A field with no ID attribute takes the next value of a counter that starts
		/// at 0 and advances only for such fields, so three fields without IDs get 0, 1 and 2.
		/// </summary>
		void ReadDataSet(XmlNode DataSet) {
			string name = "";
			GetAttribute(DataSet, "Name", ref name);
			Attr.inputAttr.dataSource = GetDataType(name);
			XmlNode fields = DataSet.SelectSingleNode("Fields");
			int nextId = 0;
			if (Attr.inputAttr.dataSource < 2) {
				foreach (XmlNode field in fields.SelectNodes("Field")) {
					string aName = "";
					int ID = -1;
					GetAttribute(field, "Name", ref aName);
					GetAttribute(field, "ID", ref ID);
					if (ID == -1) {
						ID = nextId++;
					}
					// Names are the keys here, so two fields with the same name make
					// Dictionary.Add throw ArgumentException.
					Attr.columnsAttr.Add(aName, ID);
				}
			} else {
				foreach (XmlNode field in fields.SelectNodes("Field")) {
					ColumnAttr column = new ColumnAttr();
					int id = -1;
					GetAttribute(Attr.inputAttr.dataSource, field, ref column);
					GetAttribute(field, "ID", ref id);
					switch (column.name) {
						// Axis columns get ID -1 and do not advance the counter.
						case xAxis:
							Attr.columnsAttr.Add(column, -1);
							break;
						case yAxis:
							Attr.columnsAttr.Add(column, -1);
							break;
						default:
							if (id == -1) {
								id = nextId++;
							}
							Attr.columnsAttr.Add(column, id);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Each attribute that is absent keeps PageSetup's current value.
		/// </summary>
		void ReadPageSetup(XmlNode PageSet) {
			GetAttribute(PageSet, "Size", ref PageSetup.size);
			GetAttribute(PageSet, "Direction", ref PageSetup.direction);
			GetAttribute(PageSet, "Width", ref PageSetup.width);
			GetAttribute(PageSet, "Height", ref PageSetup.height);
			GetAttribute(PageSet, "LeftMargin", ref PageSetup.leftMargin);
			GetAttribute(PageSet, "TopMargin", ref PageSetup.topMargin);
			GetAttribute(PageSet, "RightMargin", ref PageSetup.rightMargin);
			GetAttribute(PageSet, "BottomMargin", ref PageSetup.bottomMargin);
		}

		/// <summary>
		/// The first TextItem becomes Header.primary, and the rest stay in Header.texts in document
		/// order. Write writes primary first and then texts, so the order survives a round trip. If
		/// there is no TextItem, primary keeps its default and is still written.
		/// </summary>
		void ReadHeader(XmlNode header) {
			GetAttribute(header, "Visible", ref Header.visible);
			GetAttribute(header, "Height", ref Header.height);
			foreach (XmlNode item in header.SelectNodes("TextItem")) {
				TextStyle t = new TextStyle();
				GetAttribute(item, ref t);
				Header.texts.Add(t);
			}
			if (Header.texts.Count > 0) {
				Header.primary = (TextStyle)Header.texts[0];
				Header.texts.RemoveAt(0);
			}
		}

		/// <summary>
		/// Splits the items into primary and the rest, as ReadHeader does; Read takes the Title's
		/// Visible attribute before calling this.
		/// </summary>
		void ReadTitle(XmlNode title) {
			
			foreach (XmlNode item in title.SelectNodes("TextItem")) {
				TextStyle t = new TextStyle();
				GetAttribute(item, ref t);
				Title.texts.Add(t);
			}
			if (Title.texts.Count > 0) {
				Title.primary = (TextStyle)Title.texts[0];
				Title.texts.RemoveAt(0);
			}
		}

		/// <summary>
		/// Takes the Table element and reads its Grids child, whose attribute names match
		/// WriteTableGrids. Without a Grids child, the grid settings keep their defaults.
		/// </summary>
		void ReadTableGrids(XmlNode grids) {
			XmlNode grid = grids.SelectSingleNode("Grids");
			if (grid != null) {
				GetAttribute(grid, "BStyle", ref Table.grids.borderStyle);
				GetAttribute(grid, "BWidth", ref Table.grids.borderWidth);
				GetAttribute(grid, "BColor", ref Table.grids.borderColor);
				GetAttribute(grid, "HGStyle", ref Table.grids.headerGridStyle);
				GetAttribute(grid, "HGWidth", ref Table.grids.headerGridWidth);
				GetAttribute(grid, "HGColor", ref Table.grids.headerGridColor);
				GetAttribute(grid, "DGStyle", ref Table.grids.dataGridStyle);
				GetAttribute(grid, "DGWidth", ref Table.grids.dataGridWidth);
				GetAttribute(grid, "DGColor", ref Table.grids.dataGridColor);
			}
		}

		/// <summary>
		/// A column's ID comes from the data set field whose name equals the column's header text,
		/// so DataSet must be read before this runs. If no field matches, the column keeps its
		/// default ID.
		/// </summary>
		void ReadTable(XmlNode table) {
			foreach (XmlNode item in table.SelectNodes("Column")) {
				TableColumnStyle column = new TableColumnStyle();
				GetAttribute(item, ref column);
				foreach (object k in Attr.columnsAttr.Keys) {
					string str="";
					if (k is string) {
						str = (string)k;
					} else {
						str = ((ColumnAttr)k).name;
					}
					if (str.Equals(column.headerText)) {
						column.ID = Attr.columnsAttr[k];
						break;
					}
				}
				Table.columnsStyle.Add(column);
			}
		}

		/// <summary>
		/// The Rect attribute holds "x,y,width,height" and is split into the chart's location,
		/// width and height.
		/// </summary>
		void ReadChartGeneral(XmlNode general) {
			Rectangle rect = new Rectangle();
			GetAttribute(general, "Rect", ref rect);
			Chart.general.location = rect.Location;
			Chart.general.chartWidth = rect.Width;
			Chart.general.chartHeight = rect.Height;
			GetAttribute(general, "Type", ref Chart.general.chartType);
			GetAttribute(general, "SubType", ref Chart.general.chartSubType);
			GetAttribute(general, "Title", ref Chart.general.titleText);
			GetAttribute(general, "Font", ref Chart.general.titleFont);
			GetAttribute(general, "Color", ref Chart.general.titleColor);
		}

		/// <summary>
		/// Style goes through the ChartArea overload, which does nothing if the Style child is
		/// missing.
		/// </summary>
		void ReadChartLegend(XmlNode legend) {
			GetAttribute(legend, "Visible", ref Chart.legend.visible);
			GetAttribute(legend, "Layout", ref Chart.legend.layout);
			GetAttribute(legend, "Location", ref Chart.legend.location);
			GetAttribute(legend, "InPtArea", ref Chart.legend.showInPlotArea);
			XmlNode style = legend.SelectSingleNode("Style");
			GetAttribute(style, ref Chart.legend.style);
		}

		/// <summary>
		/// Reads one axis from its Title, MajorGrid, MinorGrid, Tick, Mark and Other children. The
		/// attribute name "Visibel" is also what WriteChartAxis writes, so the two must change
		/// together.
		/// </summary>
		void ReadChartAxis(XmlNode axis,ref ChartAxis data) {
			XmlNode title = axis.SelectSingleNode("Title");
			GetAttribute(title, "Text", ref data.titleText);
			GetAttribute(title, "Font", ref data.titleFont);
			GetAttribute(title, "Color", ref data.titleColor);
			GetAttribute(title, "Align", ref data.titleAlign);

			XmlNode majorGrid = axis.SelectSingleNode("MajorGrid");
			GetAttribute(majorGrid, "Interval", ref data.majorGridInterval);
			GetAttribute(majorGrid, "Style", ref data.majorGridStyle);
			GetAttribute(majorGrid, "Width", ref data.majorGridWidth);
			GetAttribute(majorGrid, "Color", ref data.majorGridColor);
			GetAttribute(majorGrid, "Visibel", ref data.majorGridVisible);

			XmlNode minorGrid = axis.SelectSingleNode("MinorGrid");
			GetAttribute(minorGrid, "Interval", ref data.minorGridInterval);
			GetAttribute(minorGrid, "Style", ref data.minorGridStyle);
			GetAttribute(minorGrid, "Width", ref data.minorGridWidth);
			GetAttribute(minorGrid, "Color", ref data.minorGridColor);
			GetAttribute(minorGrid, "Visibel", ref data.minorGridVisible);

			XmlNode tick = axis.SelectSingleNode("Tick");
			GetAttribute(tick, "Major", ref data.majorTick);
			GetAttribute(tick, "Minor", ref data.minorTick);

			XmlNode mark = axis.SelectSingleNode("Mark");
			GetAttribute(mark, "Max", ref data.maxMark);
			GetAttribute(mark, "Min", ref data.minMark);

			XmlNode other = axis.SelectSingleNode("Other");
			GetAttribute(other, "ShowLabel", ref data.showLabel);
			// AdvancedStyle packs three flags: 1 for margin, 2 for reverse and 4 for interlaced,
			// so 5 sets margin and interlaced. A missing attribute leaves 0, which sets all three
			// to false rather than keeping their previous values.
			byte styleFlags = 0;
			GetAttribute(other, "AdvancedStyle", ref styleFlags);
			if ((styleFlags & 0x01) == 1) {
				data.advancedStyle.margin = true;
			} else {
				data.advancedStyle.margin = false;
			}
			if ((styleFlags & 0x02) == 2) {
				data.advancedStyle.reverse = true;
			} else {
				data.advancedStyle.reverse = false;
			}
			if ((styleFlags & 0x04) == 4) {
				data.advancedStyle.interlaced = true;
			} else {
				data.advancedStyle.interlaced = false;
			}
		}

		/// <summary>
		/// The category's ID comes from the data set field whose name equals its data item. If
		/// there is no match, ID keeps its previous value.
		/// </summary>
		void ReadCategory(XmlNode group, ref ChartCategory value) {
			GetAttribute(group, "DataItem", ref value.dataItem);
			GetAttribute(group, "Format", ref value.format);
			foreach (object key in Attr.columnsAttr.Keys) {
				// Alarms and operation logs (data sources below 2) have plain string keys.
				string t = key is string ? (string)key : ((ColumnAttr)key).name;
				if (t.Equals(value.dataItem)) {
					value.ID = Attr.columnsAttr[key];
					break;
				}
			}
		}

		/// <summary>
		/// Adds one ChartValue per Field in document order. A data item of "YAxis" is renamed to
		/// the yAxis constant before the ID lookup, so it matches the field that the ColumnAttr
		/// reader renamed the same way.
		/// </summary>
		void ReadChartValueGroup(XmlNode values) {
			foreach (XmlNode node in values.SelectNodes("Field")) {
				ChartValue value = new ChartValue();
				if (node!=null) {
					GetAttribute(node, "SeriesLabel", ref value.seriesLabel);
					GetAttribute(node, "DataItem", ref value.dataItem);
					if (value.dataItem.Equals("YAxis")) {
						value.dataItem = yAxis;
					}
					GetAttribute(node, "Format", ref value.format);
					// Reading treats ConnectedLine as optional, although WriteValueGroup always
					// writes it.
					XmlNode line = node.SelectSingleNode("ConnectedLine");
					if (line!=null) {
						GetAttribute(line, ref value.connectedLine);
					}
					GetAttribute(node, "MarkerSize", ref value.pointMarkerSize);
					GetAttribute(node, "MarkerType", ref value.pointMarkerType);
					GetAttribute(node, "MarkerVisibel", ref value.pointMarkerVisibel);
					GetAttribute(node, "ValueLocation", ref value.pointValueLocation);
					GetAttribute(node, "ValueAngle", ref value.pointValueAngle);
					GetAttribute(node, "ValueFont", ref value.pointValueFont);
					GetAttribute(node, "ValueColor", ref value.pointValueColor);
					GetAttribute(node, "Value", ref value.pointValue);
					GetAttribute(node, "ValueVisible", ref value.pointValueVisible);
					foreach (object k in Attr.columnsAttr.Keys) {
						string t = k is string ? (string)k : ((ColumnAttr)k).name;
						if (t.Equals(value.dataItem)) {
							value.ID = Attr.columnsAttr[k];
							break;
						}
					}
				}
				Chart.yDataSets.Add(value);
			}
		}

		/// <summary>
		/// Each part is read only if its element exists; otherwise the Chart fields keep what they
		/// held. Inside this method, xAxis and yAxis are local XmlNode variables that hide the
		/// class constants of the same names.
		/// </summary>
		void ReadChart(XmlNode chart) {
			XmlNode general = chart.SelectSingleNode("General");
			if (general != null) {
				ReadChartGeneral(general);
			}
			XmlNode bgArea = chart.SelectSingleNode("BgArea");
			if (bgArea != null) {
				GetAttribute(bgArea, ref Chart.bgArea);
			}
			// Both "ChartArea" and "PlotArea" are accepted for the plot area; Write always writes
			// "PlotArea".
			XmlNode plotArea = chart.SelectSingleNode("ChartArea");
			if (plotArea != null) {
				GetAttribute(plotArea, ref Chart.plotArea);
			} else {
				plotArea = chart.SelectSingleNode("PlotArea");
				GetAttribute(plotArea, ref Chart.plotArea);
			}
			XmlNode legend = chart.SelectSingleNode("Legend");
			if (legend != null) {
				ReadChartLegend(legend);
			}
			XmlNode xAxis = chart.SelectSingleNode("X");
			if (xAxis != null) {
				ReadChartAxis(xAxis, ref Chart.xAxis);
			}
			XmlNode yAxis = chart.SelectSingleNode("Y");
			if (yAxis != null) {
				ReadChartAxis(yAxis, ref Chart.yAxis);
			}
			XmlNode category = chart.SelectSingleNode("Category");
			if (category != null) {
				ReadCategory(category, ref Chart.xDataSet);
			}
			XmlNode yGroup = chart.SelectSingleNode("ValueGroup");
			if (yGroup != null) {
				ReadChartValueGroup(yGroup);
			}
		}

		/// <summary>
		/// Splits the Tail items into primary and the rest, as ReadHeader does.
		/// </summary>
		void ReadTail(XmlNode tail) {
			foreach (XmlNode item in tail.SelectNodes("TextItem")) {
				TextStyle t = new TextStyle();
				GetAttribute(item, ref t);
				Tail.texts.Add(t);
			}
			if (Tail.texts.Count > 0) {
				Tail.primary = (TextStyle)Tail.texts[0];
				Tail.texts.RemoveAt(0);
			}
		}

		/// <summary>
		/// Reads the Footer's own Visible and Height, then splits its items as ReadHeader does.
		/// </summary>
		void ReadFooter(XmlNode footer) {
			GetAttribute(footer, "Visible", ref Footer.visible);
			GetAttribute(footer, "Height", ref Footer.height);
			foreach (XmlNode item in footer.SelectNodes("TextItem")) {
				TextStyle t = new TextStyle();
				GetAttribute(item, ref t);
				Footer.texts.Add(t);
			}
			if (Footer.texts.Count > 0) {
				Footer.primary = (TextStyle)Footer.texts[0];
				Footer.texts.RemoveAt(0);
			}
		}

		/// <summary>
		/// Loads every section found under node. DataSet must come first, because ReadTable,
		/// ReadCategory and ReadChartValueGroup look up field IDs in what it stores. The lists are
		/// appended to and never cleared, so reading into an object that already holds data adds to
		/// that data.
		/// </summary>
		public void Read(XmlNode node) {
			XmlNode DataSet = node.SelectSingleNode("DataSet");
			if (DataSet != null) {
				ReadDataSet(DataSet);
			}
			XmlNode PageSet = node.SelectSingleNode("PageSetup");
			if (PageSet != null) {
				ReadPageSetup(PageSet);
			}
			XmlNode header = node.SelectSingleNode("Header");
			if (header != null) {
				ReadHeader(header);
				if (Header.visible) {
					showHeader = true;
				}
			}
			XmlNode title = node.SelectSingleNode("Title");
			if (title != null) {
				GetAttribute(title, "Visible", ref Title.visible);
				ReadTitle(title);
				if (Title.visible) {
					showTitle = true;
				}
			}
			XmlNode table = node.SelectSingleNode("Table");
			if (table != null) {
				// The table's Visible attribute sets Table.showTable, and showTable follows that
				// value.
				GetAttribute(table, "AutoFormat", ref Table.autoFormat);
				GetAttribute(table, "Location", ref Table.location);
				GetAttribute(table, "HFont", ref Table.headerFont);
				GetAttribute(table, "HHeight", ref Table.headerHeight);
				GetAttribute(table, "HAlign", ref Table.headerAlignment);
				GetAttribute(table, "DFont", ref Table.dataFont);
				GetAttribute(table, "DataRowHeight", ref Table.dataRowHeight);
				ReadTableGrids(table);
				GetAttribute(table, "Visible", ref Table.showTable);
				if (Table.showTable) {
					showTable = true;
				}
				ReadTable(table);
			}
			XmlNode chart = node.SelectSingleNode("Chart");
			if (chart != null) {
				GetAttribute(chart, "Visible", ref Chart.visible);
				ReadChart(chart);
				if (Chart.visible) {
					showChart = true;
				}
			}
			XmlNode tail = node.SelectSingleNode("Tail");
			if (tail != null) {
				GetAttribute(tail, "Visible", ref Tail.visible);
				ReadTail(tail);
				if (Tail.visible) {
					showTail = true;
				}
			}
			XmlNode footer = node.SelectSingleNode("Footer");
			if (footer != null) {
				ReadFooter(footer);
				if (Footer.visible) {
					showFooter = true;
				}
			}
		}

		/// <summary>
		/// Writes one Field per columnsAttr entry, using the attribute names ReadDataSet reads. For
		/// data sources 0 and 1, every key must be a string, as ReadDataSet stores them; the
		/// foreach cast throws InvalidCastException on any other key.
		/// </summary>
		void WriteDataSet(XmlElement elem, XmlDocument xmlDoc, Dictionary<object,int> values) {
			XmlElement fields = xmlDoc.CreateElement("Fields");
			if (Attr.inputAttr.dataSource < 2) {
				foreach (string key in values.Keys) {
					XmlElement field = xmlDoc.CreateElement("Field");
					field.SetAttribute("Name", key);
					field.SetAttribute("ID", values[key].ToString());
					fields.AppendChild(field);
				}
			} else {
				foreach (object keys in values.Keys) {
					ColumnAttr key = (ColumnAttr)keys;
					XmlElement field = xmlDoc.CreateElement("Field");
					field.SetAttribute("Name", key.name);
					field.SetAttribute("dataType", key.dataType.ToString());
					field.SetAttribute("displayType", key.displayType.ToString());
					field.SetAttribute("firstStrNo", key.firstStrNo.ToString());
					field.SetAttribute("gain", key.gain.ToString());
					field.SetAttribute("TextTable", key.iTextTable.ToString());
					field.SetAttribute("lastStrNo", key.lastStrNo.ToString());
					field.SetAttribute("Digit", key.nDigit.ToString());
					field.SetAttribute("FracDigit", key.nFracDigit.ToString());
					field.SetAttribute("offset", key.offset.ToString());
					field.SetAttribute("rangeCheck", key.rangeCheck.ToString());
					field.SetAttribute("scaling", key.scaling.ToString());
					field.SetAttribute("strLen", key.strLen.ToString());
					field.SetAttribute("ID", values[keys].ToString());
					fields.AppendChild(field);
				}
			}
			elem.AppendChild(fields);
		}

		/// <summary>
		/// Each attribute matches one that ReadPageSetup reads.
		/// </summary>
		void WritePageSetup(XmlElement elem) {
			elem.SetAttribute("Size", PageSetup.size.ToString());
			elem.SetAttribute("Direction", PageSetup.direction.ToString());
			elem.SetAttribute("Width", PageSetup.width.ToString());
			elem.SetAttribute("Height", PageSetup.height.ToString());
			elem.SetAttribute("LeftMargin", PageSetup.leftMargin.ToString());
			elem.SetAttribute("TopMargin", PageSetup.topMargin.ToString());
			elem.SetAttribute("RightMargin", PageSetup.rightMargin.ToString());
			elem.SetAttribute("BottomMargin", PageSetup.bottomMargin.ToString());
		}

		/// <summary>
		/// values holds TableColumnStyle items. Colors are written by name so that Color.FromName
		/// reads them back. The column ID is not written, because ReadTable rebuilds it from the
		/// header text.
		/// </summary>
		void WriteTableColumnStyle(XmlElement elem,XmlDocument xmlDoc,ArrayList values) {
			for (int i = 0; i < values.Count; i++) {
				TableColumnStyle column = (TableColumnStyle)values[i];
				XmlElement item = xmlDoc.CreateElement("Column");
				item.SetAttribute("Width", column.width.ToString());
				item.SetAttribute("HText", column.headerText);
				item.SetAttribute("HCaption", column.headerCaption);
				item.SetAttribute("HTColor", column.headTextColor.Name);
				item.SetAttribute("HBgColor", column.headBgColor.Name);
				item.SetAttribute("DGDColor", column.dataGridDataColor.Name);
				item.SetAttribute("DGFColor", column.dataGridForeColor.Name);
				item.SetAttribute("DGBColor", column.dataGridBackColor.Name);
				item.SetAttribute("DGBAlign", column.dataGridAlign.ToString());
				item.SetAttribute("DateFormat", column.dateFormat.ToString());
				item.SetAttribute("TimeFormat", column.timeFormat.ToString());
				elem.AppendChild(item);
			}
		}

		void WriteTableGrids(XmlElement elem, XmlDocument xmlDoc,TableGrids data) {
			XmlElement grid = xmlDoc.CreateElement("Grids");
			grid.SetAttribute("BStyle", data.borderStyle.ToString());
			grid.SetAttribute("BWidth", data.borderWidth.ToString());
			grid.SetAttribute("BColor", data.borderColor.Name);
			grid.SetAttribute("HGStyle", data.headerGridStyle.ToString());
			grid.SetAttribute("HGWidth", data.headerGridWidth.ToString());
			grid.SetAttribute("HGColor", data.headerGridColor.Name);
			grid.SetAttribute("DGStyle", data.dataGridStyle.ToString());
			grid.SetAttribute("DGWidth", data.dataGridWidth.ToString());
			grid.SetAttribute("DGColor", data.dataGridColor.Name);
			elem.AppendChild(grid);
		}

		/// <summary>
		/// Points and sizes are written as "x,y" and "width,height" for Str2Point and Str2Size,
		/// booleans as "1"/"0", and the font through Font2Str.
		/// </summary>
		void WriteTextStyle(XmlElement elem, XmlDocument xmlDoc, TextStyle data) {
			XmlElement item = xmlDoc.CreateElement("TextItem");
			item.SetAttribute("ID", data.ID.ToString());
			item.SetAttribute("TCaption", data.caption);
			item.SetAttribute("TColor", data.color.Name);
			item.SetAttribute("TFont", Font2Str(data.font));
			item.SetAttribute("TAlignment", data.align.ToString());
			item.SetAttribute("TBgColor", data.bgColor.Name);
			item.SetAttribute("BLocation", data.location.X.ToString() + "," + data.location.Y.ToString());
			item.SetAttribute("BSize", data.size.Width.ToString() + "," + data.size.Height.ToString());
			item.SetAttribute("BVisible", data.tbVisible?"1":"0");
			item.SetAttribute("BStyle", data.borderStyle.ToString());
			item.SetAttribute("BColor", data.borderColor.Name);
			item.SetAttribute("BWidth", data.borderWidth.ToString());
			item.SetAttribute("DF", data.dateFormat.ToString());
			item.SetAttribute("TF", data.timeFormat.ToString());
			item.SetAttribute("PNF", data.pageNumFormat.ToString());
			item.SetAttribute("TPF", data.totalPageFormat.ToString());
			item.SetAttribute("SPACE", data.space.ToString());
			item.SetAttribute("POSITION", data.position ? "1" : "0");
			elem.AppendChild(item);
		}

		/// <summary>
		/// Location, width and height are packed into one Rect string, which ReadChartGeneral
		/// splits apart again.
		/// </summary>
		void WriteChartGeneral(XmlElement general) {
			Rectangle rect = new Rectangle(Chart.general.location.X, Chart.general.location.Y, Chart.general.chartWidth, Chart.general.chartHeight);
			general.SetAttribute("Rect", Rect2Str(rect));
			general.SetAttribute("Type", Chart.general.chartType.ToString());
			general.SetAttribute("SubType", Chart.general.chartSubType.ToString());
			general.SetAttribute("Title", Chart.general.titleText);
			general.SetAttribute("Font", Font2Str(Chart.general.titleFont));
			general.SetAttribute("Color", Chart.general.titleColor.Name);
		}

		void WriteChartLegend(XmlElement legend,XmlDocument xmlDoc) {
			legend.SetAttribute("Visible", Chart.legend.visible ? "1" : "0");
			legend.SetAttribute("Layout", Chart.legend.layout.ToString());
			legend.SetAttribute("Location", Chart.legend.location);
			legend.SetAttribute("InPtArea", Chart.legend.showInPlotArea ? "1" : "0");
			XmlElement style = xmlDoc.CreateElement("Style");
			WriteChartComAttr(style, Chart.legend.style);
			legend.AppendChild(style);
		}

		/// <summary>
		/// The same six attributes serve BgArea, PlotArea, the legend Style and each ConnectedLine,
		/// and the ChartArea overload of GetAttribute reads all of them.
		/// </summary>
		void WriteChartComAttr(XmlElement elem, ChartArea comStyle) {
			elem.SetAttribute("Type", comStyle.borderStyle.ToString());
			elem.SetAttribute("Width", comStyle.borderWidth.ToString());
			elem.SetAttribute("Color", comStyle.borderColor.Name);
			elem.SetAttribute("FillColor", comStyle.fillColor.Name);
			elem.SetAttribute("GradientType", comStyle.gradientType.ToString());
			elem.SetAttribute("EndColor", comStyle.gradientEndColor.Name);
		}

		/// <summary>
		/// Writes the fields in yDataSets order, each with a ConnectedLine child. The data item is
		/// written as stored, so one renamed from "YAxis" goes out as the yAxis constant, which the
		/// next read leaves unchanged.
		/// </summary>
		void WriteValueGroup(XmlElement values, XmlDocument xmlDoc) {
			for (int i = 0; i < Chart.yDataSets.Count; i++) {
				ChartValue value = (ChartValue)Chart.yDataSets[i];
				XmlElement item = xmlDoc.CreateElement("Field");
				item.SetAttribute("SeriesLabel", value.seriesLabel);
				item.SetAttribute("DataItem", value.dataItem);
				item.SetAttribute("Format", value.format);
				XmlElement line = xmlDoc.CreateElement("ConnectedLine");
				WriteChartComAttr(line, value.connectedLine);
				item.AppendChild(line);
				item.SetAttribute("MarkerSize", value.pointMarkerSize.ToString());
				item.SetAttribute("MarkerType", value.pointMarkerType.ToString());
				item.SetAttribute("MarkerVisibel", value.pointMarkerVisibel ? "1" : "0");
				item.SetAttribute("ValueLocation", value.pointValueLocation);
				item.SetAttribute("ValueAngle", value.pointValueAngle.ToString());
				item.SetAttribute("ValueFont", Font2Str(value.pointValueFont));
				item.SetAttribute("ValueColor", value.pointValueColor.Name);
				item.SetAttribute("Value", value.pointValue);
				item.SetAttribute("ValueVisible", value.pointValueVisible ? "1" : "0");
				values.AppendChild(item);
			}
		}

		/// <summary>
		/// Only DataItem and Format are written; ReadCategory finds the category ID again from the
		/// data set.
		/// </summary>
		void WriteCategory(XmlElement group, XmlDocument xmlDoc,ChartCategory category) {
			group.SetAttribute("DataItem", category.dataItem);
			group.SetAttribute("Format", category.format.ToString());
		}

		/// <summary>
		/// Writes the same child elements and attribute names that ReadChartAxis reads.
		/// </summary>
		void WriteChartAxis(XmlElement axis, XmlDocument xmlDoc,ChartAxis data) {
			XmlElement title = xmlDoc.CreateElement("Title");
			title.SetAttribute("Text", data.titleText);
			title.SetAttribute("Font", Font2Str(data.titleFont));
			title.SetAttribute("Color", data.titleColor.Name);
			title.SetAttribute("Align", data.titleAlign.ToString());
			axis.AppendChild(title);

			XmlElement majorGrid = xmlDoc.CreateElement("MajorGrid");
			majorGrid.SetAttribute("Interval", data.majorGridInterval.ToString());
			majorGrid.SetAttribute("Style", data.majorGridStyle.ToString());
			majorGrid.SetAttribute("Width", data.majorGridWidth.ToString());
			majorGrid.SetAttribute("Color", data.majorGridColor.Name);
			majorGrid.SetAttribute("Visibel", data.majorGridVisible ? "1" : "0");
			axis.AppendChild(majorGrid);

			XmlElement minorGrid = xmlDoc.CreateElement("MinorGrid");
			minorGrid.SetAttribute("Interval", data.minorGridInterval.ToString());
			minorGrid.SetAttribute("Style", data.minorGridStyle.ToString());
			minorGrid.SetAttribute("Width", data.minorGridWidth.ToString());
			minorGrid.SetAttribute("Color", data.minorGridColor.Name);
			minorGrid.SetAttribute("Visibel", data.minorGridVisible ? "1" : "0");
			axis.AppendChild(minorGrid);

			XmlElement tick = xmlDoc.CreateElement("Tick");
			tick.SetAttribute("Major", data.majorTick.ToString());
			tick.SetAttribute("Minor", data.minorTick.ToString());
			axis.AppendChild(tick);

			XmlElement mark = xmlDoc.CreateElement("Mark");
			mark.SetAttribute("Max", data.maxMark.ToString());
			mark.SetAttribute("Min", data.minMark.ToString());
			axis.AppendChild(mark);

			XmlElement other = xmlDoc.CreateElement("Other");
			other.SetAttribute("ShowLabel", data.showLabel ? "1" : "0");
			// Packs the flags the way ReadChartAxis unpacks them (margin 1, reverse 2, interlaced
			// 4), so margin plus reverse writes "3".
			byte styleFlags = 0;
			if (data.advancedStyle.margin) {
				styleFlags |= 0x01;
			}
			if (data.advancedStyle.reverse) {
				styleFlags |= 0x02;
			}
			if (data.advancedStyle.interlaced) {
				styleFlags |= 0x04;
			}
			other.SetAttribute("AdvancedStyle", styleFlags.ToString());
			axis.AppendChild(other);
		}

		/// <summary>
		/// Writes every chart part unconditionally. ReadChart finds each part by element name, so
		/// their order does not matter for reading.
		/// </summary>
		void WriteChart(XmlElement chart, XmlDocument xmlDoc) {
			XmlElement general = xmlDoc.CreateElement("General");
			WriteChartGeneral(general);
			chart.AppendChild(general);

			XmlElement bgArea = xmlDoc.CreateElement("BgArea");
			WriteChartComAttr(bgArea, Chart.bgArea);
			chart.AppendChild(bgArea);

			XmlElement plotArea = xmlDoc.CreateElement("PlotArea");
			WriteChartComAttr(plotArea, Chart.plotArea);
			chart.AppendChild(plotArea);

			XmlElement legend = xmlDoc.CreateElement("Legend");
			WriteChartLegend(legend, xmlDoc);
			chart.AppendChild(legend);

			XmlElement xAxis = xmlDoc.CreateElement("X");
			WriteChartAxis(xAxis, xmlDoc, Chart.xAxis);
			chart.AppendChild(xAxis);

			XmlElement yAxis = xmlDoc.CreateElement("Y");
			WriteChartAxis(yAxis, xmlDoc, Chart.yAxis);
			chart.AppendChild(yAxis);

			XmlElement category = xmlDoc.CreateElement("Category");
			WriteCategory(category, xmlDoc, Chart.xDataSet);
			chart.AppendChild(category);

			XmlElement yGroup = xmlDoc.CreateElement("ValueGroup");
			WriteValueGroup(yGroup, xmlDoc);
			chart.AppendChild(yGroup);
		}

		/// <summary>
		/// Builds the report XML under elem. DataSet is written only when there are fields, with an
		/// English name so that GetDataType maps it back. PageSetup is always written, and each
		/// later section only when its show flag is set. Text sections write primary first and then
		/// the other items, so Read restores the same primary.
		/// </summary>
		public void Write(XmlElement elem, XmlDocument xmlDoc) {
			if (Attr.columnsAttr.Count > 0) {
				XmlElement DataSet = xmlDoc.CreateElement("DataSet");
				DataSet.SetAttribute("Name", GetDataSetName(Attr.inputAttr.dataSource, "en"));
				WriteDataSet(DataSet, xmlDoc, Attr.columnsAttr);
				elem.AppendChild(DataSet);
			}
			XmlElement PageSet = xmlDoc.CreateElement("PageSetup");
			WritePageSetup(PageSet);
			elem.AppendChild(PageSet);

			if (showHeader) {
				XmlElement header = xmlDoc.CreateElement("Header");
				header.SetAttribute("Visible", Header.visible ? "1" : "0");
				header.SetAttribute("Height", Header.height.ToString());
				WriteTextStyle(header, xmlDoc, Header.primary);
				for (int i = 0; i < Header.texts.Count; i++) {
					WriteTextStyle(header, xmlDoc, (TextStyle)Header.texts[i]);
				}
				elem.AppendChild(header);
			}

			if (showTitle) {
				XmlElement title = xmlDoc.CreateElement("Title");
				title.SetAttribute("Visible", Title.visible ? "1" : "0");
				WriteTextStyle(title, xmlDoc, Title.primary);
				for (int i = 0; i < Title.texts.Count; i++) {
					WriteTextStyle(title, xmlDoc, (TextStyle)Title.texts[i]);
				}
				elem.AppendChild(title);
			}

			if (showTable) {
				XmlElement table = xmlDoc.CreateElement("Table");
				table.SetAttribute("AutoFormat", Table.autoFormat.ToString());
				table.SetAttribute("Location", Table.location.X.ToString() + "," + Table.location.Y.ToString());
				table.SetAttribute("HFont", Font2Str(Table.headerFont));
				table.SetAttribute("HHeight", Table.headerHeight.ToString());
				table.SetAttribute("HAlign", Table.headerAlignment.ToString());
				table.SetAttribute("DFont", Font2Str(Table.dataFont));
				table.SetAttribute("DataRowHeight", Table.dataRowHeight.ToString());
				WriteTableGrids(table, xmlDoc, Table.grids);
				table.SetAttribute("Visible", Table.showTable ? "1" : "0");
				WriteTableColumnStyle(table, xmlDoc, Table.columnsStyle);
				elem.AppendChild(table);
			}

			if (showChart) {
				XmlElement chart = xmlDoc.CreateElement("Chart");
				chart.SetAttribute("Visible", Chart.visible ? "1" : "0");
				WriteChart(chart, xmlDoc);
				elem.AppendChild(chart);
			}

			if (showTail) {
				XmlElement tail = xmlDoc.CreateElement("Tail");
				tail.SetAttribute("Visible", Tail.visible ? "1" : "0");
				WriteTextStyle(tail, xmlDoc, Tail.primary);
				for (int i = 0; i < Tail.texts.Count; i++) {
					WriteTextStyle(tail, xmlDoc, (TextStyle)Tail.texts[i]);
				}
				elem.AppendChild(tail);
			}

			if (showFooter) {
				XmlElement footer = xmlDoc.CreateElement("Footer");
				footer.SetAttribute("Visible", Footer.visible ? "1" : "0");
				footer.SetAttribute("Height", Footer.height.ToString());
				WriteTextStyle(footer, xmlDoc, Footer.primary);
				for (int i = 0; i < Footer.texts.Count; i++) {
					WriteTextStyle(footer, xmlDoc, (TextStyle)Footer.texts[i]);
				}
				elem.AppendChild(footer);
			}
		}
	}
}
