namespace RDL2010
{
    [System.Serializable, System.Diagnostics.DebuggerStepThrough, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class FieldType
    {
        private object[] itemsField;
        private string nameField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlAnyElement, System.Xml.Serialization.XmlElement("DataField", typeof(string)), System.Xml.Serialization.XmlElement("Value", typeof(StringWithDataTypeAttribute))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute(DataType="normalizedString")]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
    public class FieldsType
    {
        private FieldType[] fieldField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlElement("Field")]
        public FieldType[] Field
        {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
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
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class DataSetType
    {
        private object[] itemsField;
        private string nameField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlAnyElement, System.Xml.Serialization.XmlElement("AccentSensitivity", typeof(DataSetTypeAccentSensitivity)), System.Xml.Serialization.XmlElement("CaseSensitivity", typeof(DataSetTypeCaseSensitivity)), System.Xml.Serialization.XmlElement("Collation", typeof(string)), System.Xml.Serialization.XmlElement("Fields", typeof(FieldsType)), System.Xml.Serialization.XmlElement("Filters", typeof(FiltersType)), System.Xml.Serialization.XmlElement("InterpretSubtotalsAsDetails", typeof(DataSetTypeInterpretSubtotalsAsDetails)), System.Xml.Serialization.XmlElement("KanatypeSensitivity", typeof(DataSetTypeKanatypeSensitivity)), System.Xml.Serialization.XmlElement("Query", typeof(QueryType)), System.Xml.Serialization.XmlElement("SharedDataSet", typeof(SharedDataSetType)), System.Xml.Serialization.XmlElement("WidthSensitivity", typeof(DataSetTypeWidthSensitivity))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute(DataType="normalizedString")]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class DataSetsType
    {
        private DataSetType[] dataSetField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlElement("DataSet")]
        public DataSetType[] DataSet
        {
            get {
                return this.dataSetField;
            }
            set {
                this.dataSetField = value;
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
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class DataSourceType
    {
        private object[] itemsField;
        private string nameField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlAnyElement, System.Xml.Serialization.XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType)), System.Xml.Serialization.XmlElement("DataSourceReference", typeof(string)), System.Xml.Serialization.XmlElement("Transaction", typeof(bool))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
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
    [System.Serializable, System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.1432"), System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"), System.Runtime.InteropServices.ComVisible(false)]
    public class DataSourcesType
    {
        private DataSourceType[] dataSourceField;
        private System.Xml.XmlAttribute[] anyAttrField;
        [System.Xml.Serialization.XmlElement("DataSource")]
        public DataSourceType[] DataSource
        {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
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
}
