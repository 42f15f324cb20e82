/*
 * Turns the column list of one report data set into a two-row table: a bold, centred header row
 * showing each column name, and a detail row whose cells hold one field expression per column.
 * CreateTablix and CreateDefaultTablix both build the body, the column hierarchy and the row
 * hierarchy from the same column list, read in its enumeration order, so cell, column and member
 * counts line up. Tablix and group names come from static counters shared by every instance, so a
 * name depends on how many tablixes were built earlier in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RDL2010;

namespace ReportGenerator40
{
    internal class TablixGenerator
    {
        /// <summary>
        /// The counters are static and only increase, so each tablix and group built in the process
        /// gets the next number.
        /// </summary>
        private static int m_tablixIndex, m_groupIndex;

        private TablixType m_tablix;

        /// <summary>
        /// Sizes are in millimetres, fixed here and exposed through Height and Width.
        /// CreateTablixBody splits the width evenly among the columns.
        /// </summary>
        private double m_tablixWidth, m_tablixHeight;
        private ReportDataSet m_reportData;

        private StyleType m_tablixStyle;

        /// <summary>
        /// tabData is dereferenced at once, so it must not be null. Its data set name becomes the
        /// tablix's DataSetName, and the tablix is placed 12.7mm from the top at the left edge.
        /// </summary>
        public TablixGenerator(ReportDataSet tabData)
        {
            m_tablix = new TablixType();
            m_reportData = tabData;
            this.DataSetName = tabData.DataSetName;
            this.Top = "12.7mm";
            this.Left = "0mm";
            m_tablixHeight = 12;
            m_tablixWidth = 195;
        }
        public double Width { get { return m_tablixWidth; } }

        public double Height { get { return m_tablixHeight; } }

        public ActionInfoType ActionInfo { get; set; }

        public String Bookmark { get; set; }

        public CustomPropertiesType CustomProperties { get; set; }

        public string DataElementName { get; set; }

        public string DataSetName { get; set; }

        public FiltersType Filters { get; set; }

        public bool FixedColumnHeaders { get; set; }

        public bool FixedRowHeaders { get; set; }

        public uint GroupsBeforeRowHeaders { get; set; }

        public bool KeepTogether { get; set; }

        public TablixTypeLayoutDirection LayoutDirection { get; set; }

        public string Left { get; set; }

        public string NoRowsMessage { get; set; }

        public string OmitBorderOnPageBreak { get; set; }

        public PageBreakType PageBreak { get; set; }

        public string PageName { get; set; }

        public bool RepeatColumnHeaders { get; set; }

        public string RepeatWith { get; set; }

        public SortExpressionsType SortExpressions { get; set; }

        public StringLocIDType ToopTip { get; set; }

        public string Top { get; set; }

        public VisibilityType Visibility { get; set; }

        public uint ZIndex { get; set; }

        /// <summary>
        /// Only CreateTablix reads this style; CreateDefaultTablix always uses its own borderless
        /// style.
        /// </summary>
        public void SetTalixStyle(StyleType style)
        {
            m_tablixStyle = style;
        }

        /// <summary>
        /// Create tablix object
        /// </summary>
        public TablixType CreateTablix()
        {
            // Pre-increment makes the first name Tablix1. The same m_tablix is reused, so a second
            // call renames and refills it instead of returning a new object.
            m_tablix.Name = string.Format("Tablix{0}", ++m_tablixIndex);
            // Each Items slot is written under the element name at the same index of
            // ItemsElementName, so both arrays must change together.
            object[] conent = new object[9];
            conent[0] = DataSetName;
            conent[1] = Top;
            conent[2] = Left;
            conent[3] = CreateTablixBody();
            conent[4] = CreateTablixColumnHierarchy();
            conent[5] = CreateTablixRowHierarchy();
            // With the defaults, height and width come out as whole-millimetre strings, "12mm" and
            // "195mm".
            conent[6] = string.Format("{0}mm", Height);
            conent[7] = string.Format("{0}mm", Width);
            conent[8] = m_tablixStyle ?? new StyleType();
            m_tablix.Items = conent;
            m_tablix.ItemsElementName = new ItemsChoiceType84[] { ItemsChoiceType84.DataSetName, ItemsChoiceType84.Top, ItemsChoiceType84.Left, ItemsChoiceType84.TablixBody, ItemsChoiceType84.TablixColumnHierarchy, ItemsChoiceType84.TablixRowHierarchy, ItemsChoiceType84.Height, ItemsChoiceType84.Width,ItemsChoiceType84.Style  };
            return m_tablix;
        }

        /// <summary>
        /// Create default Tablix
        /// </summary>
        public TablixType CreateDefaultTablix()
        {
            // Unlike CreateTablix, this returns a fresh TablixType on each call, writes no height
            // or width, and ignores m_tablixStyle. It still uses up a tablix number and a Details
            // group number.
            TablixType tablix = new TablixType();
            tablix.Name = string.Format("Tablix{0}", ++m_tablixIndex);
            StyleType style = new StyleType();
            style.Items = new object[]{ RdlGenerator.CreateBorderByStyle("None")};
            style.ItemsElementName = new ItemsChoiceType11[] { ItemsChoiceType11.Border };

            object[] conent = new object[7];
            conent[0] = DataSetName;
            conent[1] = Top;
            conent[2] = Left;
            conent[3] = CreateTablixBody();
            conent[4] = CreateTablixColumnHierarchy();
            conent[5] = CreateTablixRowHierarchy();
            conent[6] = style;
            tablix.Items = conent;
            tablix.ItemsElementName = new ItemsChoiceType84[] { ItemsChoiceType84.DataSetName, ItemsChoiceType84.Top, ItemsChoiceType84.Left, ItemsChoiceType84.TablixBody, ItemsChoiceType84.TablixColumnHierarchy, ItemsChoiceType84.TablixRowHierarchy  ,ItemsChoiceType84.Style};
            return tablix;
        }

        /// <summary>
        /// The tablix body contains the tablix columns and rows that define the main layout
        /// </summary>
        private TablixBodyType CreateTablixBody()
        {
            // There must be at least one column, since the width is divided by the count. The cast
            // applies to the width before dividing, so this is integer division: 195 over 4
            // columns gives 48, and four 48mm columns cover 192mm of the 195mm tablix.
            int tableColsCount = m_reportData.TableColumnsInfo.Count;
            int width =(int)m_tablixWidth / tableColsCount; 

            TablixBodyType bodyType = new TablixBodyType();
            // The body order is columns, then rows.
            object[] contents = new object[2];
            contents[0] = CreateTablixColumns(tableColsCount, width);
            contents[1] = CreateTablixRows();
            bodyType.Items = contents;
            return bodyType;
        }

        /// <summary>
        /// The tablix columns contains the widths for each tablix column
        /// </summary>
        private TablixColumnType CreateTablixColumn(int width)
        {
            TablixColumnType tabColumn = new TablixColumnType();
            tabColumn.Items =new object[] { string.Format("{0}mm", width) };
            return tabColumn;
        }

        private TablixColumnsType CreateTablixColumns(int count, int width)
        {
            TablixColumnsType tabCols = new TablixColumnsType();
            // There is one entry per data column, each given the same width.
            tabCols.Items = new object[count];
            for (int i = 0; i < count; i++)
            {
                tabCols.Items[i] = CreateTablixColumn(width);
            }
            return tabCols;
        }

        private TablixRowsType CreateTablixRows()
        {
            TablixRowsType tabRows = new TablixRowsType();
            // Rows are written only when the data set has columns; otherwise Items stays null.
            if (m_reportData.TableColumnsInfo != null && m_reportData.TableColumnsInfo.Count > 0)
            {
                // Row order matters: the first row pairs with the row hierarchy's KeepWithGroup
                // member and the second with its Details group.
                tabRows.Items = new object[] { CreateTablixRow1(), CreateTablixRow2() };
            }
            return tabRows;
        }

        /// <summary>
        /// CreateTablixRow1
        /// </summary>
        private TablixRowType CreateTablixRow1()
        {
            TablixRowType tabrow1 = new TablixRowType();
            TablixCellsType tabrow1cells = new TablixCellsType();
            int columnCount = m_reportData.TableColumnsInfo.Count;

            tabrow1cells.Items = new object[columnCount];
            for (int j = 0; j < columnCount; j++)
            {
                //格式：KeyValuePair<columnName,DataType>
                var column = m_reportData.TableColumnsInfo.ElementAt(j);
                var columnName = column.Key;
                // The converted type is stored as the DataType of the cell textbox's value.
                var columnDataType=RdlGenerator.DbTypeConvert(column.Value);
                // The header cell shows the column name itself as text.
                tabrow1cells.Items[j] = CreateTablixCell(columnName, columnDataType);
            }
            // Row content is positional: height, then cells. Both rows are 7mm tall.
            tabrow1.Items =new object[] { "7mm", tabrow1cells };
            return tabrow1;
        }

        /// <summary>
        /// CreatetablixRow2
        /// </summary>
        private TablixRowType CreateTablixRow2()
        {
            TablixRowType tabrow2 = new TablixRowType();
            TablixCellsType tabrow2cells = new TablixCellsType();
            int columnCount = m_reportData.TableColumnsInfo.Count;

            tabrow2cells.Items = new object[columnCount];
            for (int j = 0; j < columnCount; j++)
            {
                var column = m_reportData.TableColumnsInfo.ElementAt(j);
                var columnName = column.Key;
                var columnDataType = RdlGenerator.DbTypeConvert(column.Value);
                // Detail cells hold an expression built from the column name; for example, column
                // Price gives "=Fields!Price.Value".
                tabrow2cells.Items[j] = CreateTablixCell(columnName,"=Fields!" +columnName+".Value", columnDataType);
            }
            tabrow2.Items = new object[] { "7mm", tabrow2cells };
            return tabrow2;
        }

        /// <summary>
        /// CreateTablixCell
        /// including border style and background style
        /// </summary>
        private TablixCellType CreateTablixCell(string value, StringWithDataTypeAttributeDataType dtType)
        {
            TablixCellType tablixCell = new TablixCellType();
            CellContentsType cellContent = new CellContentsType();

            // A null name makes the textbox take Textbox{n} from its static counter. A table with
            // three columns therefore uses six textbox names, three per row.
            TextboxGenerator textbox = new TextboxGenerator(null, value, dtType);
            //Cell Border Style
            StyleType cellStyle = new StyleType();
            // These values pair by position with the names below: no outer border, a 1pt solid
            // light grey bottom border, a white background, and 2pt padding on the left, right,
            // top and bottom, in that order.
            cellStyle.Items = new object[] {
                    RdlGenerator.CreateBorderByStyle("None"),
                    RdlGenerator.CreateBorder("LightGrey","Solid", "1pt"),
                    "White", "2pt","2pt","2pt","2pt"
                };
            cellStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.Border,
                    ItemsChoiceType11.BottomBorder,
                    ItemsChoiceType11.BackgroundColor,
                    ItemsChoiceType11.PaddingLeft,
                    ItemsChoiceType11.PaddingRight,
                    ItemsChoiceType11.PaddingTop,
                    ItemsChoiceType11.PaddingBottom
                };
            // The header text style gives the font family, size, bold weight and colour, paired by
            // position with the names below.
            StyleType fontStyle = new StyleType();
            fontStyle.Items = new object[]
            { 
                "Microsoft YaHei UI", "11pt","Bold","#666666" 
            };
            fontStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.FontFamily,
                    ItemsChoiceType11.FontSize,
                    ItemsChoiceType11.FontWeight,
                    ItemsChoiceType11.Color
                };

            StyleType paragraphStyle = new StyleType();
            paragraphStyle.Items = new object[]
            { 
                "Center"
            };
            paragraphStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.TextAlign
                };

            // All three styles must be set before CreateTextbox, which reads them. The paragraph
            // style sets alignment, the box style sets border, background and padding, and the run
            // style sets the font.
            textbox.m_paragraphStyle = paragraphStyle;
            textbox.m_textBoxStyle = cellStyle;
            textbox.m_textRunStyle = fontStyle;
            cellContent.Items = new object[] { textbox.CreateTextbox() };
            cellContent.ItemsElementName = new ItemsChoiceType82[] { ItemsChoiceType82.Textbox };
            tablixCell.Items = new object[] { cellContent };
            return tablixCell;
        }

        /// <summary>
        /// This is the detail-cell variant: the same padding and background as the header, but no
        /// bottom border, a lighter 12pt font and left alignment. The value is the expression
        /// passed in as value.
        /// </summary>
        private TablixCellType CreateTablixCell(string name, string value, StringWithDataTypeAttributeDataType dtType)
        {
            TablixCellType tablixCell = new TablixCellType();
            CellContentsType cellContent = new CellContentsType();

            TextboxGenerator textbox = new TextboxGenerator(null, value, dtType);
            //Cell Border Style
            StyleType cellStyle = new StyleType();
            cellStyle.Items = new object[] {
                    RdlGenerator.CreateBorderByStyle("None"),
                    "White",
                    "2pt","2pt","2pt","2pt"
                };
            cellStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.Border,
                    ItemsChoiceType11.BackgroundColor,
                    ItemsChoiceType11.PaddingLeft,
                    ItemsChoiceType11.PaddingRight,
                    ItemsChoiceType11.PaddingTop,
                    ItemsChoiceType11.PaddingBottom
                };

            StyleType fontStyle = new StyleType();
            fontStyle.Items = new object[]
            { 
                "Microsoft YaHei UI Light", "12pt","Normal","#333333" 
            };
            fontStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.FontFamily,
                    ItemsChoiceType11.FontSize,
                    ItemsChoiceType11.FontWeight,
                    ItemsChoiceType11.Color
                };

            StyleType paragraphStyle = new StyleType();
            paragraphStyle.Items = new object[]
            { 
                "Left"
            };
            paragraphStyle.ItemsElementName = new ItemsChoiceType11[] {
                    ItemsChoiceType11.TextAlign
                };

            textbox.m_paragraphStyle = paragraphStyle;
            textbox.m_textBoxStyle = cellStyle;
            textbox.m_textRunStyle = fontStyle;
            cellContent.Items = new object[] { textbox.CreateTextbox() };
            cellContent.ItemsElementName = new ItemsChoiceType82[] { ItemsChoiceType82.Textbox };
            tablixCell.Items = new object[] { cellContent };
            return tablixCell;
        }

        /// <summary>
        /// create a tablix column hierarchy object that describes the column layout
        /// </summary>
        private TablixHierarchyType CreateTablixColumnHierarchy()
        {
            // Adds one empty member per data column. The count has to match the number of
            // TablixColumns written by CreateTablixBody.
            TablixHierarchyType tablixHierarchy = new TablixHierarchyType();
            int count = m_reportData.TableColumnsInfo.Count;
            TablixMembersType tablixMembers = new TablixMembersType();
            tablixMembers.TablixMember = new TablixMemberType[count];
            tablixHierarchy.Items = new object[] { tablixMembers };

            for (int i = 0; i < count; i++)
            {
                tablixMembers.TablixMember[i] = new TablixMemberType();
            }

            return tablixHierarchy;
        }

        private TablixHierarchyType CreateTablixRowHierarchy()
        {
            TablixHierarchyType tablixHierarchy = new TablixHierarchyType();
            TablixMembersType tablixMembers = new TablixMembersType();
            TablixMemberType tablixMember1 = new TablixMemberType();
            TablixMemberType tablixMember2 = new TablixMemberType();

            // The first member is the header row, marked KeepWithGroup After, which ties it to the
            // group that follows.
            tablixMember1.Items = new object[] { TablixMemberTypeKeepWithGroup.After };
            tablixMember1.ItemsElementName = new ItemsChoiceType83[] { ItemsChoiceType83.KeepWithGroup };

            // The second member carries a named group with no group expressions, which RDL treats
            // as a details group repeated once per data row.
            GroupType group = new GroupType();
            // Post-increment tests the old value. The first call in the process names the group
            // Details and leaves the counter at 1. The second call sees 1, moves the counter to 2
            // and writes Details2; the third writes Details3, so Details1 is skipped.
            if (m_groupIndex++ == 0)
            {
                group.Name = "Details";
            }
            else
            {
                group.Name = string.Format("Details{0}", m_groupIndex);
            }
            tablixMember2.Items = new object[] { group };
            tablixMember2.ItemsElementName = new ItemsChoiceType83[] { ItemsChoiceType83.Group };

            // The two members match the two rows from CreateTablixRows, in the same order.
            tablixMembers.TablixMember = new TablixMemberType[] { tablixMember1, tablixMember2 };
            tablixHierarchy.Items = new object[] { tablixMembers };
            return tablixHierarchy;
        }
    }
}
