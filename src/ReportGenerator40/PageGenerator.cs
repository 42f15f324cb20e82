/*
 * Builds the page settings of a report: paper size, margins, column spacing, an optional header
 * and footer, and a style. The constructor fills size and margin defaults and makes a default
 * header and footer through the header and footer generators. When CreatePage runs, the WithHeader
 * and WithFooter flags decide which of those two sections are written. The page object is reused,
 * so each CreatePage call replaces the contents written by the previous one.
 */
using System;
using RDL2010;

namespace ReportGenerator40
{
    internal class PageGenerator
    {
        private PageType m_page;

        /// <summary>
        /// The constructor sets these to the default sections of PageHeaderGenerator and
        /// PageFooterGenerator.
        /// </summary>
        private PageSectionType m_pageHeader;
        private PageSectionType m_pageFooter;
        private StyleType m_pageStyle;

        public String BottomMargin { get; set; }

        public String ColumnSpacing { get; set; }

        public string Columns { get; set; }

        public string InteractiveHeight { get; set; }

        public string InteractiveWidth { get; set; }

        public string LeftMargin { get; set; }

        public string PageHeight { get; set; }

        public string PageWidth { get; set; }

        public string RightMargin { get; set; }

        public string TopMargin { get; set; }

        public bool WithHeader { get; set; }

        public bool WithFooter { get; set; }

        /// <summary>
        /// Defaults are in centimetres: a 29.7 by 21.0 page, 1.6 margins on every side and 0.13
        /// column spacing. Callers may overwrite any of them before CreatePage.
        /// </summary>
        public PageGenerator()
        {
            m_page = new PageType();
            PageHeight = "29.7cm";
            PageWidth = "21.0cm";
            ColumnSpacing = "0.13cm";
            LeftMargin = "1.6cm";
            TopMargin = "1.6cm";
            RightMargin = "1.6cm";
            BottomMargin = "1.6cm";
            // Both sections come from the generators' no-argument constructors. The header is
            // 11.43mm and the footer 14.6mm tall, both print on the first and last page, and
            // neither has report items.
            m_pageHeader = new PageHeaderGenerator().CreatePageHeader();
            m_pageFooter = new PageFooterGenerator().CreatePageFooter();
        }

        public PageType CreatePage()
        {
            if (m_page == null)
            {
                m_page = new PageType();
            }

            // There are four cases on the two flags: footer only, header only, both, neither. Each
            // builds Items paired by index with ItemsElementName, so a slot added to one array
            // must be added at the same position in the other.
            if (WithFooter && !WithHeader)
            {
                // Nine slots: the seven size and margin values, then the footer, then the style.
                object[] contents = new object[9];
                contents[0] = PageHeight;
                contents[1] = PageWidth;
                contents[2] = LeftMargin;
                contents[3] = TopMargin;
                contents[4] = RightMargin;
                contents[5] = BottomMargin;
                contents[6] = ColumnSpacing;
                // The fallback applies only if the constructor's footer were null, in which case
                // an empty section is written in its place.
                contents[7] = m_pageFooter ?? new PageSectionType();
                contents[8] = m_pageStyle ?? new StyleType();
                m_page.Items = contents;
                m_page.ItemsElementName = new ItemsChoiceType77[] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin, ItemsChoiceType77.TopMargin, ItemsChoiceType77.RightMargin, ItemsChoiceType77.BottomMargin, ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.PageFooter, ItemsChoiceType77.Style };
                return m_page;
            }
            if (!WithFooter && WithHeader)
            {
                object[] contents = new object[9];
                contents[0] = PageHeight;
                contents[1] = PageWidth;
                contents[2] = LeftMargin;
                contents[3] = TopMargin;
                contents[4] = RightMargin;
                contents[5] = BottomMargin;
                contents[6] = ColumnSpacing;
                contents[7] = m_pageHeader ?? new PageSectionType();
                contents[8] = m_pageStyle ?? new StyleType();
                m_page.Items = contents;
                m_page.ItemsElementName = new ItemsChoiceType77[] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin, ItemsChoiceType77.TopMargin, ItemsChoiceType77.RightMargin, ItemsChoiceType77.BottomMargin, ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.PageHeader, ItemsChoiceType77.Style };

                return m_page;
            }

            // With both flags set, the header goes before the footer and the array grows to ten
            // slots.
            if (WithFooter && WithHeader)
            {
                object[] contents = new object[10];
                contents[0] = PageHeight;
                contents[1] = PageWidth;
                contents[2] = LeftMargin;
                contents[3] = TopMargin;
                contents[4] = RightMargin;
                contents[5] = BottomMargin;
                contents[6] = ColumnSpacing;
                contents[7] = m_pageHeader ?? new PageSectionType();
                contents[8] = m_pageFooter ?? new PageSectionType();
                contents[9] = m_pageStyle ?? new StyleType();
                m_page.Items = contents;
                m_page.ItemsElementName = new ItemsChoiceType77[] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin, ItemsChoiceType77.TopMargin, ItemsChoiceType77.RightMargin, ItemsChoiceType77.BottomMargin, ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.PageHeader, ItemsChoiceType77.PageFooter, ItemsChoiceType77.Style };
                return m_page;
            }

            // With neither flag set, only the seven size and margin values and the style are
            // written, so the header and footer made in the constructor are left out.
            object[] contents1 = new object[8];
            contents1[0] = PageHeight;
            contents1[1] = PageWidth;
            contents1[2] = LeftMargin;
            contents1[3] = TopMargin;
            contents1[4] = RightMargin;
            contents1[5] = BottomMargin;
            contents1[6] = ColumnSpacing;
            contents1[7] = m_pageStyle ?? new StyleType();
            m_page.Items = contents1;
            m_page.ItemsElementName = new ItemsChoiceType77[] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin, ItemsChoiceType77.TopMargin, ItemsChoiceType77.RightMargin, ItemsChoiceType77.BottomMargin, ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.Style };
            return m_page;
        }

    }
}
