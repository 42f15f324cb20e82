/*
 * Builds text expressions for report cells: each starts with "=" and reads a row value as
 * Fields!Name.Value, wrapped in functions such as Year, Right, Hex, IIf and Fix. An instance holds
 * a map from column keys to numeric column ids plus a data-source byte. GetColumnExpression parses
 * the id out of a "ColumnN" name, looks up that column's attributes and hands them to one private
 * builder per data type. Each builder turns gain, offset, digit counts and display type into one
 * expression string. The three static methods need no instance and build date, time and date-time
 * expressions from a field name and a format number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// Failures inside GetColumnExpression are reported through a MessageBox and an empty string is
    /// returned, so callers receive "" rather than an exception for bad names or bad keys.
    /// </summary>
    class CreateExpression
    {
        /// <summary>
        /// Only compared against 1: values above 1 take the typed-column path in
        /// GetColumnExpression, and any other value takes the plain-field path.
        /// </summary>
        byte _dataSource;
        /// <summary>
        /// Keys are column descriptors and values are column ids. On the typed path every key whose
        /// value matches the requested id is cast to ColumnAttr. The empty dictionary created here
        /// is replaced by the constructor.
        /// </summary>
        Dictionary<object, int> _dataSet = new Dictionary<object, int>();

        /// <summary>
        /// Stores the caller's dictionary as given, so later changes the caller makes to it are
        /// visible to GetColumnExpression.
        /// </summary>
        public CreateExpression(Dictionary<object, int> dataSet, byte dataSource)
        {
            _dataSet = dataSet;
            _dataSource = dataSource;
        }
        /// <summary>
        /// Returns "" for an empty name, a negative id, an unknown data type, a missing id or any
        /// exception. For a null name the Equals call below throws before the try block, so that
        /// exception reaches the caller.
        /// </summary>
        public string GetColumnExpression(string columnName)
        {
            string strReturn = "";
            // The empty check must run before Substring, because "" is shorter than the prefix and
            // Substring would throw.
            if (columnName.Equals(""))
                return "";
            try
            {
                string columnPrefix = "Column";
                // Strips the six-character prefix and parses the rest as the id, so "Column12"
                // gives Substring(6, 2) = "12" and id 12. The prefix text itself is never checked:
                // "Xyzabc7" also yields 7. A name shorter than six characters or a non-numeric
                // tail throws and is handled by the catch.
                int columnId = Convert.ToInt32(columnName.Substring(columnPrefix.Length, (columnName.Length - columnPrefix.Length)));
                // A name such as "Column-3" parses to -3 and is rejected here with its own
                // message.
                if (columnId < 0)
                {
                    MessageBox.Show("GetColumnExpression Error:ID<0");
                    return "";
                }
                // The loop runs once per key. On the typed path it stops at the first key mapped
                // to the id. On the plain path it returns during the first pass whatever the key
                // is, so an empty dictionary skips the loop and yields "".
                foreach (object key in _dataSet.Keys)
                {
                    // Cleared on each pass so a key that does not match leaves nothing behind. If
                    // no key matches, the final return gives "".
                    strReturn = "";
                    if (_dataSource > 1)
                    {
                        // Ids are compared by value, so when several keys share the same id, the
                        // first one met in dictionary order wins.
                        if (_dataSet[key] != columnId)
                            continue;
                        // If a key is not a ColumnAttr, the cast throws and the catch returns "".
                        ColumnAttr ca = (ColumnAttr)key;
                        // The builders read column.name to form Fields!Name.Value, so setting it
                        // to the requested name ties the expression to this column.
                        ca.name = columnName;
                        // Each data-type byte selects one builder. A byte matching no case reaches
                        // default, leaves strReturn empty and the method returns "".
                        switch (ca.dataType)
                        {
                            case (byte)ConfigHelper.EnumDataType.UnsignedInt16:
                                strReturn = CreateUnsignedInt16(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.UnsignedInt32:
                                strReturn = CreateUnsignedInt32(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.SignedInt16:
                                strReturn = CreateSignedInt16(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.SignedInt32:
                                strReturn = CreateSignedInt32(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.BcdInt16:
                                strReturn = CreateBcdInt16(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.BcdInt32:
                                strReturn = CreateBcdInt32(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.Float:
                                strReturn = CreateFloat(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.ASCIIString:
                                strReturn = CreateASCIIString(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.Bit:
                                strReturn = CreateBit(ca);
                                break;
                            case (byte)ConfigHelper.EnumDataType.UnicodeString:
                                strReturn = CreateUnicodeString(ca);
                                break;
                            default:
                                break;
                        }
                        // Leaves the loop after the first matching key, whether or not its data
                        // type produced an expression.
                        break;
                    }
                    else
                    {
                        // Id 0 is treated as a timestamp column. The expression always reads
                        // Column0, whatever zero-valued suffix the name had, and joins the parts
                        // as Year-Month-Day Hour:Minute:Second.
                        if (columnId == 0)
                        {
                            string expstr = "(Fields!Column0.Value)";
                            strReturn = "=Year" + expstr + " & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr + " & \" \" & Hour" + expstr + " & \":\" & Minute" + expstr + " & \":\" & Second" + expstr;
                            return strReturn;
                        }
                        // Any other id on this path reads the field value without formatting, for
                        // example "=Fields!Column5.Value".
                        strReturn = "=Fields!" + columnName + ".Value";
                        return strReturn;
                    }
                }
            }
            catch (System.Exception er)
            {
                // Covers parse failures, a failed cast and any exception from the builders. The
                // user sees the message and the caller gets "".
                MessageBox.Show("GetColumnExpression Error:" + er.Message);
                return "";
            }
            return strReturn;
        }
        /// <summary>
        /// Returns one expression made of a date part starting with "=" and a time part starting
        /// with " &amp; ", so plain concatenation stays valid. For example, name "Column0" with
        /// date format one and time format two yields Year-Month-Day, a space, then
        /// Hour:Minute:Second. Month, Day and Hour return integers, so single-digit values appear
        /// without a leading zero.
        /// </summary>
        public static string CreateDateTimeExpression(string name, int dateFormat, int timeFormat)
        {
            if (name.Equals(""))
                return "";
            // The field reference is repeated inside every date and time function call below.
            string expstr = "(Fields!" + name + ".Value)";
            string dateExp = "";
            string timeExp = "";
            // The ten date layouts vary the order (year first, month first, day first) and the
            // separator ("-", "." or "/"). Every layout except one uses a two-digit year. The
            // format numbers here mean different layouts than the same numbers in
            // CreateDateExpression.
            switch (dateFormat)
            {
                case (int)ConfigHelper.EnumDateFormat.one:
                    dateExp = "=Year" + expstr + " & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.two:
                    // Right(Year(...),2) keeps the last two characters of the four-digit year,
                    // which gives a two-digit year.
                    dateExp = "=Right(Year" + expstr + ",2) & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.three:
                    dateExp = "=Month" + expstr + " & \"-\" & Day" + expstr + "& \"-\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.four:
                    dateExp = "=Day" + expstr + " & \"-\" & Month" + expstr + "& \"-\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.five:
                    dateExp = "=Right(Year" + expstr + ",2) & \".\" & Month" + expstr + " & \".\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.six:
                    dateExp = "=Month" + expstr + " & \".\" & Day" + expstr + "& \".\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.seven:
                    dateExp = "=Day" + expstr + " & \".\" & Month" + expstr + "& \".\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.eight:
                    dateExp = "=Right(Year" + expstr + ",2) & \"/\" & Month" + expstr + " & \"/\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.nine:
                    dateExp = "=Month" + expstr + " & \"/\" & Day" + expstr + "& \"/\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.ten:
                    dateExp = "=Day" + expstr + " & \"/\" & Month" + expstr + "& \"/\" & Right(Year" + expstr + ",2)";
                    break;
                // An unrecognised date format falls back to the same full-year layout as format
                // one.
                default:
                    dateExp = "=Year" + expstr + " & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
            }
            // Only time formats one (hour:minute) and two (with seconds) are recognised here. Any
            // other number, three included, gets hour:minute.
            switch (timeFormat)
            {
                case (int)ConfigHelper.EnumTimeFormat.one:
                    // The leading " & \" \" & " joins the time onto the date expression with a
                    // space, which is why this text has no "=" of its own.
                    timeExp = " & \" \" & Hour" + expstr + " & \":\" & Minute" + expstr;
                    break;
                case (int)ConfigHelper.EnumTimeFormat.two:
                    timeExp = " & \" \" & Hour" + expstr + " & \":\" & Minute" + expstr + " & \":\" & Second" + expstr;
                    break;
                default:
                    timeExp = " & \" \" & Hour" + expstr + " & \":\" & Minute" + expstr;
                    break;
            }
            return dateExp + timeExp;
        }
        /// <summary>
        /// Builds a standalone time expression starting with "=". Format three drops the hour and
        /// shows minute:second. Unknown formats fall back to hour:minute, as format one does.
        /// </summary>
        public static string CreateTimeExpression(string name, int timeFormat)
        {
            if (name.Equals(""))
                return "";
            string expstr = "(Fields!" + name + ".Value)";
            string timeExp ="";
            switch (timeFormat)
            {
                case (int)ConfigHelper.EnumTimeFormat.one:
                    timeExp = "=Hour" + expstr + " & \":\" & Minute" + expstr;
                    break;
                case (int)ConfigHelper.EnumTimeFormat.two:
                    timeExp = "=Hour" + expstr + " & \":\" & Minute" + expstr + " & \":\" & Second" + expstr;
                    break;
                case (int)ConfigHelper.EnumTimeFormat.three:
                    timeExp = "=Minute" + expstr + " & \":\" & Second" + expstr;
                    break;
                default:
                    timeExp = "=Hour" + expstr + " & \":\" & Minute" + expstr;
                    break;
            }
            return timeExp;
        }
        /// <summary>
        /// Builds a standalone date expression with seventeen layouts. Formats two to eight omit
        /// the year, nine to seventeen use a two-digit year, and format one and the default use the
        /// full year.
        /// </summary>
        public static string CreateDateExpression(string name, int dateFormat)
        {
            if (name.Equals(""))
                return "";
            string expstr = "(Fields!" + name + ".Value)";
            string dateExp = "";
            switch (dateFormat)
            {
                case (int)ConfigHelper.EnumDateFormat.one:
                    dateExp = "=Year" + expstr + " & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.two:
                    dateExp = "=Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.three:
                    dateExp = "=Day" + expstr + " & \"-\" & Month" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.four:
                    dateExp = "=Month" + expstr + " & \".\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.five:
                    dateExp = "=Day" + expstr + " & \".\" & Month" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.six:
                    dateExp = "=Month" + expstr + " & \"/\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.seven:
                    dateExp = "=Day" + expstr + " & \"/\" & Month" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.eight:
                    // MonthName turns the month number into its name, and Day is appended with no
                    // separator, so the two are joined directly.
                    dateExp = "=MonthName(Month" + expstr + ") & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.nine:
                    dateExp = "=Right(Year" + expstr + ",2) & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.ten:
                    dateExp = "=Month" + expstr + " & \"-\" & Day" + expstr + "& \"-\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.eleven:
                    dateExp = "=Day" + expstr + " & \"-\" & Month" + expstr + "& \"-\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.twelve:
                    dateExp = "=Right(Year" + expstr + ",2) & \".\" & Month" + expstr + " & \".\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.thirteen:
                    dateExp = "=Month" + expstr + " & \".\" & Day" + expstr + "& \".\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.fourteen:
                    dateExp = "=Day" + expstr + " & \".\" & Month" + expstr + "& \".\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.fiveteen:
                    dateExp = "=Right(Year" + expstr + ",2) & \"/\" & Month" + expstr + " & \"/\" & Day" + expstr;
                    break;
                case (int)ConfigHelper.EnumDateFormat.sixteen:
                    dateExp = "=Month" + expstr + " & \"/\" & Day" + expstr + "& \"/\" & Right(Year" + expstr + ",2)";
                    break;
                case (int)ConfigHelper.EnumDateFormat.seventeen:
                    dateExp = "=Day" + expstr + " & \"/\" & Month" + expstr + "& \"/\" & Right(Year" + expstr + ",2)";
                    break;
                default:
                    dateExp = "=Year" + expstr + " & \"-\" & Month" + expstr + " & \"-\" & Day" + expstr;
                    break;
            }
            return dateExp;
        }
  
        /// <summary>
        /// Builds the expression for an unsigned 16-bit column and returns "" when the column has
        /// no name. With scaling, the value becomes raw*gain+offset and is rounded by adding 0.5
        /// and truncating with Fix. For example, gain 0.1 and raw 1235 give 123.5+0.5 = 124.
        /// Results above 65535 are clamped to 65535, and there is no lower clamp.
        /// </summary>
        string CreateUnsignedInt16(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    // The arithmetic is inlined twice in the IIf that follows, so the report
                    // engine evaluates the scaled value in the comparison and again in the chosen
                    // branch.
                    middleExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString() + "+0.5";
                    numStr = "Fix(IIf(" + middleExpression + ">65535,65535," + middleExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                // The decimal form keeps the last nDigit characters and then shifts the decimal
                // point. For example, 12345 with nDigit 4 and nFracDigit 2 gives Right = "2345",
                // then 2345/100 = 23.45. An unknown display type uses the decimal form.
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.dec16:
                        strExp = "=Right(" + numStr + "," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.hex16:
                        // The hex and octal forms take the last nDigit characters of Hex or Oct
                        // with no fraction shift. For example, 255 with nDigit 2 shows "FF".
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")";
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.oct16:
                        strExp = "=Right(Oct(" + numStr + ")," + column.nDigit + ")";
                        break;
                    default:
                        strExp = "=Right(" + numStr + "," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Works like CreateUnsignedInt16 but clamps the scaled value at 4294967295 and checks the
        /// 32-bit display types.
        /// </summary>
        string CreateUnsignedInt32(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    middleExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString() + "+0.5";
                    numStr = "Fix(IIf(" + middleExpression + ">4294967295,4294967295," + middleExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.dec32:
                        strExp = "=Right(" + numStr + "," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.hex32:
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")";
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.oct32:
                        strExp = "=Right(Oct(" + numStr + ")," + column.nDigit + ")";
                        break;
                    default:
                        strExp = "=Right(" + numStr + "," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for a signed 16-bit column. With scaling, it rounds half away from
        /// zero and clamps to the range -32768..32767 before Fix truncates toward zero.
        /// </summary>
        string CreateSignedInt16(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string scaledExpression = "";
                string upperClampedExpression = "";
                string lowerClampedExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    scaledExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString();
                    // Adds 0.5 for non-negative values and subtracts 0.5 for negative ones, so Fix
                    // rounds symmetrically. For example, -12.5 becomes -13.0 and then -13, while
                    // -12.4 becomes -12.9 and then -12.
                    middleExpression = "IIf(" + scaledExpression + ">=0," + scaledExpression + "+0.5," + scaledExpression + "-0.5)";
                    upperClampedExpression = "IIf(" + middleExpression + ">32767,32767," + middleExpression + ")";
                    lowerClampedExpression = "IIf(" + middleExpression + "<-32768,-32768," + middleExpression + ")";
                    // A positive scaled value goes through the upper clamp. Zero and negative
                    // values go through the lower clamp, and zero passes it as 0.5, which Fix
                    // turns into 0.
                    numStr = "Fix(IIf(" + scaledExpression + ">0," + upperClampedExpression + "," + lowerClampedExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.dec16:
                        // For negative numbers one extra character is kept so the minus sign can
                        // survive. For example, -123 with nDigit 3 gives Right("-123",4) = "-123",
                        // and with nFracDigit 1 that becomes -12.3.
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.hex16:
                        // All three display branches in this method produce the same decimal
                        // expression.
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                    default:
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Works like CreateSignedInt16 but clamps to -2147483648..2147483647 and checks the 32-bit
        /// display types.
        /// </summary>
        string CreateSignedInt32(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string scaledExpression = "";
                string upperClampedExpression = "";
                string lowerClampedExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    scaledExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString();
                    middleExpression = "IIf(" + scaledExpression + ">=0," + scaledExpression + "+0.5," + scaledExpression + "-0.5)";
                    upperClampedExpression = "IIf(" + middleExpression + ">2147483647,2147483647," + middleExpression + ")";
                    lowerClampedExpression = "IIf(" + middleExpression + "<-2147483648,-2147483648," + middleExpression + ")";
                    numStr = "Fix(IIf(" + scaledExpression + ">0," + upperClampedExpression + "," + lowerClampedExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.dec32:
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                    case (byte)ConfigHelper.EnumDisplayType.hex32:
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                    default:
                        strExp = "=IIf(" + numStr + ">=0,Right(" + numStr + "," + column.nDigit + "),Right(" + numStr + ",1+" + column.nDigit + "))/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for a 16-bit BCD column. The hex digits of the value are read as
        /// decimal digits.
        /// </summary>
        string CreateBcdInt16(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    middleExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString() + "+0.5";
                    // With scaling, the rounded value is clamped at 39321 from above only.
                    numStr = "Fix(IIf(" + middleExpression + ">39321,39321," + middleExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.bcd16:
                        // Hex turns the value into its digit string, Right keeps nDigit
                        // characters, and the division converts the text back to a number. For
                        // example, raw 4660 gives Hex "1234", and with nDigit 4 and nFracDigit 2
                        // that shows 12.34. Both branches are identical.
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                    default:
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Works like CreateBcdInt16 with a 32-bit upper clamp.
        /// </summary>
        string CreateBcdInt32(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                string middleExpression = "";
                string numStr = "";
                //calc scaling;
                if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                {
                    middleExpression = nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString() + "+0.5";
                    // As in the 16-bit case, there is a single upper clamp and no lower clamp.
                    numStr = "Fix(IIf(" + middleExpression + ">2576980377,2576980377," + middleExpression + "))";
                }
                else
                    numStr = nameOrexpression;
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.bcd32:
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                    default:
                        strExp = "=Right(Hex(" + numStr + ")," + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for a float column. There is no rounding or clamping. Instead, Mod
        /// 10^nDigit keeps the low-order part, and division by 10^nFracDigit shifts the decimal
        /// point.
        /// </summary>
        string CreateFloat(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.float32:
                        // Scaling is applied only when the display type is float32. For example,
                        // value 12345.6 with nDigit 4 and nFracDigit 1 gives Mod 10000 = 2345.6,
                        // then 234.56.
                        if (column.scaling == (byte)ConfigHelper.EnumTranslation.yes)
                            strExp = "=((" + nameOrexpression + "*" + column.gain.ToString() + "+" + column.offset.ToString() + ") Mod 10^" + column.nDigit + ")/10^" + column.nFracDigit;
                        else
                            strExp = "=((" + nameOrexpression + ") Mod 10^" + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                    default:
                        // Any other display type ignores gain and offset even when scaling is set.
                        strExp = "=((" + nameOrexpression + ") Mod 10^" + column.nDigit + ")/10^" + column.nFracDigit;
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for an ASCII string column and returns "" when the column has no
        /// name.
        /// </summary>
        string CreateASCIIString(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.ASCII:
                        // Right keeps the last strLen characters of the text, for example "ABCDEF"
                        // with strLen 4 shows "CDEF". Both branches build the same expression.
                        strExp = "=Right(" + nameOrexpression + "," + column.strLen + ")";
                        break;
                    default:
                        strExp = "=Right(" + nameOrexpression + "," + column.strLen + ")";
                        break;
                }
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for a bit column. It ignores display type, scaling and digit
        /// counts and shows the field value as stored.
        /// </summary>
        string CreateBit(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                strExp = "=" + nameOrexpression;
            }
            return strExp;
        }
        /// <summary>
        /// Builds the expression for a Unicode string column, using the same trimming as
        /// CreateASCIIString.
        /// </summary>
        string CreateUnicodeString(ColumnAttr column)
        {
            string strExp = "";
            if (!column.name.Equals(""))
            {
                string nameOrexpression = "Fields!" + column.name + ".Value";
                switch (column.displayType)
                {
                    case (byte)ConfigHelper.EnumDisplayType.UNICODE:
                        // Keeps the last strLen characters, and both branches build the same text.
                        strExp = "=Right(" + nameOrexpression + "," + column.strLen + ")";
                        break;
                    default:
                        strExp = "=Right(" + nameOrexpression + "," + column.strLen + ")";
                        break;
                }
            }
            return strExp;
        }
    }
}
