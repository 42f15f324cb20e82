/*
 * Collects tablixes and textboxes and assembles them, with a height and a style, into one report
 * body. Add calls skip null items. CreateBodyType builds a fresh body from everything added so far
 * and leaves the lists intact, so a later call repeats earlier items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RDL2010;

namespace ReportGenerator40
{
    internal class BodyGenerator
    {
        private BodyType m_body;

        private StyleType m_bodyStyle;

        public double BodyHeight { get; set; }

        public void SetBodyStyle(StyleType style)
        {
            m_bodyStyle = style;
        }
        public void AddTextboxType(TextboxType textbox)
        {
            if (textbox != null)
            {
                m_textBoxList.Add(textbox);
            }
        }

        public void AddTablixType(TablixType tablix)
        {
            if (tablix != null)
            {
                m_tablixList.Add(tablix);
            }
        }

        List<TextboxType> m_textBoxList;
        List<TablixType> m_tablixList;

        public BodyGenerator()
        {
            m_textBoxList = new List<TextboxType>();
            m_tablixList = new List<TablixType>();
        }

        public BodyType CreateBodyType()
        {
            m_body = new BodyType();
            ReportItemsType reportItemsType = new ReportItemsType();
            ArrayList itemArray = new ArrayList();
            // Tablixes always come before textboxes in the output, whatever order they were added
            // in.
            itemArray.AddRange(m_tablixList.ToArray());
            itemArray.AddRange(m_textBoxList.ToArray());
            reportItemsType.Items = itemArray.ToArray();
            // The content is positional: height, report items, style. A BodyHeight of 100 gives
            // "100mm", and an unset style becomes an empty one.
            object[] contents = new object[3];
            contents[0] = string.Format("{0}mm", BodyHeight);
            contents[1] = reportItemsType;
            contents[2] = m_bodyStyle ?? new StyleType();
            m_body.Items = contents;

            return m_body;
        }
    }
}
