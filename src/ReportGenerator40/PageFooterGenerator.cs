/*
 * Builds a page footer section from a height, two print flags, an optional style and optional
 * report items. Settings are read only when CreatePageFooter runs, so set them and the style
 * first. The footer object is reused, and each call overwrites its contents.
 */
using System;
using RDL2010;

namespace ReportGenerator40
{
    internal class PageFooterGenerator
    {
        private PageSectionType m_pageFooter;
        private ReportItemsType m_reportItems;
        private StyleType m_style;
        public PageFooterGenerator()
        {
            m_pageFooter = new PageSectionType();
            Height = "14.6mm";
            PrintOnFirstPage = true;
            PrintOnLastPage = true;
        }

        /// <summary>
        /// Unlike the default constructor, this one leaves the section null and uses a shorter
        /// height. CreatePageFooter makes the section on its first call.
        /// </summary>
        public PageFooterGenerator(ReportItemsType items)
        {
            m_reportItems = items;
            Height = "11.43mm";
            PrintOnFirstPage = true;
            PrintOnLastPage = true;
        }

        public void SetStyleType(StyleType style)
        {
            m_style = style;
        }

        /// <summary>
        /// Height
        /// </summary>
        public String Height { get; set; }

        /// <summary>
        /// PrintBetweenSections
        /// </summary>
        public bool PrintBetweenSections { get; set; }

        /// <summary>
        /// PrintOnFirstPage
        /// </summary>
        public bool PrintOnFirstPage { get; set; }

        /// <summary>
        /// PrintOnLastPage
        /// </summary>
        public bool PrintOnLastPage { get; set; }

        public PageSectionType CreatePageFooter()
        {
            if (m_pageFooter == null)
            {
                m_pageFooter = new PageSectionType();
            }
            // Items pairs by index with ItemsElementName, so the five slots and the five names
            // must stay in the same order.
            object[] contents = new object[5];
            contents[0] = Height;
            contents[1] = PrintOnFirstPage;
            contents[2] = PrintOnLastPage;
            // An unset style still yields an empty Style element.
            contents[3] = m_style ?? new StyleType();
            // Without report items the slot stays null and no ReportItems element is written, as an
            // empty one is not allowed.
            contents[4] = m_reportItems;
            m_pageFooter.Items = contents;
            m_pageFooter.ItemsElementName = new ItemsChoiceType76[] { ItemsChoiceType76.Height, ItemsChoiceType76.PrintOnFirstPage, ItemsChoiceType76.PrintOnLastPage, ItemsChoiceType76.Style, ItemsChoiceType76.ReportItems };
            return m_pageFooter;
        }
    }
}
