#pragma warning disable 1591

namespace Rdl {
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
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum ReportDataElementStyle {
        AttributeNormal,
        ElementNormal,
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
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum SortByTypeDirection {
        Ascending,
        Descending,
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
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public enum TitleTypePosition {
        Center,
        Near,
        Far,
    }
}
