/*
 * Builds RDL textboxes that hold one paragraph with one text run, taking styles and flags from
 * public fields that callers set before building. Names are kept unique across instances through a
 * static list: a null name draws the next Textbox{n} from a static counter, and any clash gains x1
 * suffixes. CreateTextbox makes a textbox without a position, as tablix cells use, while
 * CreateDefaultTextbox adds top, left, height and width. Both read the same fields, so repeated
 * calls produce the same name each time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RDL2010;

namespace ReportGenerator40
{
    internal class TextboxGenerator
    {
        /// <summary>
        /// These are static, so numbering and taken names span every instance for the life of the
        /// process. The list only grows, so a name stays taken after its textbox is gone.
        /// </summary>
        private static int m_textboxIndex = 0;
        private static List<string> textBoxNameList = new List<string>();
        public string m_Bookmark = String.Empty;
        public bool m_CanGrow = true;
        public bool m_CanShrink = true;
        public string m_Height = String.Empty;
        public string m_HideDuplicates = String.Empty;
        public bool m_KeepTogether = true;
        public string m_Left = String.Empty;
        /// <summary>
        /// Holds the value and its data type. The name-only constructor leaves it null, in which
        /// case the text run gets an empty value object.
        /// </summary>
        public LocIDStringWithDataTypeAttribute m_locValue;
        private string m_name = String.Empty;
        public string m_RepeatWith = String.Empty;
        private TextboxType m_textbox;
        public StyleType m_textBoxStyle;
        public StyleType m_paragraphStyle;
        public StyleType m_textRunStyle;
        public string m_Top = String.Empty;
        private string m_value = String.Empty;
        /// <summary>
        /// ZIndex starts at 1 for every textbox unless a caller changes it.
        /// </summary>
        public uint m_ZIndex = 1;
        public string m_Width = String.Empty;

        public TextboxGenerator(string name)
        {
            // The counter advances only when no name is given, and an auto name can still clash
            // with a caller's name. For example, a given "Textbox1" makes a later auto "Textbox1"
            // become "Textbox1x1".
            m_name = name ?? string.Format("Textbox{0}", ++m_textboxIndex);
            // Each clash adds one more "x1" suffix until the name is new, so adding "A" three times
            // gives "A", "Ax1", "Ax1x1".
            while (textBoxNameList.Contains(m_name))
            {
                m_name = string.Format("{0}x1", m_name);
            }
            textBoxNameList.Add(m_name);
        }

        public TextboxGenerator(string name, string value, StringWithDataTypeAttributeDataType dataType)
        {
            // The value and its data type go into m_locValue, which becomes the text run's Value.
            m_name = name ?? string.Format("Textbox{0}", ++m_textboxIndex);
            m_value = value;
            m_locValue = new LocIDStringWithDataTypeAttribute();
            m_locValue.DataType = dataType;
            m_locValue.Value = value;
            // This is the same clash loop as in the single-argument constructor.
            while (textBoxNameList.Contains(m_name))
            {
                m_name = string.Format("{0}x1", m_name);
            }
            textBoxNameList.Add(m_name);
        }

        public TextboxType CreateTextbox()
        {
            // Each call makes a new TextboxType but with the same name, so two results from one
            // generator share a name.
            m_textbox = new TextboxType();
            m_textbox.Name = m_name;
            // The order here is CanGrow, KeepTogether, Paragraphs, Style, ZIndex, and it must
            // match ItemsElementName slot for slot.
            object[] contents = new object[5];
            // These two values pair with CanGrow and KeepTogether below.
            contents[0] = m_CanGrow;
            contents[1] = m_KeepTogether;
            contents[2] = CreateParagraphs();
            contents[3] = m_textBoxStyle ?? new StyleType();
            contents[4] = m_ZIndex;
            m_textbox.Items = contents;
            m_textbox.ItemsElementName = new ItemsChoiceType21[] { ItemsChoiceType21.CanGrow, ItemsChoiceType21.KeepTogether, ItemsChoiceType21.Paragraphs, ItemsChoiceType21.Style, ItemsChoiceType21.ZIndex };

            return m_textbox;
        }

        /// <summary>
        /// Positions are taken in millimetres and written with a "mm" suffix, e.g. top 10.5 gives
        /// "10.5mm". The format uses the invariant culture, so the decimal separator is always a
        /// point.
        /// </summary>
        public TextboxType CreateDefaultTextbox(double top, double left, double height, double width)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = m_name;
            // Nine slots. Style comes before Paragraphs here, the reverse of CreateTextbox, and
            // the four position strings follow before ZIndex.
            object[] contents = new object[9];
            contents[0] = m_CanGrow;
            contents[1] = m_KeepTogether;
            contents[2] = m_textBoxStyle ?? new StyleType();
            contents[3] = CreateParagraphs();
            contents[4] = string.Format(CultureInfo.InvariantCulture, "{0}mm", top);
            contents[5] = string.Format(CultureInfo.InvariantCulture, "{0}mm", left);
            contents[6] = string.Format(CultureInfo.InvariantCulture, "{0}mm", height);
            contents[7] = string.Format(CultureInfo.InvariantCulture, "{0}mm", width);
            contents[8] = m_ZIndex;
            textbox.Items = contents;
            textbox.ItemsElementName = new ItemsChoiceType21[] { ItemsChoiceType21.CanGrow, ItemsChoiceType21.KeepTogether, ItemsChoiceType21.Style, ItemsChoiceType21.Paragraphs, ItemsChoiceType21.Top,
                ItemsChoiceType21.Left, ItemsChoiceType21.Height, ItemsChoiceType21.Width, ItemsChoiceType21.ZIndex};
            return textbox;
        }

        private ParagraphsType CreateParagraphs()
        {
            ParagraphsType paragraphs = new ParagraphsType();
            paragraphs.Paragraph = new ParagraphType[] { CreateParagraph() };
            return paragraphs;
        }

        /// <summary>
        /// Builds a paragraph with an empty style and one text run from the given value and type,
        /// independent of the generator's fields. Here the style comes before the text runs.
        /// </summary>
        private ParagraphsType CreateDefaultParagraphs(string strvalue, StringWithDataTypeAttributeDataType valueType)
        {
            ParagraphsType paragraphs = new ParagraphsType();
            ParagraphType paragraph = new ParagraphType();
            TextRunsType textruns = new TextRunsType();
            textruns.TextRun = new TextRunType[] { CreateTextRun(strvalue, valueType) };
            paragraph.Items = new object[] { new StyleType(), textruns };
            paragraph.ItemsElementName = new ItemsChoiceType19[] { ItemsChoiceType19.Style, ItemsChoiceType19.TextRuns };
            paragraphs.Paragraph = new ParagraphType[] { paragraph };
            return paragraphs;
        }

        /// <summary>
        /// CreateParagraph
        /// </summary>
        private ParagraphType CreateParagraph()
        {
            ParagraphType paragraph = new ParagraphType();
            object[] items = new object[2];
            items[0] = CreateTextRuns();
            // Text runs come before the style in this paragraph, matching ItemsElementName below.
            // An unset paragraph style yields an empty Style.
            items[1] = m_paragraphStyle ?? new StyleType();
            paragraph.Items = items;
            paragraph.ItemsElementName = new ItemsChoiceType19[] { ItemsChoiceType19.TextRuns, ItemsChoiceType19.Style };
            return paragraph;
        }

        /// <summary>
        /// CreateTextRuns
        /// </summary>
        private TextRunsType CreateTextRuns()
        {
            TextRunsType textruns = new TextRunsType();
            textruns.TextRun = new TextRunType[] { CreateTextRun() };
            return textruns;
        }

        private TextRunType CreateTextRun()
        {
            TextRunType textrun = new TextRunType();
            object[] items = new object[2];
            // The run style carries the font. An unset style or value falls back to an empty
            // object, so both slots are always filled.
            items[0] = m_textRunStyle ?? new StyleType();
            items[1] = m_locValue ?? new LocIDStringWithDataTypeAttribute();
            textrun.Items = items;
            textrun.ItemsElementName = new ItemsChoiceType18[] { ItemsChoiceType18.Style, ItemsChoiceType18.Value };
            return textrun;
        }

        private TextRunType CreateTextRun(string value, StringWithDataTypeAttributeDataType valueType)
        {
            TextRunType textrun = new TextRunType();
            LocIDStringWithDataTypeAttribute locValue = new LocIDStringWithDataTypeAttribute();
            locValue.Value = value;
            locValue.DataType = valueType;
            object[] items = new object[2];
            items[0] = new StyleType();
            items[1] = locValue;
            textrun.Items = items;
            textrun.ItemsElementName = new ItemsChoiceType18[] { ItemsChoiceType18.Style, ItemsChoiceType18.Value };
            return textrun;
        }
    }
}
