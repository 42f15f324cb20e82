using System;
using RDL2010;

namespace ReportGenerator40
{
    /// <summary>
    /// Builds a page header section that prints on the first and last pages by default.
    /// </summary>
    internal class PageHeaderGenerator
    {
        private PageSectionType m_pageHeader;
        private ReportItemsType m_reportItems;
        private StyleType m_style;
        /// <summary>
        /// This constructor gives no report items, so the header is written without a
        /// ReportItems element.
        /// </summary>
        public PageHeaderGenerator()
        {
            m_pageHeader = new PageSectionType();
            Height = "11.43mm";
            PrintOnFirstPage = true;
            PrintOnLastPage = true;
        }

        /// <summary>
        /// The section object is created on the first call to CreatePageHeader.
        /// </summary>
        public PageHeaderGenerator(ReportItemsType reportItems)
        {
            m_reportItems = reportItems;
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

        public PageSectionType CreatePageHeader()
        {
            if (m_pageHeader == null)
            {
                m_pageHeader = new PageSectionType();
            }
            // PrintBetweenSections is never written, so setting it has no effect on the output.
            object[] contents = new object[5];
            contents[0] = Height;
            contents[1] = PrintOnFirstPage;
            contents[2] = PrintOnLastPage;
            contents[3] = m_style ?? new StyleType();
            // Without report items the slot stays null and no ReportItems element is written, as an
            // empty one is not allowed.
            contents[4] = m_reportItems;
            m_pageHeader.Items = contents;
            m_pageHeader.ItemsElementName = new ItemsChoiceType76[] { ItemsChoiceType76.Height, ItemsChoiceType76.PrintOnFirstPage, ItemsChoiceType76.PrintOnLastPage, ItemsChoiceType76.Style, ItemsChoiceType76.ReportItems };
            return m_pageHeader;
        }

    }
}
