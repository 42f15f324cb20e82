/*
 * Builds a report definition as an object graph from the RDL2010 types and writes it to a file as
 * XML. Each ReportDataSet describes one table: its data set name, its title and a map from column
 * name to DbType. CreateReport turns the list of these into data sets, a single data source, a
 * parameter grid and one report section. Most objects are filled as an Items array paired by index
 * with an ItemsElementName array of enum values that name each item's element. WriteXml serializes
 * the Report to a stream, closes it, then reloads the file from its path to rewrite the root
 * namespaces and add designer elements, so the stream must write to that same file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using RDL2010;

namespace ReportGenerator40
{
    /// <summary>
    /// Describes one table for the report. CreateDataSet uses DataSetName and TableColumnsInfo, and
    /// CreateReportSections uses TableTitle for the caption above the table.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public struct ReportDataSet
    {
        /// <summary>
        /// 数据源名称。
        /// </summary>
        public string DataSourceName;
        /// <summary>
        /// 数据集名称。
        /// </summary>
        public string DataSetName;
        /// <summary>
        /// 数据集标题。
        /// </summary>
        public string TableTitle;
        /// <summary>
        /// 数据集中包括的数据列信息。
        /// </summary>
        public Dictionary<string, System.Data.DbType> TableColumnsInfo;

        /// <summary>
        /// Stores the arguments as given, so the dictionary is shared with the caller rather than
        /// copied. The columns must not be null by the time a report is built, because CreateFields
        /// and CreateQuery read its Keys.
        /// </summary>
        public ReportDataSet(string dbSrcName, string dbSetName, string title, Dictionary<string, System.Data.DbType> columns)
        {
            this.DataSourceName = dbSrcName;
            this.DataSetName = dbSetName;
            this.TableTitle = title;
            this.TableColumnsInfo = columns;
        }
    }

    /// <summary>
    /// 测绘报告生成器。
    /// </summary>
    public class RdlGenerator
    {
        #region Public Properites
        public string Author { get; set; }
        public string AutoRefresh { get; set; }
        public string Code { get; set; }
        public bool ConsumeContainerWhitespace { get; set; }
        public string DataElementName { get; set; }
        public string DataSchema { get; set; }
        public string DataTransform { get; set; }
        public bool DeferVariableEvaluation { get; set; }
        public StringLocIDType Description { get; set; }
        public string InitialPageName { get; set; }
        public string Language { get; set; }        //语言，中国设置为zh-CN，美国设置为en-US等

        /// <summary>
        /// Copied to PageGenerator in CreateReportSections to choose whether the page gets a header
        /// and a footer.
        /// </summary>
        public bool WithHeader { get; set; }
        public bool WithFooter { get; set; }

        /// <summary>
        /// Page size in millimetres: CreateReportSections appends "mm" to it for the page and the
        /// section width.
        /// </summary>
        public double ReportWidth { get; set; }
        public double ReportHeight { get; set; }
        /// <summary>
        /// Left offset in millimetres for every title textbox and table placed in the body.
        /// </summary>
        public double MarginLeft { get; set; }

        public double HeaderHeight { get; set; }
        public double FooterHeight { get; set; }
        #endregion


        public ClassesType m_Classes;
        public CodeModulesType m_CodeModules;
        public CustomPropertiesType m_CustomProperties;
        public ReportDataElementStyle m_DataElementStyle;
        public DataSetsType m_DataSets;
        public DataSourcesType m_DataSources;
        public EmbeddedImagesType m_EmbeddedImages;
        public ReportParametersType m_ReportParameters;
        public ReportParametersLayoutType m_ReportParametersLayout;
        public ReportSectionsType m_ReportSections;
        public VariablesType m_Variables;

        /// <summary>
        /// Kept as the caller's list. CreateDataSets and CreateReportSections both walk it in
        /// order, so data set i and the table at position i describe the same entry.
        /// </summary>
        private List<ReportDataSet> m_dataItems;

        /// <summary>
        /// Uses a 210 by 297 page and a 10 mm left margin. A null list becomes an empty one, so
        /// later loops can read Count without a null check.
        /// </summary>
        public RdlGenerator(List<ReportDataSet> dataItems)
        {
            this.ReportWidth = 210;
            this.ReportHeight = 297;
            this.MarginLeft = 10;
            if (dataItems != null)
            {
                this.m_dataItems = dataItems;
            }
            else
            {
                this.m_dataItems = new List<ReportDataSet>();
            }
        }

        /// <summary>
        /// Takes the page size from the caller but keeps the fixed 10 mm left margin. A null list
        /// is replaced by an empty one, as in the other constructor.
        /// </summary>
        public RdlGenerator(double width, double height, List<ReportDataSet> dataItems)
        {
            this.ReportHeight = height;
            this.ReportWidth = width;
            this.MarginLeft = 10;
            if (dataItems != null)
            {
                this.m_dataItems = dataItems;
            }
            else
            {
                this.m_dataItems = new List<ReportDataSet>();
            }
        }

        #region 报告生成
        /// <summary>
        /// 生成报告Report对应的对象实例。
        /// </summary>
        /// <returns>Report。</returns>
        public Report CreateReport()
        {
            // Builds the minimal report: author, refresh, data sets, data sources, language,
            // parameter layout and sections. MustUnderstand lists the "df" prefix, which WriteXml
            // later binds with an xmlns:df declaration on the root.
            Report myReport = new Report();
            //报告的必须包括部分和最小定义，RDL文件必须包括；作为文件可直接打开显示。
            myReport.MustUnderstand = new string[] { "df" };
            myReport.AnyAttr = new XmlAttribute[0];
            // Seven items, one per element written. ItemsElementName must be given the same length
            // and the same order.
            myReport.Items = new object[7];
            myReport.Items[0] = "PE-Report";   //Author
            myReport.Items[1] = "0"; //AutoRefresh

            // Every data set built here queries "DummyDataSource", the single source
            // CreateDataSources emits.
            myReport.Items[2] = this.CreateDataSets();  //DataSets (多个数据集)
            myReport.Items[3] = this.CreateDataSources();   //DataSources (多个数据源)

            myReport.Items[4] = "zh-CN";       //Language
            myReport.Items[5] = this.CreateReportParametersLayout();    //ReportParamtersLayout (参数布局信息)
            myReport.Items[6] = this.CreateReportSections();    //ReportSections (报告的布局信息)

            //设置每个Item的类型直接赋值。
            myReport.ItemsElementName = new ItemsChoiceType120[7];
            // Each enum value names the element for the item at the same index. Reordering either
            // array alone would label items wrongly, for example writing the data sets under the
            // DataSources element.
            myReport.ItemsElementName[0] = ItemsChoiceType120.Author;
            myReport.ItemsElementName[1] = ItemsChoiceType120.AutoRefresh;
            myReport.ItemsElementName[2] = ItemsChoiceType120.DataSets;
            myReport.ItemsElementName[3] = ItemsChoiceType120.DataSources;
            myReport.ItemsElementName[4] = ItemsChoiceType120.Language;
            myReport.ItemsElementName[5] = ItemsChoiceType120.ReportParametersLayout;
            myReport.ItemsElementName[6] = ItemsChoiceType120.ReportSections;

            return myReport;
        }

        /// <summary>
        /// 生成报告Report对应的对象实例——添加响应的内容。
        /// </summary>
        /// <returns>Report。</returns>
        public Report CreateReportTemplate1()
        {
            // Fills all 21 report elements in schema order with empty containers, false flags and
            // literal text values such as "code" and "en". ItemsElementName names each one at the
            // same index.
            Report myReport = new Report();
            //报告的必须包括部分和最小定义，RDL文件必须包括；作为文件可直接打开显示。
            myReport.MustUnderstand = new string[] { "df" };
            myReport.AnyAttr = new XmlAttribute[0];
            myReport.Items = new object[21];
            myReport.Items[0] = "PE-Report";   //Author
            myReport.Items[1] = "0"; //AutoRefresh
            myReport.Items[2] = new ClassesType();   //Classes 引用外部程序集，类
            myReport.Items[3] = "code";    //Code 报告中的代码部分
            myReport.Items[4] = new CodeModulesType();   //CodeModules 报告中引用的其他代码
            myReport.Items[5] = false;   //ConsumeContainerWhitespace 设置是否忽略容器内部的孔隙
            myReport.Items[6] = new CustomPropertiesType();  //CustomProperties 自定义属性
            myReport.Items[7] = "dataElementName";   //DataElementName XML报告转换时的根节点
            myReport.Items[8] = ReportDataElementStyle.Attribute;     //DataElementStyle XML报告转换时的DataElement编码方式
            myReport.Items[9] = "dataSchema";    //DataSchema XML报告转换时所使用的Schema
            myReport.Items[10] = new DataSetsType(); //DataSets 数据集，数据表
            myReport.Items[11] = new DataSourcesType();  //DataSources 数据源，数据库连接
            myReport.Items[12] = "dataTransform";    //DataTransform XML报告阿紫的Xslt
            myReport.Items[13] = false;  //DeferVariableEvaluation 报告的多线程同步问题
            myReport.Items[14] = new StringLocIDType();  //Description 报告描述——适用于报告目录
            myReport.Items[15] = new EmbeddedImagesType();   //EmbeddedImages 报告中嵌入的图片资News
            myReport.Items[16] = "initialPageName"; //InitialPageName 超链接适用
            myReport.Items[17] = "en";     //Language
            myReport.Items[18] = new ReportParametersLayoutType();   //ReportParamtersLayout (参数布局信息)
            myReport.Items[19] = new ReportSectionsType();   //ReportSections (报告的布局信息)
            myReport.Items[20] = new VariablesType();    //Varibles

            //设置每个Item的类型直接赋值。
            myReport.ItemsElementName = new ItemsChoiceType120[21];
            myReport.ItemsElementName[0] = ItemsChoiceType120.Author;
            myReport.ItemsElementName[1] = ItemsChoiceType120.AutoRefresh;
            myReport.ItemsElementName[2] = ItemsChoiceType120.Classes;
            myReport.ItemsElementName[3] = ItemsChoiceType120.Code;
            myReport.ItemsElementName[4] = ItemsChoiceType120.CodeModules;
            myReport.ItemsElementName[5] = ItemsChoiceType120.ConsumeContainerWhitespace;
            myReport.ItemsElementName[6] = ItemsChoiceType120.CustomProperties;
            myReport.ItemsElementName[7] = ItemsChoiceType120.DataElementName;
            myReport.ItemsElementName[8] = ItemsChoiceType120.DataElementStyle;
            myReport.ItemsElementName[9] = ItemsChoiceType120.DataSchema;
            myReport.ItemsElementName[10] = ItemsChoiceType120.DataSets;
            myReport.ItemsElementName[11] = ItemsChoiceType120.DataSources;
            myReport.ItemsElementName[12] = ItemsChoiceType120.DataTransform;
            myReport.ItemsElementName[13] = ItemsChoiceType120.DeferVariableEvaluation;
            myReport.ItemsElementName[14] = ItemsChoiceType120.Description;
            myReport.ItemsElementName[15] = ItemsChoiceType120.EmbeddedImages;
            myReport.ItemsElementName[16] = ItemsChoiceType120.InitialPageName;
            myReport.ItemsElementName[17] = ItemsChoiceType120.Language;
            myReport.ItemsElementName[18] = ItemsChoiceType120.ReportParametersLayout;
            myReport.ItemsElementName[19] = ItemsChoiceType120.ReportSections;
            myReport.ItemsElementName[20] = ItemsChoiceType120.Variables;

            return myReport;
        }

        /// <summary>
        /// 生成报告Report对应的对象实例——添加响应的内容。
        /// </summary>
        /// <returns>Report。</returns>
        private Report CreateReportTemplate2()
        {
            // Same 21-element layout as CreateReportTemplate1, but the string items are empty, the
            // data sets come from the stored list, the data sources from CreateDefaultDataSources,
            // and the parameter layout from CreateReportParametersLayout.
            Report myReport = new Report();
            //报告的必须包括部分和最小定义，RDL文件必须包括；作为文件可直接打开显示。
            myReport.MustUnderstand = new string[] { "df" };
            myReport.AnyAttr = new XmlAttribute[0];
            myReport.Items = new object[21];
            myReport.Items[0] = "PE-Report";   //Author
            myReport.Items[1] = "0"; //AutoRefresh
            myReport.Items[2] = new ClassesType();   //Classes 引用外部程序集，类
            myReport.Items[3] = string.Empty;    //Code 报告中的代码部分
            myReport.Items[4] = new CodeModulesType();   //CodeModules 报告中引用的其他代码
            myReport.Items[5] = false;   //ConsumeContainerWhitespace 设置是否忽略容器内部的孔隙
            myReport.Items[6] = new CustomPropertiesType();  //CustomProperties 自定义属性
            myReport.Items[7] = string.Empty;    //DataElementName XML报告转换时的根节点
            myReport.Items[8] = ReportDataElementStyle.Attribute;     //DataElementStyle XML报告转换时的DataElement编码方式
            myReport.Items[9] = string.Empty;    //DataSchema XML报告转换时所使用的Schema
            myReport.Items[10] = CreateDataSets(); //DataSets 数据集，数据表
            myReport.Items[11] = CreateDefaultDataSources();   //DataSources 数据源，数据库连接
            myReport.Items[12] = string.Empty;   //DataTransform XML报告阿紫的Xslt
            myReport.Items[13] = false;  //DeferVariableEvaluation 报告的多线程同步问题
            myReport.Items[14] = new StringLocIDType();  //Description 报告描述——适用于报告目录
            myReport.Items[15] = new EmbeddedImagesType();   //EmbeddedImages 报告中嵌入的图片资News
            myReport.Items[16] = string.Empty;    //InitialPageName 超链接适用
            myReport.Items[17] = "en";     //Language
            myReport.Items[18] = this.CreateReportParametersLayout();   //ReportParamtersLayout (参数布局信息)
            myReport.Items[19] = new ReportSectionsType();   //ReportSections (报告的布局信息)
            myReport.Items[20] = new VariablesType();    //Varibles

            //设置每个Item的类型直接赋值。
            myReport.ItemsElementName = new ItemsChoiceType120[21];
            myReport.ItemsElementName[0] = ItemsChoiceType120.Author;
            myReport.ItemsElementName[1] = ItemsChoiceType120.AutoRefresh;
            myReport.ItemsElementName[2] = ItemsChoiceType120.Classes;
            myReport.ItemsElementName[3] = ItemsChoiceType120.Code;
            myReport.ItemsElementName[4] = ItemsChoiceType120.CodeModules;
            myReport.ItemsElementName[5] = ItemsChoiceType120.ConsumeContainerWhitespace;
            myReport.ItemsElementName[6] = ItemsChoiceType120.CustomProperties;
            myReport.ItemsElementName[7] = ItemsChoiceType120.DataElementName;
            myReport.ItemsElementName[8] = ItemsChoiceType120.DataElementStyle;
            myReport.ItemsElementName[9] = ItemsChoiceType120.DataSchema;
            myReport.ItemsElementName[10] = ItemsChoiceType120.DataSets;
            myReport.ItemsElementName[11] = ItemsChoiceType120.DataSources;
            myReport.ItemsElementName[12] = ItemsChoiceType120.DataTransform;
            myReport.ItemsElementName[13] = ItemsChoiceType120.DeferVariableEvaluation;
            myReport.ItemsElementName[14] = ItemsChoiceType120.Description;
            myReport.ItemsElementName[15] = ItemsChoiceType120.EmbeddedImages;
            myReport.ItemsElementName[16] = ItemsChoiceType120.InitialPageName;
            myReport.ItemsElementName[17] = ItemsChoiceType120.Language;
            myReport.ItemsElementName[18] = ItemsChoiceType120.ReportParametersLayout;
            myReport.ItemsElementName[19] = ItemsChoiceType120.ReportSections;
            myReport.ItemsElementName[20] = ItemsChoiceType120.Variables;

            return myReport;
        }
        #endregion

        #region 数据源
        /// <summary>
        /// 创建默认的数据源。
        /// </summary>
        /// <returns></returns>
        private DataSourcesType CreateDefaultDataSources()
        {
            // Returns a container whose DataSource array has zero entries.
            DataSourcesType myDatasources = new DataSourcesType();
            myDatasources.DataSource = new DataSourceType[0];
            return myDatasources;
        }
        /// <summary>
        /// 创建数据源实例。
        /// </summary>
        /// <returns></returns>
        private DataSourcesType CreateDataSources()
        {
            // Wraps exactly one source, built by CreateDataSource, in the container.
            DataSourcesType myDatasources = new DataSourcesType();
            myDatasources.DataSource = new DataSourceType[] { CreateDataSource() };
            return myDatasources;
        }

        private DataSourceType CreateDataSource()
        {
            DataSourceType myDatasoure = new DataSourceType();
            // CreateDataSet hard-codes this same name, so the two must change together or the
            // queries would point to a source that does not exist.
            myDatasoure.Name = "DummyDataSource";
            myDatasoure.Items = new object[2];
            myDatasoure.Items[0] = this.CreateConnectionProperties();
            myDatasoure.Items[1] = false;
            return myDatasoure;
        }

        private ConnectionPropertiesType CreateConnectionProperties()
        {
            // Items pair by index with ItemsElementName: an empty connect string, the provider
            // "XML", and integrated security set to true.
            ConnectionPropertiesType myProperties = new ConnectionPropertiesType();
            //Connectstring用于自定义XML数据源有用，Dataprovider为“xml”，integrated安全性
            myProperties.Items = new object[3];
            myProperties.Items[0] = "";
            myProperties.Items[1] = "XML";
            myProperties.Items[2] = true;
            myProperties.ItemsElementName = new ItemsChoiceType[3] { ItemsChoiceType.ConnectString, ItemsChoiceType.DataProvider, ItemsChoiceType.IntegratedSecurity };
            return myProperties;
        }
        #endregion

        #region 报告页面
        /// <summary>
        /// 创建报告页（PageType=Page）。
        /// </summary>
        /// <returns></returns>
        private PageType CreatePage()
        {
            // Eight items in the order PageHeight, PageWidth, the four margins, ColumnSpacing and
            // Style. For example, Items[0] "29.7cm" is the height and Items[1] "21cm" is the
            // width.
            PageType myPage = new PageType();
            myPage.Items = new object[8];
            myPage.Items[0] = "29.7cm";
            myPage.Items[1] = "21cm";
            myPage.Items[2] = "2cm";
            myPage.Items[3] = "2cm";
            myPage.Items[4] = "2cm";
            myPage.Items[5] = "2cm";
            myPage.Items[6] = "0.13cm";
            myPage.Items[7] = new StyleType();
            myPage.ItemsElementName = new ItemsChoiceType77[8] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin,
                                                                ItemsChoiceType77.RightMargin,ItemsChoiceType77.TopMargin, ItemsChoiceType77.BottomMargin,
                                                                ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.Style};
            return myPage;
        }

        /// <summary>
        /// Same eight page items as CreatePage, plus a ninth item holding the default header, named
        /// PageHeader at index 8.
        /// </summary>
        private PageType CreatePageWithHeader()
        {
            PageType myPage = new PageType();
            myPage.Items = new object[9];
            myPage.Items[0] = "29.7cm";
            myPage.Items[1] = "21cm";
            myPage.Items[2] = "2cm";
            myPage.Items[3] = "2cm";
            myPage.Items[4] = "2cm";
            myPage.Items[5] = "2cm";
            myPage.Items[6] = "0.13cm";
            myPage.Items[7] = new StyleType();
            myPage.Items[8] = this.CreateDefaultHeader();
            myPage.ItemsElementName = new ItemsChoiceType77[9] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin,
                                                                ItemsChoiceType77.RightMargin,ItemsChoiceType77.TopMargin, ItemsChoiceType77.BottomMargin,
                                                                ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.Style, ItemsChoiceType77.PageHeader};
            return myPage;
        }

        private PageType CreatePageWithFooter()
        {
            PageType myPage = new PageType();
            myPage.Items = new object[9];
            myPage.Items[0] = "29.7cm";
            myPage.Items[1] = "21cm";
            myPage.Items[2] = "2cm";
            myPage.Items[3] = "2cm";
            myPage.Items[4] = "2cm";
            myPage.Items[5] = "2cm";
            myPage.Items[6] = "0.13cm";
            myPage.Items[7] = new StyleType();
            myPage.Items[8] = this.CreateDefaultFooter();
            myPage.ItemsElementName = new ItemsChoiceType77[9] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin,
                                                                ItemsChoiceType77.RightMargin,ItemsChoiceType77.TopMargin, ItemsChoiceType77.BottomMargin,
                                                                ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.Style, ItemsChoiceType77.PageFooter};
            return myPage;
        }

        /// <summary>
        /// Ten items: the eight page values, then the header at index 8 and the footer at index 9,
        /// each named at the same index.
        /// </summary>
        private PageType CreatePageWithHeaderAndFooter()
        {
            PageType myPage = new PageType();
            myPage.Items = new object[10];
            myPage.Items[0] = "29.7cm";
            myPage.Items[1] = "21cm";
            myPage.Items[2] = "2cm";
            myPage.Items[3] = "2cm";
            myPage.Items[4] = "2cm";
            myPage.Items[5] = "2cm";
            myPage.Items[6] = "0.13cm";
            myPage.Items[7] = new StyleType();
            myPage.Items[8] = this.CreateDefaultHeader();
            myPage.Items[9] = this.CreateDefaultFooter();
            myPage.ItemsElementName = new ItemsChoiceType77[10] { ItemsChoiceType77.PageHeight, ItemsChoiceType77.PageWidth, ItemsChoiceType77.LeftMargin,
                                                                ItemsChoiceType77.RightMargin,ItemsChoiceType77.TopMargin, ItemsChoiceType77.BottomMargin,
                                                                ItemsChoiceType77.ColumnSpacing, ItemsChoiceType77.Style,ItemsChoiceType77.PageHeader,ItemsChoiceType77.PageFooter };
            return myPage;
        }

        private PageSectionType CreateDefaultHeader()
        {
            // Header 11.43 mm tall, printed on the first and last page. The flags are given as the
            // strings "true", not as booleans.
            PageSectionType header = new PageSectionType();
            header.Items = new object[4];
            header.Items[0] = "11.43mm";
            header.Items[1] = "true";
            header.Items[2] = "true";
            header.Items[3] = new StyleType();
            //设置每个Item的类型直接赋值。
            header.ItemsElementName = new ItemsChoiceType76[4];
            header.ItemsElementName[0] = ItemsChoiceType76.Height;
            header.ItemsElementName[1] = ItemsChoiceType76.PrintOnFirstPage;
            header.ItemsElementName[2] = ItemsChoiceType76.PrintOnLastPage;
            header.ItemsElementName[3] = ItemsChoiceType76.Style;
            return header;
        }

        private PageSectionType CreateDefaultFooter()
        {
            // Footer 10.00 mm tall, with the same print-on-first and print-on-last flags as the
            // header.
            PageSectionType footer = new PageSectionType();
            footer.Items = new object[4];
            footer.Items[0] = "10.00mm";
            footer.Items[1] = "true";
            footer.Items[2] = "true";
            footer.Items[3] = new StyleType();
            //设置每个Item的类型直接赋值。
            footer.ItemsElementName = new ItemsChoiceType76[4];
            footer.ItemsElementName[0] = ItemsChoiceType76.Height;
            footer.ItemsElementName[1] = ItemsChoiceType76.PrintOnFirstPage;
            footer.ItemsElementName[2] = ItemsChoiceType76.PrintOnLastPage;
            footer.ItemsElementName[3] = ItemsChoiceType76.Style;
            return footer;
        }
        #endregion 

        #region 数据集
        /// <summary>
        /// 创建默认数据集。
        /// </summary>
        /// <returns>DataSetsType。</returns>
        private DataSetsType CreateDefaultDataSets()
        {
            // Returns a container whose DataSet array has zero entries.
            DataSetsType myDatasets = new DataSetsType();
            myDatasets.DataSet = new DataSetType[0];
            return myDatasets;
        }

        /// <summary>
        /// 创建报表包括的数据集。
        /// </summary>
        /// <returns>DataSetsType。</returns>
        private DataSetsType CreateDataSets()
        {
            DataSetsType myDatasets = new DataSetsType();
            // With no entries, DataSet is left unassigned rather than set to an empty array.
            // Otherwise slot i gets the data set built from entry i.
            int cnt = this.m_dataItems.Count;
            if (cnt > 0)
            {
                myDatasets.DataSet = new DataSetType[cnt];
                for (int i = 0; i < this.m_dataItems.Count; i++)
                {
                    myDatasets.DataSet[i] = this.CreateDataSet(this.m_dataItems[i]);
                }
            }
            return myDatasets;
        }

        /// <summary>
        /// 创建数据集。
        /// </summary>
        /// <returns></returns>
        private DataSetType CreateDataSet(ReportDataSet dataItem)
        {
            string DataSetName = dataItem.DataSetName;
            // Must equal the name set in CreateDataSource, because the query's DataSourceName item
            // refers to it.
            string DataSoureName = "DummyDataSource";
            DataSetType myDataset = new DataSetType();
            myDataset.Name = DataSetName;
            myDataset.Items = new object[2];
            // Fields come first and the query second. Both are built from the same dictionary, so
            // the field list and the query's column list name the same columns.
            myDataset.Items[0] = this.CreateFields(dataItem.TableColumnsInfo);
            myDataset.Items[1] = this.CreateQuery(dataItem.TableColumnsInfo, DataSetName, DataSoureName);
            return myDataset;
        }

        private QueryType CreateQuery(Dictionary<string, System.Data.DbType> columnData, string dtSetName = "dfDataSet", string dbSrcName = "DummyDataSource")
        {
            // Builds the query text for an XML data source. For set "Pts" with columns X as Int32
            // and Name as String, the result is "<Query> <XmlData> <Pts/> </XmlData>
            // <ElementPath>Pts {@X(Integer), @Name(String) } </ElementPath> </Query>".
            QueryType myQuery = new QueryType();
            string xmlElePath = string.Empty;
            xmlElePath += string.Format("<Query> <XmlData> <{0}/> </XmlData> <ElementPath>{1}", dtSetName, dtSetName);
            xmlElePath += " {";
            foreach (string colName in columnData.Keys)
            {
                // Each column becomes "@name(Type), ", where Type is the enum name returned by
                // DbTypeConvert. For example, a Double column gives "(Float)".
                xmlElePath += string.Format("@{0}({1}), ", colName, DbTypeConvert(columnData[colName]).ToString());
            }
            // The last two characters are the separator written by the loop, when it added a column.
            if (columnData.Count > 0)
            {
                xmlElePath = xmlElePath.Remove(xmlElePath.Length - 2, 2);
            }
            // With no columns the braces stay empty, giving "Pts { } </ElementPath> </Query>". A
            // null dictionary throws on Keys before this point.
            xmlElePath += " } </ElementPath> </Query>";

            myQuery.Items = new object[4];
            myQuery.Items[0] = xmlElePath;
            myQuery.Items[1] = QueryTypeCommandType.Text;
            myQuery.Items[2] = dbSrcName;
            // The u suffix boxes the timeout of 20 as a uint rather than an int.
            myQuery.Items[3] = 20u;
            myQuery.ItemsElementName = new ItemsChoiceType1[4] { ItemsChoiceType1.CommandText, ItemsChoiceType1.CommandType, ItemsChoiceType1.DataSourceName, ItemsChoiceType1.Timeout };
            return myQuery;
        }

        private FieldsType CreateFields(Dictionary<string, System.Data.DbType> columnData)
        {
            FieldsType myFields = new FieldsType();
            // One field per key, in the dictionary's enumeration order. With no keys, Field is
            // left unassigned.
            int cnt = columnData.Keys.Count;
            if (cnt > 0)
            {
                myFields.Field = new FieldType[cnt];
                int id = 0;
                foreach (string colName in columnData.Keys)
                {
                    myFields.Field[id++] = this.CreateField(colName, columnData[colName]);
                }
            }
            return myFields;
        }

        private FieldType CreateField(string columnName, System.Data.DbType dbType)
        {
            FieldType myField = new FieldType();
            // The field's name and its single item are both the column name.
            myField.Name = columnName;
            myField.Items = new object[1];
            myField.Items[0] = columnName;
            return myField;
        }
        #endregion

        #region 报告Section布局
        /// <summary>
        /// 创建报告的Section布局信息。
        /// </summary>
        /// <returns></returns>
        private ReportSectionsType CreateReportSections()
        {
            ReportSectionsType myRptSections = new ReportSectionsType();
            ReportSectionType myRptSection = new ReportSectionType();
            // currTop is the running vertical position in millimetres. It starts at 10, so the
            // first caption sits 10 mm from the top of the body.
            double currTop = 0.0;
            BodyGenerator myBody = new BodyGenerator();
            currTop += 10;

            List<TablixGenerator> tabs = new List<TablixGenerator>();
            List<TextboxGenerator> txts = new List<TextboxGenerator>();

            //1 处理Body，每个数据集放一个标题文本框和一个表格。
            if (this.m_dataItems != null && this.m_dataItems.Count > 0)
            {
                // The first pass only creates a borderless table and a 12 pt Arial caption for
                // each entry. Positions are set in the second pass.
                foreach (ReportDataSet dataItem in this.m_dataItems)
                {
                    TablixGenerator myTablix = new TablixGenerator(dataItem);
                    myTablix.SetTalixStyle(CreateStyle("None"));
                    myTablix.ZIndex = 1;
                    tabs.Add(myTablix);

                    // The caption text is the entry's TableTitle. It is given padding of 2 pt on
                    // every side, and is allowed to grow and kept together.
                    TextboxGenerator textbox = new TextboxGenerator(null, string.Empty, StringWithDataTypeAttributeDataType.String);
                    textbox.m_textBoxStyle = CreateStyle("2pt", "2pt", "2pt", "2pt");
                    textbox.m_textRunStyle = CreateStyle("Arial", 12);
                    textbox.m_locValue = CreateLocIDStringWithData(StringWithDataTypeAttributeDataType.String, dataItem.TableTitle);
                    textbox.m_CanGrow = true;
                    textbox.m_KeepTogether = true;
                    txts.Add(textbox);
                }
                // tabs and txts were filled in the same loop, so index i pairs each caption with
                // its own table.
                for (int i = 0; i < tabs.Count; i ++ )
                {
                    TablixGenerator myTablix = tabs[i];
                    TextboxGenerator textbox = txts[i];

                    textbox.m_Left = string.Format(CultureInfo.InvariantCulture, "{0}mm", this.MarginLeft);
                    textbox.m_Top = string.Format("{0}mm", currTop);
                    textbox.m_Width = "190mm";
                    textbox.m_Height = string.Format("{0}mm", 8);
                    myBody.AddTextboxType(textbox.CreateDefaultTextbox(currTop, this.MarginLeft, 8, 185));
                    // The caption is 8 mm tall. Adding 9 leaves a 1 mm gap before the table, so
                    // with the first caption at 10 the first table starts at 19 mm.
                    currTop += 9;

                    myTablix.Top = string.Format("{0}mm", currTop);
                    myTablix.Left = string.Format(CultureInfo.InvariantCulture, "{0}mm", this.MarginLeft);
                    // Each table is given a fixed 32 mm, whatever its column count. The next
                    // caption therefore starts at 51 mm, and its table at 60 mm.
                    currTop += 32;
                    myBody.AddTablixType(myTablix.CreateTablix());
                }
            }
            // Adds 10 mm below the last table. Two entries end at 92, giving 102. With no entries
            // currTop is 10, giving 20.
            myBody.BodyHeight = currTop + 10;


            //2. 设置页眉页脚
            PageGenerator pageGen = new PageGenerator();
            pageGen.WithFooter = this.WithFooter;
            pageGen.WithHeader = this.WithHeader;
            // The invariant culture keeps the decimal point as "." for fractional sizes such as
            // 297.5, giving "297.5mm".
            pageGen.PageWidth = string.Format(CultureInfo.InvariantCulture, "{0}mm", this.ReportWidth);
            pageGen.PageHeight = string.Format(CultureInfo.InvariantCulture, "{0}mm", this.ReportHeight);

            // 3. 组合Body和Page内容。
            myRptSection.Items = new object[3];
            // Body, page and width are paired by index with the three ItemsChoiceType119 values.
            myRptSection.Items[0] = myBody.CreateBodyType();
            myRptSection.Items[1] = pageGen.CreatePage();
            myRptSection.Items[2] = string.Format(CultureInfo.InvariantCulture, "{0}mm", this.ReportWidth);
            myRptSection.ItemsElementName = new ItemsChoiceType119[3] { ItemsChoiceType119.Body, ItemsChoiceType119.Page, ItemsChoiceType119.Width};         
            // Everything lands in a single section, so all tables share one body and one page
            // layout.
            myRptSections.ReportSection = new ReportSectionType[] { myRptSection };
            return myRptSections;
        }
        #endregion

        #region 报告参数
        private ReportParametersType CreateReportParametersType()
        {
            ReportParametersType para = new ReportParametersType();
            // Returns a container with zero parameters.
            para.ReportParameter = new ReportParameterType[0];
            return para;
        }

        private ReportParameterType CreateReportParameter(string name, ReportParameterTypeDataType dataType, object DefaultValue)
        {
            // Blank and null values are both allowed. The prompt is built from the name, so
            // "Scale" is prompted as "Parameter_Scale".
            ReportParameterType para = new ReportParameterType();
            StringLocIDType promptStr = new StringLocIDType();
            promptStr.Value = string.Format("Parameter_{0}", name);
            para.Name = name;
            para.Items = new object[] { 
                true,       //AllowBlank
                dataType,   //DataType
                true,       //Nullable
                promptStr   //Prompt
            };    
    
            para.ItemsElementName =  new ItemsChoiceType3[]{
                 ItemsChoiceType3.AllowBlank,
                 ItemsChoiceType3.DataType,
                 ItemsChoiceType3.Nullable,
                 ItemsChoiceType3.Prompt,           
            };
            return para;
        }
        private ReportParameterType CreateReportParameter(string name, ReportParameterTypeDataType dataType,
            bool multiValue, bool nullable, string prompt)
        {
            // Like the four-item overload, but it adds MultiValue and takes Nullable and the
            // prompt text from the caller. AllowBlank stays true.
            ReportParameterType para = new ReportParameterType();
            StringLocIDType promptStr = new StringLocIDType();
            promptStr.Value =  prompt;
            para.Name = name;
            para.Items = new object[] { 
                true,       //AllowBlank
                dataType,   //DataType
                multiValue, //MultiValue
                nullable,   //Nullable
                promptStr   //Prompt
            };

            para.ItemsElementName = new ItemsChoiceType3[]{
                 ItemsChoiceType3.AllowBlank,
                 ItemsChoiceType3.DataType,
                 ItemsChoiceType3.MultiValue,
                 ItemsChoiceType3.Nullable,
                 ItemsChoiceType3.Prompt,                
            };
            return para;
        }

        private ReportParametersLayoutType CreateReportParametersLayout()
        {
            ReportParametersLayoutType para = new ReportParametersLayoutType();
            // The grid uses the default size of 4 columns and 2 rows.
            para.Item = this.CreatGridLayoutDefinition();
            return para;
        }

        private GridLayoutDefinitionType CreatGridLayoutDefinition(int NumberOfColumns = 4, int NumberOfRows = 2)
        {
            // Column and row counts are boxed ints, named at the same index by ItemsChoiceType5.
            GridLayoutDefinitionType grid = new GridLayoutDefinitionType();
            grid.Items = new object[2];
            grid.Items[0] = NumberOfColumns;
            grid.Items[1] = NumberOfRows;
            grid.ItemsElementName = new ItemsChoiceType5[2]
            {
                ItemsChoiceType5.NumberOfColumns,
                ItemsChoiceType5.NumberOfRows,
            };
            return grid;
        }

        private CellDefinitionsType CreateCellDefinitions()
        {
            return new CellDefinitionsType();
        }
        #endregion


        #region XML操作
        /// <summary>
        /// 把生成的报告对象写成文件。
        /// </summary>
        /// <param name="stream">写入报告的流，写入后关闭。</param>
        /// <param name="report">Report对象。</param>
        /// <param name="reportFileName">报告文件名，绝对路径。</param>
        public void WriteXml(ref Stream stream, Report report, string reportFileName)
        {
            // The stream is closed after serialization, even though it was passed by ref. The
            // caller's stream object can't be written to again after this call.
            XmlSerializer mySerializer = new XmlSerializer(typeof(Report));
            mySerializer.Serialize(stream, report);
            // The stream has to be closed before the file is loaded, so that the serialized
            // content is on disk. Later steps read reportFileName, not the stream, so the two must
            // refer to the same file.
            stream.Close();
            //由于导出的文件的xmlns和xmlns:rd引用的不是Report2010，所以对文件进行后期修正文本替换。
            #region 后期修正文本替换
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs that the
            // file refers to.
            xdoc.XmlResolver = null;
            xdoc.Load(reportFileName);

            XmlElement reportElement = xdoc.DocumentElement;
            // Sets the default, rd and df namespace declarations on the root element. The df
            // binding matches the "df" prefix listed in MustUnderstand.
            reportElement.SetAttribute("xmlns", "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition");
            reportElement.SetAttribute("xmlns:rd", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
            reportElement.SetAttribute("xmlns:df", "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition/defaultfontfamily");
            // XmlSerializer adds xsd and xsi declarations to the root by default. They are removed
            // so only the report namespaces remain.
            reportElement.RemoveAttribute("xmlns:xsd");
            reportElement.RemoveAttribute("xmlns:xsi");

            // The elements are in the report definition namespace, so the paths name it through a
            // namespace manager, and the added elements are in the designer namespace of "rd".
            XmlNamespaceManager nsManager = new XmlNamespaceManager(xdoc.NameTable);
            nsManager.AddNamespace("r", "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition");
            XmlNodeList queries = xdoc.SelectNodes("r:Report/r:DataSets/r:DataSet/r:Query", nsManager);
            if ( queries.Count > 0 )
            {
                for (int i =0;i < queries.Count; i++)
                {
                    // Appends an rd:UseGenericDesigner element with the text "true" to every
                    // matched Query. When nothing matches, the loop does nothing.
                    XmlNode useGenericDesigner = xdoc.CreateElement("rd", "UseGenericDesigner", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                    useGenericDesigner.InnerText = "true";
                    queries[i].AppendChild(useGenericDesigner);
                }
            }

            XmlNodeList dbSources = xdoc.SelectNodes("r:Report/r:DataSources/r:DataSource", nsManager);
            if (dbSources.Count > 0)
            {
                for (int i = 0; i < dbSources.Count; i++)
                {
                    // Each matched DataSource gets rd:SecurityType set to "Integrated", matching
                    // the IntegratedSecurity value from CreateConnectionProperties, followed by
                    // rd:DataSourceID.
                    XmlNode securityType = xdoc.CreateElement("rd", "SecurityType", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                    securityType.InnerText = "Integrated";
                    XmlNode dataSourceId = xdoc.CreateElement("rd", "DataSourceID", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                    // A new GUID is generated on each call, so the same report written twice gets
                    // different DataSourceID values.
                    dataSourceId.InnerText = Guid.NewGuid().ToString().Replace("{", "").Replace("}", "");
                    dbSources[i].AppendChild(securityType);
                    dbSources[i].AppendChild(dataSourceId);
                }
            }
            // Overwrites the serialized file in place with the patched document.
            xdoc.Save(reportFileName);
            #endregion
        }  
        #endregion

        #region 创建Type和Item
        static public LocIDStringWithDataTypeAttribute CreateLocIDStringWithData(StringWithDataTypeAttributeDataType type, string value)
        {
            // Builds a value that carries its data type. CreateReportSections uses it for caption
            // text, always as String.
            return new LocIDStringWithDataTypeAttribute()
            {
                DataType = type,
                Value = value
            };
        }
        static public StringWithDataTypeAttribute CreateStringWithDataType(StringWithDataTypeAttributeDataType type, string value)
        {
            // DataTypeSpecified is set to true so the DataType attribute is written out. A String
            // type is written explicitly too.
            StringWithDataTypeAttribute mydata = new StringWithDataTypeAttribute();
            mydata.Value = value;
            mydata.DataType = type;
            mydata.DataTypeSpecified = true;
            return mydata;
        }

        static public StringWithDataTypeAttributeDataType DbTypeConvert(System.Data.DbType dbtype)
        {
            // Starts as String, so any DbType without a case below is written as String.
            StringWithDataTypeAttributeDataType dataType = StringWithDataTypeAttributeDataType.String;
            switch (dbtype)
            {
                case System.Data.DbType.Boolean:
                    dataType = StringWithDataTypeAttributeDataType.Boolean;
                    break;
                case System.Data.DbType.AnsiString:
                case System.Data.DbType.String:
                case System.Data.DbType.AnsiStringFixedLength:
                case System.Data.DbType.StringFixedLength:
                    dataType = StringWithDataTypeAttributeDataType.String;
                    break;
                case System.Data.DbType.Int16:
                case System.Data.DbType.Int32:
                case System.Data.DbType.UInt16:
                case System.Data.DbType.UInt32:
                    dataType = StringWithDataTypeAttributeDataType.Integer;
                    break;
                case System.Data.DbType.Double:
                case System.Data.DbType.Single:
                    dataType = StringWithDataTypeAttributeDataType.Float;
                    break;
                case System.Data.DbType.Date:
                case System.Data.DbType.DateTime:
                    dataType = StringWithDataTypeAttributeDataType.Date;
                    break;
                // Types such as Int64, Decimal, Guid and Time also end up here as String, not as
                // Integer, Float or Date.
                default:
                    dataType = StringWithDataTypeAttributeDataType.String;
                    break;
            }
            return dataType;
        }

        static public StyleType CreateStyle()
        {
            // Fixed font: "Segoe UI Light" at 16pt. CreateTextRun uses this style for every run it
            // builds.
            StyleType style = new StyleType();
            style.Items = new object[2];
            style.Items[0] = "Segoe UI Light";
            style.Items[1] = "16pt";
            style.ItemsElementName = new ItemsChoiceType11[2] { ItemsChoiceType11.FontFamily, ItemsChoiceType11.FontSize };
            return style;
        }

        static public StyleType CreateStyle(string borderStyle)
        {
            // Border-only style. A call with one string argument, such as CreateStyle("None") or
            // CreateStyle("Arial"), resolves here rather than to the font overload, because C#
            // prefers the candidate that needs no default argument.
            StyleType style = new StyleType();
            BorderType border = CreateBorderByStyle(borderStyle);
            style.Items = new object[1];
            style.Items[0] = border;
            style.ItemsElementName = new ItemsChoiceType11[1] { ItemsChoiceType11.Border };
            return style;
        }

        static public StyleType CreateStyle(string fontFamily, int fontsize = 10)
        {
            // Font style. The size gets a "pt" suffix, so ("Arial", 12) gives "12pt". It takes a
            // second argument to select it over the border overload.
            StyleType style = new StyleType();
            style.Items = new object[2];
            style.Items[0] = fontFamily;
            style.Items[1] = string.Format("{0}pt", fontsize);
            style.ItemsElementName = new ItemsChoiceType11[2] { ItemsChoiceType11.FontFamily, ItemsChoiceType11.FontSize };
            return style;
        }

        static public StyleType CreateStyle(string FontWeight, string Color)
        {
            // Two strings select this overload. CreateTextRunForCell passes "Normal" and "#333333"
            // as weight and color.
            StyleType style = new StyleType();
            style.Items = new object[2];
            style.Items[0] = FontWeight;
            style.Items[1] = Color;
            style.ItemsElementName = new ItemsChoiceType11[2] { ItemsChoiceType11.FontWeight, ItemsChoiceType11.Color };
            return style;
        }

        static public StyleType CreateStyle(string BackgroundColor, string PaddingLeft,
            string PaddingTop, string PaddingRight, string PaddingBottom)
        {
            // Puts a border with style "None" first, then the background color and the four
            // paddings in left, top, right, bottom order. Each is named at the same index.
            StyleType style = new StyleType();
            BorderType border = new BorderType();
            border.Items = new object[1] { "None" };
            border.ItemsElementName = new ItemsChoiceType9[1] { ItemsChoiceType9.Style };
            style.Items = new object[6];
            style.Items[0] = border;
            style.Items[1] = BackgroundColor;
            style.Items[2] = PaddingLeft;
            style.Items[3] = PaddingTop;
            style.Items[4] = PaddingRight;
            style.Items[5] = PaddingBottom;
            style.ItemsElementName = new ItemsChoiceType11[6]
            {
                ItemsChoiceType11.Border,
                ItemsChoiceType11.BackgroundColor,
                ItemsChoiceType11.PaddingLeft,
                ItemsChoiceType11.PaddingTop,
                ItemsChoiceType11.PaddingRight,
                ItemsChoiceType11.PaddingBottom
            };
            return style;
        }

        static public StyleType CreateStyle(string PaddingLeft,
            string PaddingTop, string PaddingRight, string PaddingBottom)
        {
            // Like the background overload without the color. CreateReportSections calls it with
            // "2pt" for each side to pad the captions.
            StyleType style = new StyleType();
            BorderType border = new BorderType();
            border.Items = new object[1] { "None" };
            border.ItemsElementName = new ItemsChoiceType9[1] { ItemsChoiceType9.Style };
            style.Items = new object[5];
            style.Items[0] = border;
            style.Items[1] = PaddingLeft;
            style.Items[2] = PaddingTop;
            style.Items[3] = PaddingRight;
            style.Items[4] = PaddingBottom;
            style.ItemsElementName = new ItemsChoiceType11[5]
            {
                ItemsChoiceType11.Border,
                ItemsChoiceType11.PaddingLeft,
                ItemsChoiceType11.PaddingTop,
                ItemsChoiceType11.PaddingRight,
                ItemsChoiceType11.PaddingBottom
            };
            return style;
        }

        static public TextRunType CreateTextRun(LocIDStringWithDataTypeAttribute value)
        {
            // Style first, then value, each matched at the same index in ItemsElementName.
            TextRunType textrun = new TextRunType();
            textrun.Items = new object[2];
            textrun.Items[0] = CreateStyle();
            textrun.Items[1] = value;
            textrun.ItemsElementName = new ItemsChoiceType18[2] { ItemsChoiceType18.Style, ItemsChoiceType18.Value };
            return textrun;
        }

        static public TextRunType CreateTextRunForCell(LocIDStringWithDataTypeAttribute value)
        {
            // Value first, then a normal-weight style colored #333333. The element names follow
            // this reversed order.
            TextRunType textrun = new TextRunType();
            textrun.Items = new object[2];
            textrun.Items[0] = value;
            textrun.Items[1] = CreateStyle("Normal", "#333333");
            textrun.ItemsElementName = new ItemsChoiceType18[2] { ItemsChoiceType18.Value, ItemsChoiceType18.Style };
            return textrun;
        }
        
        static public BorderType CreateBorder(string color, string style, string width)
        {
            // Items and names pair as color, style, width. Arguments must be passed in that order.
            BorderType myBorder = new BorderType();
            myBorder.Items = new object[] { color, style, width };
            myBorder.ItemsElementName = new ItemsChoiceType9[]
            {
                ItemsChoiceType9.Color,
                ItemsChoiceType9.Style,
                ItemsChoiceType9.Width
            };
            return myBorder;
        }

        static public BorderType CreateBorderByStyle(string style)
        {
            // Only a Style item, so color and width are not written.
            BorderType myBorder = new BorderType();
            myBorder.Items = new object[] { style };
            myBorder.ItemsElementName = new ItemsChoiceType9[] { ItemsChoiceType9.Style };
            return myBorder;
        }
        #endregion
    }
}
