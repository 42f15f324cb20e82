#pragma warning disable 1591

namespace Rdl {
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class AxisType {

        private object[] itemsField;

        private ItemsChoiceType25[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Interlaced", typeof(bool))]
        [System.Xml.Serialization.XmlElement("MajorGridLines", typeof(MajorGridLinesType))]
        [System.Xml.Serialization.XmlElement("MajorInterval", typeof(string))]
        [System.Xml.Serialization.XmlElement("MajorTickMarks", typeof(AxisTypeMajorTickMarks))]
        [System.Xml.Serialization.XmlElement("Margin", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Max", typeof(string))]
        [System.Xml.Serialization.XmlElement("Min", typeof(string))]
        [System.Xml.Serialization.XmlElement("MinorGridLines", typeof(MinorGridLinesType))]
        [System.Xml.Serialization.XmlElement("MinorInterval", typeof(string))]
        [System.Xml.Serialization.XmlElement("MinorTickMarks", typeof(AxisTypeMinorTickMarks))]
        [System.Xml.Serialization.XmlElement("Reverse", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Scalar", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("Title", typeof(TitleType))]
        [System.Xml.Serialization.XmlElement("Visible", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType25[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum AxisTypeMajorTickMarks {
        None,
        Inside,
        Outside,
        Cross,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum AxisTypeMinorTickMarks {
        None,
        Inside,
        Outside,
        Cross,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class BodyType {

        private object[] itemsField;

        private ItemsChoiceType30[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Height", typeof(string))]
        [System.Xml.Serialization.XmlElement("ReportItems", typeof(ReportItemsType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType30[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class BorderColorStyleWidthType {

        private object[] itemsField;

        private ItemsChoiceType3[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Bottom", typeof(string))]
        [System.Xml.Serialization.XmlElement("Default", typeof(string))]
        [System.Xml.Serialization.XmlElement("Left", typeof(string))]
        [System.Xml.Serialization.XmlElement("Right", typeof(string))]
        [System.Xml.Serialization.XmlElement("Top", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class CategoryAxisType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Axis", typeof(AxisType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class CategoryGroupingType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DynamicCategories", typeof(DynamicCategoriesType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class CategoryGroupingsType {

        private CategoryGroupingType[] categoryGroupingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CategoryGrouping")]
        public CategoryGroupingType[] CategoryGrouping {
            get {
                return this.categoryGroupingField;
            }
            set {
                this.categoryGroupingField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ChartDataType {

        private ChartSeriesType[] chartSeriesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ChartSeries")]
        public ChartSeriesType[] ChartSeries {
            get {
                return this.chartSeriesField;
            }
            set {
                this.chartSeriesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ChartSeriesType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataPoints", typeof(DataPointsType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ChartType {

        private object[] itemsField;

        private ItemsChoiceType27[] itemsElementNameField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CategoryAxis", typeof(CategoryAxisType))]
        [System.Xml.Serialization.XmlElement("CategoryGroupings", typeof(CategoryGroupingsType))]
        [System.Xml.Serialization.XmlElement("ChartData", typeof(ChartDataType))]
        [System.Xml.Serialization.XmlElement("Height", typeof(string))]
        [System.Xml.Serialization.XmlElement("Left", typeof(string))]
        [System.Xml.Serialization.XmlElement("Legend", typeof(LegendType))]
        [System.Xml.Serialization.XmlElement("PlotArea", typeof(PlotAreaType))]
        [System.Xml.Serialization.XmlElement("SeriesGroupings", typeof(SeriesGroupingsType))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("Subtype", typeof(ChartTypeSubtype))]
        [System.Xml.Serialization.XmlElement("Title", typeof(TitleType))]
        [System.Xml.Serialization.XmlElement("Top", typeof(string))]
        [System.Xml.Serialization.XmlElement("Type", typeof(ChartTypeType))]
        [System.Xml.Serialization.XmlElement("ValueAxis", typeof(ValueAxisType))]
        [System.Xml.Serialization.XmlElement("Width", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType27[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ChartTypePalette {
        Default,
        EarthTones,
        Excel,
        GrayScale,
        Light,
        Pastel,
        SemiTransparent,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ChartTypeSubtype {
        Plain,
        Smooth,
        Line,
        SmoothLine,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ChartTypeType {
        Line,
        Scatter,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ConnectionPropertiesType {

        private object[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ConnectString", typeof(string))]
        [System.Xml.Serialization.XmlElement("DataProvider", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataLableType {

        private object[] itemsField;

        private ItemsChoiceType23[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Position", typeof(DataLableTypePosition))]
        [System.Xml.Serialization.XmlElement("Rotation", typeof(string), DataType = "integer")]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("Value", typeof(string))]
        [System.Xml.Serialization.XmlElement("Visible", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType23[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum DataLableTypePosition {
        Auto,
        Top,
        TopLeft,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataPointType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataLabel", typeof(DataLableType))]
        [System.Xml.Serialization.XmlElement("DataValues", typeof(DataValuesType))]
        [System.Xml.Serialization.XmlElement("Marker", typeof(MarkerType))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataPointsType {

        private DataPointType[] dataPointField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataPoint")]
        public DataPointType[] DataPoint {
            get {
                return this.dataPointField;
            }
            set {
                this.dataPointField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataSetType {

        private object[] itemsField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Fields", typeof(FieldsType))]
        [System.Xml.Serialization.XmlElement("Query", typeof(QueryType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataSetsType {

        private DataSetType[] dataSetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataSet")]
        public DataSetType[] DataSet {
            get {
                return this.dataSetField;
            }
            set {
                this.dataSetField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataSourceType {

        private object[] itemsField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataSourcesType {

        private DataSourceType[] dataSourceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataSource")]
        public DataSourceType[] DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataValueType {

        private object[] itemsField;

        private ItemsChoiceType22[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Name", typeof(string))]
        [System.Xml.Serialization.XmlElement("Value", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType22[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DataValuesType {

        private DataValueType[] dataValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataValue")]
        public DataValueType[] DataValue {
            get {
                return this.dataValueField;
            }
            set {
                this.dataValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DetailsType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TableRows", typeof(TableRowsType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class DynamicCategoriesType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Grouping", typeof(GroupingType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class FieldType {

        private object[] itemsField;

        private ItemsChoiceType1[] itemsElementNameField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DataField", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class FieldsType {

        private FieldType[] fieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Field")]
        public FieldType[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class GroupExpressionsType {

        private string[] groupExpressionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("GroupExpression")]
        public string[] GroupExpression {
            get {
                return this.groupExpressionField;
            }
            set {
                this.groupExpressionField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class GroupingType {

        private object[] itemsField;

        private ItemsChoiceType17[] itemsElementNameField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("GroupExpressions", typeof(GroupExpressionsType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType17[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class HeaderType {

        private object[] itemsField;

        private ItemsChoiceType20[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("RepeatOnNewPage", typeof(bool))]
        [System.Xml.Serialization.XmlElement("TableRows", typeof(TableRowsType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType20[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType {
        ConnectString,
        DataProvider,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType1 {
        DataField,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType14 {
        CanGrow,
        CanShrink,
        Height,
        Left,
        Style,
        Top,
        Value,
        Width,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType17 {
        GroupExpressions,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType2 {
        CommandText,
        DataSourceName,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType20 {
        RepeatOnNewPage,
        TableRows,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType21 {
        Details,
        Header,
        Left,
        Style,
        TableColumns,
        Top,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType22 {
        Name,
        Value,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType23 {
        Position,
        Rotation,
        Style,
        Value,
        Visible,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType24 {
        InsidePlotArea,
        Layout,
        Position,
        Style,
        Visible,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType25 {
        Interlaced,
        MajorGridLines,
        MajorInterval,
        MajorTickMarks,
        Margin,
        Max,
        Min,
        MinorGridLines,
        MinorInterval,
        MinorTickMarks,
        Reverse,
        Scalar,
        Style,
        Title,
        Visible,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType27 {
        CategoryAxis,
        CategoryGroupings,
        ChartData,
        Height,
        Left,
        Legend,
        PlotArea,
        SeriesGroupings,
        Style,
        Subtype,
        Title,
        Top,
        Type,
        ValueAxis,
        Width,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType3 {
        Bottom,
        Default,
        Left,
        Right,
        Top,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType30 {
        Height,
        ReportItems,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType34 {
        Height,
        PrintOnFirstPage,
        PrintOnLastPage,
        ReportItems,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType37 {
        Body,
        BottomMargin,
        DataSets,
        DataSources,
        Language,
        LeftMargin,
        PageFooter,
        PageHeader,
        PageHeight,
        PageWidth,
        RightMargin,
        TopMargin,
        Width,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType4 {
        [System.Xml.Serialization.XmlEnum("##any:")]
        Item,
        BackgroundRepeat,
        MIMEType,
        Source,
        Value,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType5 {
        BackgroundColor,
        BackgroundGradientEndColor,
        BackgroundGradientType,
        BorderColor,
        BorderStyle,
        BorderWidth,
        Color,
        FontFamily,
        FontSize,
        FontStyle,
        FontWeight,
        TextAlign,
        TextDecoration,
        VerticalAlign,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType6 {
        [System.Xml.Serialization.XmlEnum("##any:")]
        Item,
        Omit,
        Value,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType7 {
        [System.Xml.Serialization.XmlEnum("##any:")]
        Item,
        BookmarkLink,
        Parameters,
        ReportName,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType8 {
        [System.Xml.Serialization.XmlEnum("##any:")]
        Item,
        BookmarkLink,
        Drillthrough,
        Hyperlink,
        label,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType9 {
        [System.Xml.Serialization.XmlEnum("##any:")]
        Item,
        Hidden,
        ToggleItem,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class LegendType {

        private object[] itemsField;

        private ItemsChoiceType24[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("InsidePlotArea", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Layout", typeof(LegendTypeLayout))]
        [System.Xml.Serialization.XmlElement("Position", typeof(LegendTypePosition))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("Visible", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType24[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum LegendTypeLayout {
        Column,
        Row,
        Table,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum LegendTypePosition {
        TopLeft,
        TopCenter,
        TopRight,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum LineTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ListTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ListTypeDataInstanceElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class MajorGridLinesType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ShowGridLines", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class MarkerType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Size", typeof(string))]
        [System.Xml.Serialization.XmlElement("Type", typeof(MarkerTypeType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum MarkerTypeType {
        None,
        Square,
        Circle,
        Diamond,
        Triangle,
        Cross,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum MatrixTypeCellDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum MatrixTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum MatrixTypeLayoutDirection {
        LTR,
        RTL,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class MinorGridLinesType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ShowGridLines", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class PageHeaderFooterType {

        private object[] itemsField;

        private ItemsChoiceType34[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Height", typeof(string))]
        [System.Xml.Serialization.XmlElement("PrintOnFirstPage", typeof(bool))]
        [System.Xml.Serialization.XmlElement("PrintOnLastPage", typeof(bool))]
        [System.Xml.Serialization.XmlElement("ReportItems", typeof(ReportItemsType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType34[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class PlotAreaType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class QueryType {

        private object[] itemsField;

        private ItemsChoiceType2[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CommandText", typeof(string))]
        [System.Xml.Serialization.XmlElement("DataSourceName", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum QueryTypeCommandType {
        Text,
        StoredProcedure,
        TableDirect,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum RectangleTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IsNullable = false)]
    public class Report {

        private object[] itemsField;

        private ItemsChoiceType37[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Body", typeof(BodyType))]
        [System.Xml.Serialization.XmlElement("BottomMargin", typeof(string))]
        [System.Xml.Serialization.XmlElement("DataSets", typeof(DataSetsType))]
        [System.Xml.Serialization.XmlElement("DataSources", typeof(DataSourcesType))]
        [System.Xml.Serialization.XmlElement("Language", typeof(string))]
        [System.Xml.Serialization.XmlElement("LeftMargin", typeof(string))]
        [System.Xml.Serialization.XmlElement("PageFooter", typeof(PageHeaderFooterType))]
        [System.Xml.Serialization.XmlElement("PageHeader", typeof(PageHeaderFooterType))]
        [System.Xml.Serialization.XmlElement("PageHeight", typeof(string))]
        [System.Xml.Serialization.XmlElement("PageWidth", typeof(string))]
        [System.Xml.Serialization.XmlElement("RightMargin", typeof(string))]
        [System.Xml.Serialization.XmlElement("TopMargin", typeof(string))]
        [System.Xml.Serialization.XmlElement("Width", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType37[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ReportDataElementStyle {
        AttributeNormal,
        ElementNormal,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ReportItemsType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Chart", typeof(ChartType))]
        [System.Xml.Serialization.XmlElement("Table", typeof(TableType))]
        [System.Xml.Serialization.XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ReportParameterTypeDataType {
        Boolean,
        DateTime,
        Integer,
        Float,
        String,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ReportParameterTypeUsedInQuery {
        False,
        True,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class SeriesGroupingType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StaticSeries", typeof(StaticSeriesType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class SeriesGroupingsType {

        private SeriesGroupingType[] seriesGroupingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("SeriesGrouping")]
        public SeriesGroupingType[] SeriesGrouping {
            get {
                return this.seriesGroupingField;
            }
            set {
                this.seriesGroupingField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum SortByTypeDirection {
        Ascending,
        Descending,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class StaticMemberType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Label", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class StaticSeriesType {

        private StaticMemberType[] staticMemberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StaticMember")]
        public StaticMemberType[] StaticMember {
            get {
                return this.staticMemberField;
            }
            set {
                this.staticMemberField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class StyleType {

        private object[] itemsField;

        private ItemsChoiceType5[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("BackgroundColor", typeof(string))]
        [System.Xml.Serialization.XmlElement("BackgroundGradientEndColor", typeof(string))]
        [System.Xml.Serialization.XmlElement("BackgroundGradientType", typeof(string))]
        [System.Xml.Serialization.XmlElement("BorderColor", typeof(BorderColorStyleWidthType))]
        [System.Xml.Serialization.XmlElement("BorderStyle", typeof(BorderColorStyleWidthType))]
        [System.Xml.Serialization.XmlElement("BorderWidth", typeof(BorderColorStyleWidthType))]
        [System.Xml.Serialization.XmlElement("Color", typeof(string))]
        [System.Xml.Serialization.XmlElement("FontFamily", typeof(string))]
        [System.Xml.Serialization.XmlElement("FontSize", typeof(string))]
        [System.Xml.Serialization.XmlElement("FontStyle", typeof(string))]
        [System.Xml.Serialization.XmlElement("FontWeight", typeof(string))]
        [System.Xml.Serialization.XmlElement("TextAlign", typeof(string))]
        [System.Xml.Serialization.XmlElement("TextDecoration", typeof(string))]
        [System.Xml.Serialization.XmlElement("VerticalAlign", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum SubreportTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum SubtotalTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum SubtotalTypePosition {
        Before,
        After,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableCellType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ReportItems", typeof(ReportItemsType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableCellsType {

        private TableCellType[] tableCellField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TableCell")]
        public TableCellType[] TableCell {
            get {
                return this.tableCellField;
            }
            set {
                this.tableCellField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableColumnType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Width", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableColumnsType {

        private TableColumnType[] tableColumnField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TableColumn")]
        public TableColumnType[] TableColumn {
            get {
                return this.tableColumnField;
            }
            set {
                this.tableColumnField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableRowType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Height", typeof(string))]
        [System.Xml.Serialization.XmlElement("TableCells", typeof(TableCellsType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableRowsType {

        private TableRowType[] tableRowField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TableRow")]
        public TableRowType[] TableRow {
            get {
                return this.tableRowField;
            }
            set {
                this.tableRowField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TableType {

        private object[] itemsField;

        private ItemsChoiceType21[] itemsElementNameField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Details", typeof(DetailsType))]
        [System.Xml.Serialization.XmlElement("Header", typeof(HeaderType))]
        [System.Xml.Serialization.XmlElement("Left", typeof(string))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("TableColumns", typeof(TableColumnsType))]
        [System.Xml.Serialization.XmlElement("Top", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType21[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TableTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TableTypeDetailDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TextboxType {

        private object[] itemsField;

        private ItemsChoiceType14[] itemsElementNameField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CanGrow", typeof(bool))]
        [System.Xml.Serialization.XmlElement("CanShrink", typeof(bool))]
        [System.Xml.Serialization.XmlElement("Height", typeof(string))]
        [System.Xml.Serialization.XmlElement("Left", typeof(string))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        [System.Xml.Serialization.XmlElement("Top", typeof(string))]
        [System.Xml.Serialization.XmlElement("Value", typeof(string))]
        [System.Xml.Serialization.XmlElement("Width", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TextboxTypeDataElementOutput {
        Output,
        NoOutput,
        ContentsOnly,
        Auto,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TextboxTypeDataElementStyle {
        Auto,
        AttributeNormal,
        ElementNormal,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ThreeDPropertiesTypeDrawingStyle {
        Cube,
        Cylinder,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ThreeDPropertiesTypeProjectionMode {
        Perspective,
        Orthographic,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ThreeDPropertiesTypeShading {
        None,
        Simple,
        Real,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class TitleType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Caption", typeof(string))]
        [System.Xml.Serialization.XmlElement("Position", typeof(TitleTypePosition))]
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TitleTypePosition {
        Center,
        Near,
        Far,
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public class ValueAxisType {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Axis", typeof(AxisType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
