namespace RDL2010
{
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Xml.Serialization.XmlRoot(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IsNullable=false), System.Runtime.InteropServices.ComVisible(false)]
    public class Report
    {
        private object[] itemsField;
        private ItemsChoiceType120[] itemsElementNameField;
        private string[] mustUnderstandField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlElement("Author", typeof(string)), System.Xml.Serialization.XmlElement("AutoRefresh", typeof(string)), System.Xml.Serialization.XmlElement("Classes", typeof(ClassesType)), System.Xml.Serialization.XmlElement("Code", typeof(string)), System.Xml.Serialization.XmlElement("CodeModules", typeof(CodeModulesType)), System.Xml.Serialization.XmlElement("ConsumeContainerWhitespace", typeof(bool)), System.Xml.Serialization.XmlElement("CustomProperties", typeof(CustomPropertiesType)), System.Xml.Serialization.XmlElement("DataElementName", typeof(string)), System.Xml.Serialization.XmlElement("DataElementStyle", typeof(ReportDataElementStyle)), System.Xml.Serialization.XmlElement("DataSchema", typeof(string)), System.Xml.Serialization.XmlElement("DataSets", typeof(DataSetsType)), System.Xml.Serialization.XmlElement("DataSources", typeof(DataSourcesType)), System.Xml.Serialization.XmlElement("DataTransform", typeof(string)), System.Xml.Serialization.XmlElement("DeferVariableEvaluation", typeof(bool)), System.Xml.Serialization.XmlElement("Description", typeof(StringLocIDType)), System.Xml.Serialization.XmlElement("EmbeddedImages", typeof(EmbeddedImagesType)), System.Xml.Serialization.XmlElement("InitialPageName", typeof(string)), System.Xml.Serialization.XmlElement("Language", typeof(string)), System.Xml.Serialization.XmlElement("ReportParametersLayout", typeof(ReportParametersLayoutType)), System.Xml.Serialization.XmlElement("ReportSections", typeof(ReportSectionsType)), System.Xml.Serialization.XmlElement("Variables", typeof(VariablesType)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType120[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute]
        public string[] MustUnderstand
        {
            get {
                return this.mustUnderstandField;
            }
            set {
                this.mustUnderstandField = value;
            }
        }
        [System.Xml.Serialization.XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ConnectionPropertiesType
    {
        private object[] itemsField;
        private ItemsChoiceType[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("ConnectString", typeof(string)), System.Xml.Serialization.XmlElement("DataProvider", typeof(string)), System.Xml.Serialization.XmlElement("IntegratedSecurity", typeof(bool)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class QueryType
    {
        private object[] itemsField;
        private ItemsChoiceType1[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("CommandText", typeof(string)), System.Xml.Serialization.XmlElement("CommandType", typeof(QueryTypeCommandType)), System.Xml.Serialization.XmlElement("DataSourceName", typeof(string)), System.Xml.Serialization.XmlElement("Timeout", typeof(uint)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ActionInfoType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class CellDefinitionsType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ClassesType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class CodeModulesType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class CustomPropertiesType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class EmbeddedImagesType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class FiltersType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class GroupExpressionsType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class PageBreakType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class SharedDataSetType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class SortExpressionsType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class VariablesType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class VisibilityType
    {
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class StringLocIDType
    {
        private string valueField;
        [System.Xml.Serialization.XmlText]
        public string Value
        {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class StringWithDataTypeAttribute
    {
        private StringWithDataTypeAttributeDataType dataTypeField;
        private bool dataTypeSpecifiedField;
        private string valueField;
        [System.Xml.Serialization.XmlAttribute]
        public StringWithDataTypeAttributeDataType DataType
        {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool DataTypeSpecified
        {
            get {
                return this.dataTypeSpecifiedField;
            }
            set {
                this.dataTypeSpecifiedField = value;
            }
        }
        [System.Xml.Serialization.XmlText]
        public string Value
        {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class LocIDStringWithDataTypeAttribute
    {
        private StringWithDataTypeAttributeDataType dataTypeField;
        private string valueField;
        [System.Xml.Serialization.XmlAttribute]
        public StringWithDataTypeAttributeDataType DataType
        {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        [System.Xml.Serialization.XmlText]
        public string Value
        {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportParametersLayoutType
    {
        private GridLayoutDefinitionType itemField;
        [System.Xml.Serialization.XmlElement("GridLayoutDefinition")]
        public GridLayoutDefinitionType Item
        {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class GridLayoutDefinitionType
    {
        private object[] itemsField;
        private ItemsChoiceType5[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("NumberOfColumns", typeof(int)), System.Xml.Serialization.XmlElement("NumberOfRows", typeof(int)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportParametersType
    {
        private ReportParameterType[] reportParameterField;
        [System.Xml.Serialization.XmlElement("ReportParameter")]
        public ReportParameterType[] ReportParameter
        {
            get {
                return this.reportParameterField;
            }
            set {
                this.reportParameterField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportParameterType
    {
        private string nameField;
        private object[] itemsField;
        private ItemsChoiceType3[] itemsElementNameField;
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("AllowBlank", typeof(bool)), System.Xml.Serialization.XmlElement("DataType", typeof(ReportParameterTypeDataType)), System.Xml.Serialization.XmlElement("MultiValue", typeof(bool)), System.Xml.Serialization.XmlElement("Nullable", typeof(bool)), System.Xml.Serialization.XmlElement("Prompt", typeof(StringLocIDType)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class StyleType
    {
        private object[] itemsField;
        private ItemsChoiceType11[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("BackgroundColor", typeof(string)), System.Xml.Serialization.XmlElement("Border", typeof(BorderType)), System.Xml.Serialization.XmlElement("BottomBorder", typeof(BorderType)), System.Xml.Serialization.XmlElement("Color", typeof(string)), System.Xml.Serialization.XmlElement("FontFamily", typeof(string)), System.Xml.Serialization.XmlElement("FontSize", typeof(string)), System.Xml.Serialization.XmlElement("FontWeight", typeof(string)), System.Xml.Serialization.XmlElement("PaddingBottom", typeof(string)), System.Xml.Serialization.XmlElement("PaddingLeft", typeof(string)), System.Xml.Serialization.XmlElement("PaddingRight", typeof(string)), System.Xml.Serialization.XmlElement("PaddingTop", typeof(string)), System.Xml.Serialization.XmlElement("TextAlign", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType11[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class BorderType
    {
        private object[] itemsField;
        private ItemsChoiceType9[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Color", typeof(string)), System.Xml.Serialization.XmlElement("Style", typeof(string)), System.Xml.Serialization.XmlElement("Width", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType9[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportSectionsType
    {
        private ReportSectionType[] reportSectionField;
        [System.Xml.Serialization.XmlElement("ReportSection")]
        public ReportSectionType[] ReportSection
        {
            get {
                return this.reportSectionField;
            }
            set {
                this.reportSectionField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportSectionType
    {
        private object[] itemsField;
        private ItemsChoiceType119[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Body", typeof(BodyType)), System.Xml.Serialization.XmlElement("Page", typeof(PageType)), System.Xml.Serialization.XmlElement("Width", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType119[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class BodyType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("Height", typeof(string)), System.Xml.Serialization.XmlElement("ReportItems", typeof(ReportItemsType)), System.Xml.Serialization.XmlElement("Style", typeof(StyleType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ReportItemsType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("Tablix", typeof(TablixType)), System.Xml.Serialization.XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class PageType
    {
        private object[] itemsField;
        private ItemsChoiceType77[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("BottomMargin", typeof(string)), System.Xml.Serialization.XmlElement("ColumnSpacing", typeof(string)), System.Xml.Serialization.XmlElement("LeftMargin", typeof(string)), System.Xml.Serialization.XmlElement("PageFooter", typeof(PageSectionType)), System.Xml.Serialization.XmlElement("PageHeader", typeof(PageSectionType)), System.Xml.Serialization.XmlElement("PageHeight", typeof(string)), System.Xml.Serialization.XmlElement("PageWidth", typeof(string)), System.Xml.Serialization.XmlElement("RightMargin", typeof(string)), System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlElement("TopMargin", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType77[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class PageSectionType
    {
        private object[] itemsField;
        private ItemsChoiceType76[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Height", typeof(string)), System.Xml.Serialization.XmlElement("PrintOnFirstPage", typeof(bool)), System.Xml.Serialization.XmlElement("PrintOnLastPage", typeof(bool)), System.Xml.Serialization.XmlElement("ReportItems", typeof(ReportItemsType)), System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType76[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TextboxType
    {
        private string nameField;
        private object[] itemsField;
        private ItemsChoiceType21[] itemsElementNameField;
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("CanGrow", typeof(bool)), System.Xml.Serialization.XmlElement("Height", typeof(string)), System.Xml.Serialization.XmlElement("KeepTogether", typeof(bool)), System.Xml.Serialization.XmlElement("Left", typeof(string)), System.Xml.Serialization.XmlElement("Paragraphs", typeof(ParagraphsType)), System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlElement("Top", typeof(string)), System.Xml.Serialization.XmlElement("Width", typeof(string)), System.Xml.Serialization.XmlElement("ZIndex", typeof(uint)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType21[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ParagraphsType
    {
        private ParagraphType[] paragraphField;
        [System.Xml.Serialization.XmlElement("Paragraph")]
        public ParagraphType[] Paragraph
        {
            get {
                return this.paragraphField;
            }
            set {
                this.paragraphField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class ParagraphType
    {
        private object[] itemsField;
        private ItemsChoiceType19[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlElement("TextRuns", typeof(TextRunsType)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType19[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TextRunsType
    {
        private TextRunType[] textRunField;
        [System.Xml.Serialization.XmlElement("TextRun")]
        public TextRunType[] TextRun
        {
            get {
                return this.textRunField;
            }
            set {
                this.textRunField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TextRunType
    {
        private object[] itemsField;
        private ItemsChoiceType18[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlElement("Value", typeof(LocIDStringWithDataTypeAttribute)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType18[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixType
    {
        private string nameField;
        private object[] itemsField;
        private ItemsChoiceType84[] itemsElementNameField;
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("DataSetName", typeof(string)), System.Xml.Serialization.XmlElement("Height", typeof(string)), System.Xml.Serialization.XmlElement("Left", typeof(string)), System.Xml.Serialization.XmlElement("Style", typeof(StyleType)), System.Xml.Serialization.XmlElement("TablixBody", typeof(TablixBodyType)), System.Xml.Serialization.XmlElement("TablixColumnHierarchy", typeof(TablixHierarchyType)), System.Xml.Serialization.XmlElement("TablixRowHierarchy", typeof(TablixHierarchyType)), System.Xml.Serialization.XmlElement("Top", typeof(string)), System.Xml.Serialization.XmlElement("Width", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType84[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixBodyType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("TablixColumns", typeof(TablixColumnsType)), System.Xml.Serialization.XmlElement("TablixRows", typeof(TablixRowsType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixColumnsType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("TablixColumn", typeof(TablixColumnType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixColumnType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("Width", typeof(string))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixRowsType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("TablixRow", typeof(TablixRowType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixRowType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("Height", typeof(string)), System.Xml.Serialization.XmlElement("TablixCells", typeof(TablixCellsType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixCellsType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("TablixCell", typeof(TablixCellType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixCellType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("CellContents", typeof(CellContentsType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class CellContentsType
    {
        private object[] itemsField;
        private ItemsChoiceType82[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Textbox", typeof(TextboxType)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType82[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixHierarchyType
    {
        private object[] itemsField;
        [System.Xml.Serialization.XmlElement("TablixMembers", typeof(TablixMembersType))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixMembersType
    {
        private TablixMemberType[] tablixMemberField;
        [System.Xml.Serialization.XmlElement("TablixMember")]
        public TablixMemberType[] TablixMember
        {
            get {
                return this.tablixMemberField;
            }
            set {
                this.tablixMemberField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class TablixMemberType
    {
        private object[] itemsField;
        private ItemsChoiceType83[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement("Group", typeof(GroupType)), System.Xml.Serialization.XmlElement("KeepWithGroup", typeof(TablixMemberTypeKeepWithGroup)), System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("ItemsElementName"), System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType83[] ItemsElementName
        {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class GroupType
    {
        private string nameField;
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType
    {
        ConnectString,
        DataProvider,
        IntegratedSecurity,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType1
    {
        CommandText,
        CommandType,
        DataSourceName,
        Timeout,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType3
    {
        AllowBlank,
        DataType,
        MultiValue,
        Nullable,
        Prompt,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType5
    {
        NumberOfColumns,
        NumberOfRows,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType9
    {
        Color,
        Style,
        Width,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType11
    {
        BackgroundColor,
        Border,
        BottomBorder,
        Color,
        FontFamily,
        FontSize,
        FontWeight,
        PaddingBottom,
        PaddingLeft,
        PaddingRight,
        PaddingTop,
        TextAlign,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType18
    {
        Style,
        Value,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType19
    {
        Style,
        TextRuns,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType21
    {
        CanGrow,
        Height,
        KeepTogether,
        Left,
        Paragraphs,
        Style,
        Top,
        Width,
        ZIndex,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType76
    {
        Height,
        PrintOnFirstPage,
        PrintOnLastPage,
        ReportItems,
        Style,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType77
    {
        BottomMargin,
        ColumnSpacing,
        LeftMargin,
        PageFooter,
        PageHeader,
        PageHeight,
        PageWidth,
        RightMargin,
        Style,
        TopMargin,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType82
    {
        Textbox,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType83
    {
        Group,
        KeepWithGroup,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType84
    {
        DataSetName,
        Height,
        Left,
        Style,
        TablixBody,
        TablixColumnHierarchy,
        TablixRowHierarchy,
        Top,
        Width,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType119
    {
        Body,
        Page,
        Width,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition", IncludeInSchema=false), System.Runtime.InteropServices.ComVisible(false)]
    public enum ItemsChoiceType120
    {
        Author,
        AutoRefresh,
        Classes,
        Code,
        CodeModules,
        ConsumeContainerWhitespace,
        CustomProperties,
        DataElementName,
        DataElementStyle,
        DataSchema,
        DataSets,
        DataSources,
        DataTransform,
        DeferVariableEvaluation,
        Description,
        EmbeddedImages,
        InitialPageName,
        Language,
        ReportParametersLayout,
        ReportSections,
        Variables,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum StringWithDataTypeAttributeDataType
    {
        Boolean,
        [System.Xml.Serialization.XmlEnum("DateTime")]
        Date,
        Integer,
        Float,
        String,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum QueryTypeCommandType
    {
        Text,
        StoredProcedure,
        TableDirect,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum ReportDataElementStyle
    {
        Attribute,
        Element,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum ReportParameterTypeDataType
    {
        Boolean,
        DateTime,
        Integer,
        Float,
        String,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum TablixTypeLayoutDirection
    {
        LTR,
        RTL,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum TablixMemberTypeKeepWithGroup
    {
        None,
        Before,
        After,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum GroupTypeDataElementOutput
    {
        Output,
        NoOutput,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum DataSetTypeAccentSensitivity
    {
        True,
        False,
        Auto,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum DataSetTypeCaseSensitivity
    {
        True,
        False,
        Auto,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum DataSetTypeInterpretSubtotalsAsDetails
    {
        True,
        False,
        Auto,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum DataSetTypeKanatypeSensitivity
    {
        True,
        False,
        Auto,
    }
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public enum DataSetTypeWidthSensitivity
    {
        True,
        False,
        Auto,
    }
}
