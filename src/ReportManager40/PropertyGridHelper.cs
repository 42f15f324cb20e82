/*
 * Lets a property grid show and edit values that are kept in PropertySpec objects rather than in
 * real class properties. A CPropertyDescriptor wraps one spec: it reads the spec's category, name,
 * visibility, read-only flag and converter, and reads and writes the spec's Value. In child mode
 * it instead forwards value calls to a wrapped descriptor, passing the spec's ComponentType as the
 * component. Modal UITypeEditors open the report dialogs for input sets, page setup, text captions
 * and table columns. CheckIntVlaue and CheckFloatVlaue hold string input to an inclusive range.
 * Three ComboBoxItemTypeConvert subclasses fill an inherited integer-keyed table with localized
 * resource strings.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace ReportManager40
{
    /// <summary>
    /// PropertySpec类，用于扩充Design.PropertyDescriptor.生成智能属性
    /// </summary>
    internal class PropertySpec
    {
        /// <summary>
        /// 维护属性值
        /// </summary>
        protected string sDescription = string.Empty;
        // Default-constructor
        /// <summary>
        /// PropertySpec类的缺省构造函数,name为属性名,type为属性类型
        /// </summary>
        public PropertySpec(string name, Type type)
        {
            // This spec keeps the field defaults: Category is an empty string and Visible is true,
            // so the grid shows it without a category heading.
            sName = name;
            propertyType = type;
        }

        ///	<summary>
        ///	PropertySpec的构造函数
        ///	</summary>
        /// <remarks>有四个参数,都是类型string,
        /// name为属性名,
        /// description为属性描述,
        /// type为属性类型
        /// </remarks>
        ///	<param name="name">string</param>
        ///	<param name="description">string</param>
        ///	<param name="type">Type</param>
        public PropertySpec(string name, string description, Type type)
        {
            // Category stays empty, so the descriptor name built from Category + Name is just the
            // name.
            sName = name;
            sDescription = description;
            propertyType = type;
        }

        ///	<summary>
        ///	PropertySpec的构造函数
        ///	</summary>
        /// <remarks>有五个参数,都是类型string,
        /// 第一个参数为分类,第二个参数为属性名,
        /// 第三个参数为属性描述,第四个为属性类型
        /// </remarks>
        ///	<param name="category">string</param>
        ///	<param name="name">string</param>
        ///	<param name="description">string</param>
        ///	<param name="type">Type</param>
        public PropertySpec(string category, string name, string description, Type type)
        {
            // With category "Page" and name "Width", a CPropertyDescriptor built from this spec
            // gets the base name "PageWidth", while its DisplayName stays "Width".
            sCategory = category;
            sName = name;
            sDescription = description;
            propertyType = type;
        }

        ///	<summary>
        ///	PropertySpec的构造函数
        ///	</summary>
        /// <remarks>有五个参数,都是类型string,
        /// 第一个参数为分类,第二个参数为属性名,
        /// 第三个参数为属性描述,第四个为属性类型,
        /// 第五个参数决定此项是否可见
        /// </remarks>
        ///	<param name="category">string</param>
        ///	<param name="name">string</param>
        ///	<param name="description">string</param>
        ///	<param name="type">Type</param>
        ///	<param name="visible">bool</param>
        public PropertySpec(string category, string name, string description, Type type, bool visible)
        {
            // Passing false for visible makes CPropertyDescriptor.IsBrowsable return false, so the
            // grid does not list the property.
            sCategory = category;
            sName = name;
            sDescription = description;
            propertyType = type;
            isVisable = visible;
        }

        /// <summary>
        /// 获取或者设置属性种类
        /// </summary>
        public string Category
        {
            get { return sCategory; }
            set { sCategory = value; }
        }

        /// <summary>
        /// 获取或者设置属性名
        /// </summary>
        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        /// <summary>
        /// 获取或者设置属性描述
        /// </summary>
        public string Description
        {
            get { return sDescription; }
            set { sDescription = value; }
        }

        /// <summary>
        /// 获取或者设置此项属性是否可见
        /// </summary>
        public bool Visible
        {
            // CPropertyDescriptor.IsBrowsable returns this value directly.
            get { return isVisable; }
            set { isVisable = value; }
        }

        /// <summary>
        /// 获取或者设置此属性能否可修改
        /// </summary>
        public bool ReadOnly
        {
            // CPropertyDescriptor.IsReadOnly returns this value directly.
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        /// <summary>
        /// 获取或者设置属性的转换接口
        /// </summary>
        public TypeConverter Converter
        {
            // When set, CPropertyDescriptor.Converter returns this converter ahead of the one for
            // the value's type.
            get { return typeConverter; }
            set { typeConverter = value; }
        }

        /// <summary>
        /// 获取或者设置属性的编辑结果
        /// </summary>
        public object Value
        {
            // For a non-child descriptor this is the value store itself: GetValue returns it,
            // SetValue overwrites it, and CanResetValue is false while it is null.
            get { return oValue; }
            set { oValue = value; }
        }

        /// <summary>
        /// 获取或者设置属性的编辑器
        /// </summary>
        public EditorAttribute Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        /// <summary>
        /// 获取或者设置属性类型
        /// </summary>
        public Type PropertyType
        {
            // CPropertyDescriptor.PropertyType reports this type unless Value holds a
            // PropertyTable or this is null.
            get { return propertyType; }
            set { propertyType = value; }
        }

        /// <summary>
        /// 获取或者设置属性的默认值
        /// </summary>
        public DefaultValueAttribute Def
        {
            // ResetValue restores Def.Value, and ShouldSerializeValue compares the current value
            // with it; a null Def means no default.
            get { return def; }
            set { def = value; }
        }

        /// <summary>
        /// 获取或者设置属性是否为国际化
        /// </summary>
        public bool IsLocalizable
        {
            get { return isLocalizable; }
            set { isLocalizable = value; }
        }

        /// <summary>
        /// 获取或者设置属性类型名
        /// </summary>
        public Type ComponentType
        {
            // Child descriptors pass this Type object as the component argument of the wrapped
            // descriptor's calls. Non-child descriptors report it from ComponentType when it is
            // not null.
            get { return componentType; }
            set { componentType = value; }
        }

        /// <summary>
        /// 获取或者设置此属性是否为子属性
        /// </summary>
        public bool IsChild
        {
            // CPropertyDescriptor takes its child mode from its own constructor argument and does
            // not read this flag.
            get { return isChild; }
            set { isChild = value; }
        }

        /// <summary>
        /// 获取或者设置扩充数据
        /// </summary>
        public object ExtendData
        {
            get { return extendData; }
            set { extendData = value; }
        }

        // Fields
        private string sCategory = string.Empty;
        private string sName = string.Empty;
        /// <summary>
        /// Visible by default, so only the five-argument constructor or the Visible setter can hide
        /// a spec.
        /// </summary>
        private bool isVisable = true;
        private EditorAttribute editor;
        private bool isReadOnly;
        /// <summary>
        /// Starts null, so a new spec cannot be reset and is not serialized until a value is
        /// assigned.
        /// </summary>
        private object oValue;
        private TypeConverter typeConverter;
        /// <summary>
        /// Protected so that derived specs can read the type directly.
        /// </summary>
        protected Type propertyType;
        private bool isLocalizable;
        private DefaultValueAttribute def;
        private Type componentType;
        private bool isChild;
        private object extendData;

    }


    // CPropertyDescriptor
    /// <summary>
    /// CPropertyDescriptor的实现，形成PropertyDescriptor派生类
    /// </summary>
    internal sealed class CPropertyDescriptor : PropertyDescriptor
    {
        // Fields
        private PropertySpec m_Property = null;
        /// <summary>
        /// 维护PropertyDescriptor
        /// </summary>
        private System.ComponentModel.PropertyDescriptor basePropertyDescriptor;
        /// <summary>
        /// Chooses between the two behaviours of every value member: true forwards to
        /// basePropertyDescriptor, false works on m_Property.
        /// </summary>
        private bool m_isChild = false;

        /// <summary>
        /// CPropertyDescriptor构造函数
        /// </summary>
        /// <remarks>参数为PropertySpec,Attribute及Child,形成CPropertyDescriptor对象</remarks>
        /// <param name="property">PropertySpec</param>
        /// <param name="attrs">Attribute</param>
        /// <param name="child">bool</param>
        public CPropertyDescriptor(ref PropertySpec property, Attribute[] attrs, bool child)
            : base(property.Category + property.Name, attrs)
        {
            // The ref parameter is never reassigned, so the caller's variable keeps its spec. Only
            // the reference is stored, so later changes to the spec show up in the grid.
            // basePropertyDescriptor stays null here, so this constructor is only usable with
            // child set to false.
            this.m_Property = property;
            m_isChild = child;
        }

        /// <summary>
        /// CPropertyDescriptor构造函数
        /// </summary>
        /// <remarks>参数为基础PropertyDescriptor,PropertySpec及Child,形成CPropertyDescriptor对象</remarks>
        /// <param name="basePropertyDescriptor">PropertyDescriptor</param>
        /// <param name="value">PropertySpec</param>
        /// <param name="child">bool</param>
        public CPropertyDescriptor(System.ComponentModel.PropertyDescriptor basePropertyDescriptor, PropertySpec value, bool child)
            : base(basePropertyDescriptor)
        {
            // base(basePropertyDescriptor) copies the wrapped descriptor's name and attributes.
            // This is the only constructor that sets basePropertyDescriptor, so child mode depends
            // on it.
            m_isChild = child;
            this.m_Property = value;
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        /// <summary>
        /// 返回描述符名称
        /// </summary>
        /// <remarks>重载CPropertyDescriptor.ToString</remarks>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Returns the same fixed text for every instance, with no property name in it.
            return "CPropertyDescriptor";
        }

        /// <summary>
        /// 确认在重置时该属性是否被触发改变的方法
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.CanResetValue</remarks>
        /// <param name="component">object</param>
        /// <returns>bool</returns>
        public override bool CanResetValue(object component)
        {
            // In child mode the wrapped descriptor receives the spec's ComponentType as its
            // component, not the component the grid passes in.
            if (m_isChild)
            {
                return basePropertyDescriptor.CanResetValue(m_Property.ComponentType);
            }
            else
            {
                // A non-child spec can be reset whenever it holds a value, even one equal to its
                // default.
                if (m_Property.Value == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取指定对象当前值的方法
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.GetValue</remarks>
        /// <param name="component">object</param>
        /// <returns>object</returns>
        public override object GetValue(object component)
        {
            // Non-child reads ignore the component argument, because the value lives in the spec.
            if (m_isChild)
            {
                return basePropertyDescriptor.GetValue(m_Property.ComponentType);
            }
            else
            {
                return m_Property.Value;
            }
        }

        /// <summary>
        /// 将属性值还原为其缺省值的方法
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.ResetValue</remarks>
        /// <param name="component">object</param>
        public override void ResetValue(object component)
        {
            // Child mode passes the reset to the wrapped descriptor. Otherwise the reset runs
            // through SetValue, so it follows the same storage rules as an edit from the grid.
            if (m_isChild)
            {
                basePropertyDescriptor.ResetValue(m_Property.ComponentType);
            }
            else
            {
                // The spec's default value is restored; a spec without one keeps its value.
                SetValue(m_Property.ComponentType, m_Property.Def != null ? m_Property.Def.Value : m_Property.Value);
            }
        }

        /// <summary>
        /// 设置属性值的方法
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.SetValue</remarks>
        /// <param name="component">object</param>
        /// <param name="value">object</param>
        public override void SetValue(object component, object value)
        {
            // Child writes go to the wrapped descriptor with the spec's ComponentType as the
            // target.
            if (m_isChild)
            {
                basePropertyDescriptor.SetValue(m_Property.ComponentType, value);
            }
            else
            {
                // Non-child writes replace the spec's Value in place, so every descriptor sharing
                // this spec sees the new value.
                m_Property.Value = value;
            }
        }

        /// <summary>
        /// 确定属性的值是否要序列化的方法
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.ShouldSerializeValue</remarks>
        /// <param name="component">object</param>
        /// <returns>bool</returns>
        public override bool ShouldSerializeValue(object component)
        {
            // Child mode asks the wrapped descriptor. Otherwise the value is compared with the
            // spec's default.
            if (m_isChild)
                return basePropertyDescriptor.ShouldSerializeValue(m_Property.ComponentType);
            else
            {
                object currentValue = GetValue(component);

                // Without a value there is nothing to serialize. For example, with Def 10, a value
                // of 10 gives false, a value of 12 gives true, and with no Def any non-null value
                // such as 5 gives true.
                if (currentValue == null)
                {
                    return false;
                }
                if (m_Property.Value == null && currentValue == null)
                    return false;
                // A value differs from the spec's default value, or from none when no default is set.
                return !(currentValue.Equals(m_Property.Def != null ? m_Property.Def.Value : null));
            }
        }

        /// <summary>
        /// 分析属性的类型
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.ComponentType</remarks>
        public override Type ComponentType
        {
            // Tells the grid which type the property belongs to.
            get
            {
                if (m_isChild)
                {
                    return basePropertyDescriptor.ComponentType;
                }
                else
                {
                    // When the spec names no component type, the runtime type of the spec object
                    // itself is reported.
                    if (m_Property.ComponentType != null)
                    {
                        return m_Property.ComponentType;
                    }
                    return this.m_Property.GetType();
                }
            }
        }

        /// <summary>
        /// 分析属性的类型
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.PropertyType</remarks>
        public override Type PropertyType
        {
            // Checked in order: the wrapped descriptor in child mode, then the declared type, then
            // the runtime type of Value, then string.
            get
            {
                if (m_isChild)
                {
                    return basePropertyDescriptor.PropertyType;
                }
                // The declared type is skipped when Value holds a PropertyTable. For example, a
                // spec declared as int whose Value is a PropertyTable reports the value's runtime
                // type.
                if (m_Property.PropertyType != null && !(m_Property.Value is PropertyTable))
                {
                    return m_Property.PropertyType;
                }
                if (this.m_Property.Value != null)
                {
                    return this.m_Property.Value.GetType();
                }
                // With no declared type and no value, "null".GetType() yields typeof(string), so
                // the grid edits the property as text.
                return "null".GetType();
            }
        }

        /// <summary>
        /// 分析属性的种类
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.Category</remarks>
        public override string Category
        {
            get
            {
                // Category, Description, DisplayName, IsBrowsable, IsReadOnly and IsLocalizable
                // come from the spec in both modes, even when value calls are forwarded.
                return m_Property.Category;
            }
        }

        /// <summary>
        /// 分析属性的描述
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.Description</remarks>
        public override string Description
        {
            get
            {
                return m_Property.Description;
            }
        }

        /// <summary>
        /// 分析属性的显示名
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.DisplayName</remarks>
        public override string DisplayName
        {
            // The plain spec name is shown, not the Category + Name string passed to the base
            // constructor.
            get
            {
                return m_Property.Name;
            }
        }

        /// <summary>
        /// 指示可浏览属性的状态的属性
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.IsBrowsable</remarks>
        public override bool IsBrowsable
        {
            get
            {
                return m_Property.Visible;
            }
        }

        /// <summary>
        /// 指示属性编辑状态的属性
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.IsReadOnly</remarks>
        public override bool IsReadOnly
        {
            get
            {
                return m_Property.ReadOnly;
            }
        }

        /// <summary>
        /// 指示属性转换状态的属性
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.Converter</remarks>
        public override TypeConverter Converter
        {
            // The last fallback, base.Converter, applies only when the spec has no converter and
            // no value.
            get
            {
                // The converter set on the spec, else the one of the current value's type.
                return m_Property.Converter != null ? m_Property.Converter : (m_Property.Value != null ? TypeDescriptor.GetConverter(m_Property.Value) : base.Converter);
            }
        }

        /// <summary>
        /// 指示属性国际化状态的属性
        /// </summary>
        /// <remarks>重载System.ComponentModel.PropertyDescriptor.IsLocalizable</remarks>
        public override bool IsLocalizable
        {
            get
            {
                return m_Property.IsLocalizable;
            }
        }
    }

    /// <summary>
    /// 扩充输入集的属性类
    /// </summary>
    internal class SubPropertiesInputSets
    {
        /// <summary>
        /// 报表窗口
        /// </summary>
        public Object parentForm = null;
        /// <summary>
        /// 标题段类型
        /// </summary>
        public SectionType type;
        /// <summary>
        /// 获取或设置输入集属性字符串
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Matches only these exact UI culture names. A culture such as "en-US" falls through
            // to base.ToString, which gives the type's full name. The grid shows this text in the
            // value cell.
            switch (System.Globalization.CultureInfo.CurrentUICulture.Name)
            {
                case "zh-CN": return "(集合)";
                case "en": return "(Collection)";
                case "zh-TW": return "(集合)";
            }
            return base.ToString();
        }
    }

    /// <summary>
    /// 设置输入集属性的编辑过程
    /// </summary>
    /// <remarks>从UITypeEditor继承得到,模式对话框</remarks>
    internal class SubUIEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取编辑模式
        /// </summary>
        /// <remarks>重载UITypeEditor.GetEditStyle</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>编辑模式</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal style makes the grid show a button that calls EditValue.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑属性值
        /// </summary>
        /// <remarks>重载UITypeEditor.EditValue</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            // The editor service is only checked for presence; the dialog is opened with
            // ShowDialog, not through the service.
            IWindowsFormsEditorService editorService =
                (IWindowsFormsEditorService)
                provider.GetService(
                typeof(IWindowsFormsEditorService));
            if (editorService != null && value != null)
            {
                // Both casts assume the grid row comes from a CPropertyDescriptor and holds a
                // SubPropertiesInputSets; any other type throws InvalidCastException.
                CPropertyDescriptor descriptor = (CPropertyDescriptor)context.PropertyDescriptor;
                SubPropertiesInputSets sets = (SubPropertiesInputSets)value;

                // The dialog receives the section type of the input set being edited.
                FmEditExtraTexts ef = new FmEditExtraTexts(sets.type);
                ef.Text = descriptor.DisplayName;
                // parentForm must hold a ReportAttr, or be null, for this cast to succeed.
                ef.parentWnd = (ReportAttr)sets.parentForm;

                // The dialog result is not read.
                ef.ShowDialog();
                ef.Dispose();
            }

            // The same object comes back whatever happens in the dialog, so the grid sees no new
            // value from this editor.
            return value;
        }
    }

    //--------------------------------------------------------
    /// <summary>
    /// 设置页面属性的UITypeEditor
    /// </summary>
    internal class PageSetupEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取编辑模式
        /// </summary>
        /// <remarks>重载UITypeEditor.GetEditStyle</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>编辑模式</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal style gives the grid cell a button that opens the page setup dialog.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑页面属性值
        /// </summary>
        /// <remarks>重载UITypeEditor.EditValue</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            IWindowsFormsEditorService editorService =
                (IWindowsFormsEditorService)
                provider.GetService(typeof(IWindowsFormsEditorService));

            if (editorService != null && value != null)
            {
                CPropertyDescriptor descriptor = (CPropertyDescriptor)context.PropertyDescriptor;
                // The value must be a PageSetup; it is loaded into the dialog before the dialog is
                // shown.
                PageSetup pageSetup = (PageSetup)value;
                FmPageSetup ps = new FmPageSetup(0);
                ps.Text = descriptor.DisplayName;
                ps.FormBorderStyle = FormBorderStyle.FixedDialog;
                ps.SetData(pageSetup);
                // Only OK replaces the value with the dialog's data; Cancel or closing keeps the
                // original PageSetup.
                if (ps.ShowDialog() == DialogResult.OK)
                {
                    value = ps.GetData();
                }
                // GetData is read before Dispose, because the dialog cannot be used after it is
                // disposed.
                ps.Dispose();
            }
            return value;
        }
    }
    //--------------------------------------------------------
    /// <summary>
    /// 设置文字标题、文本框属性的UITypeEditor
    /// </summary>
    internal class TextCaptionEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取编辑模式
        /// </summary>
        /// <remarks>重载UITypeEditor.GetEditStyle</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>编辑模式</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Draws nothing; together with GetPaintValueSupported returning false, the grid shows no
        /// preview box beside the caption.
        /// </summary>
        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// 编辑属性值
        /// </summary>
        /// <remarks>重载UITypeEditor.EditValue</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService =
               (IWindowsFormsEditorService)
               provider.GetService(typeof(IWindowsFormsEditorService));
            // The grid's target object must be a PropertyTable; it holds the formatting data for
            // the caption outside the property value.
            PropertyTable owner = (PropertyTable)context.Instance;

            CPropertyDescriptor descriptor = (CPropertyDescriptor)context.PropertyDescriptor;

            // Extend data is keyed by the row's category and display name and is read before the
            // null checks. It must hold at least five digit characters for the parsing below.
            string sData = (string)owner.GetExtendData(descriptor.Category, descriptor.DisplayName);
            if (editorService != null && value != null)
            {
                FmTextCaption ctrl = new FmTextCaption();

                ctrl.Text = descriptor.DisplayName;
                ctrl.TextAttr.caption = (string)value;
                // Each format is one character parsed in place. For example, "30102" gives
                // dateFormat 3, timeFormat 0, pageNumFormat 1, totalPageFormat 0 and type 2. Every
                // field must stay a single digit, 0 to 9, to parse back the same way, because a
                // value of 10 would add a character and shift every later field.
                ctrl.TextAttr.dateFormat = Convert.ToInt32(sData.Substring(0, 1));
                ctrl.TextAttr.timeFormat = Convert.ToInt32(sData.Substring(1, 1));
                ctrl.TextAttr.pageNumFormat = Convert.ToInt32(sData.Substring(2, 1));
                ctrl.TextAttr.totalPageFormat = Convert.ToInt32(sData.Substring(3, 1));
                ctrl.TextAttr.type = (SectionType)Convert.ToInt32(sData.Substring(4, 1));

                // Only OK writes the caption and the rebuilt format string back; on Cancel both
                // stay as they were.
                if (ctrl.ShowDialog() == DialogResult.OK)
                {
                    value = ctrl.TextAttr.caption;
                    // The stored string is rebuilt from the four format fields and the section
                    // type in the same order. For example formats 1, 2, 3, 0 and type 5 give "12305".
                    sData = ctrl.TextAttr.dateFormat.ToString()
                        + ctrl.TextAttr.timeFormat.ToString()
                        + ctrl.TextAttr.pageNumFormat.ToString()
                        + ctrl.TextAttr.totalPageFormat.ToString()
                        + ((int)ctrl.TextAttr.type).ToString();

                    // The table is updated before the owner window is told, so the owner reads the
                    // new data when it handles the message.
                    owner.SetExtendData(descriptor.Category, descriptor.DisplayName, sData);

                    // A ReportAttr notifies the window in _parentHandle; any other instance is
                    // cast to TextAttr and notifies its _parent control, so another type throws
                    // InvalidCastException.
                    if (context.Instance is ReportAttr)
                    {
                        ReportAttr form = (ReportAttr)context.Instance;
                        PmReportManager.SendMessage(form._parentHandle, PmReportManager.UM_GET_DATA, 0, 0);
                    }
                    else
                    {
                        TextAttr textAttr = (TextAttr)context.Instance;
                        PmReportManager.SendMessage(textAttr._parent.Handle, PmReportManager.UM_GET_DATA, 0, 0);
                    }
                }
                // Disposed only after the caption and formats have been read back.
                ctrl.Dispose();
            }

            return value;
        }
    }

    /// <summary>
    /// 设置表格属性的UITypeEditor
    /// </summary>
    internal class EditorOfTable : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取编辑模式
        /// </summary>
        /// <remarks>重载UITypeEditor.GetEditStyle</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>编辑模式</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑表格属性值
        /// </summary>
        /// <remarks>重载UITypeEditor.EditValue</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService =
                (IWindowsFormsEditorService)
                provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService != null && value != null)
            {
                // The value must be a SubPropertiesInputSets whose parentForm holds a ReportAttr,
                // or the casts throw.
                SubPropertiesInputSets input = (SubPropertiesInputSets)value;

                FmEditColumns ctrl = new FmEditColumns();
                ctrl.parentWnd = (ReportAttr)input.parentForm;

                // Chart sections need an X data item first. An empty xAxisItem, or one equal to
                // Report.xAxis, counts as none chosen, and the value is returned without opening
                // the dialog.
                if (input.type == SectionType.Chart)
                {
                    if (ctrl.parentWnd.xAxisItem.Equals("") || ctrl.parentWnd.xAxisItem.Equals(Report.xAxis))
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select XDataItem First!");
                        return value;
                    }
                }
                // The section type is set before ShowDialog, so the dialog already has it when it
                // opens.
                ctrl._type = input.type;

                CultureInfo currentCulture = CultureInfo.CurrentUICulture;
                // Sets the dialog title for the three known UI culture names; any other culture
                // keeps the form's own title.
                switch (currentCulture.Name)
                {
                    case "zh-CN":
                        ctrl.Text = "数据项";
                        break;
                    case "en":
                        ctrl.Text = "DataItems";
                        break;
                    case "zh-TW":
                        ctrl.Text = "資料項目";
                        break;
                }
                // The result is ignored and the value is returned unchanged.
                ctrl.ShowDialog();
                ctrl.Dispose();
            }
            return value;
        }
    }
    /// <summary>
    /// TypeConvert转换数据类型
    /// </summary>
    internal class UIConverter : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取编辑模式
        /// </summary>
        /// <remarks>重载UITypeEditor.GetEditStyle</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>编辑模式</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // None means the grid shows no edit button, so EditValue is reached only if something
            // calls it directly.
            return System.Drawing.Design.UITypeEditorEditStyle.None;
        }
        /// <summary>
        /// Returns the value unchanged; a null value gives null.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (value != null)
            {
                return value;
            }
            return null;
        }
    }
    //================================================
    /// <summary>
    /// int型数据的转换接口
    /// </summary>
    internal class CheckIntVlaue : TypeConverter
    {
        /// <summary>
        /// Both bounds are inclusive: a value equal to Min or Max passes.
        /// </summary>
        int Max, Min;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <remarks>给定最大值和最小值</remarks>
        public CheckIntVlaue(int min, int max)
        {
            this.Max = max;
            this.Min = min;
        }

        /// <summary>
        /// 检查是否可以从当前类型转换为destinationType类型
        /// </summary>
        /// <remarks>重载TypeConverter.CanConvertTo</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="destinationType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string is added as a target type; other targets go to the base TypeConverter.
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 当前类型到destinationType类型的转换过程
        /// </summary>
        /// <remarks>
        /// 重载TypeConverter.ConvertTo
        /// 把int型数据转成string型
        /// </remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <param name="destinationType">Type</param>
        /// <returns>object</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Every failure in this method leads to the same range message, including parse errors
            // and errors from the base conversion.
            string rangeMessage = "";
            rangeMessage = "The scope of the value is:(" + Min.ToString() + "-" + Max.ToString() + ")";

            try
            {
                // Only a string on its way to string is checked; the original string is returned
                // as it was, not normalized.
                if ((destinationType == typeof(System.String)) && (value is System.String))
                {
                    // For example, with a range of 1 to 100, "150" fails the range check and "abc"
                    // fails to parse. Both throw "The scope of the value is:(1-100)".
                    int iValue = Convert.ToInt32(value);
                    if (iValue > Max || iValue < Min)
                    {
                        throw new System.ArgumentException(rangeMessage);
                    }
                    return value;
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch
            {
                throw new System.ArgumentException(rangeMessage);
            }
        }

        /// <summary>
        /// 检查是否可以从sourceType类型转换为当前类型
        /// </summary>
        /// <remarks>重载System.ComponentModel.TypeConverter.CanConvertFrom</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="sourceType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepting string lets the grid send typed text through ConvertFrom.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// string型转换为当前类型
        /// </summary>
        /// <remarks>重载System.ComponentModel.TypeConverter.ConvertFrom</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The message is built first so that the catch block can rethrow it for any error.
            string rangeMessage = "";
            rangeMessage = "The scope of the value is:(" + Min.ToString() + "-" + Max.ToString() + ")";
            try
            {
                if (value is string)
                {
                    // The result is a normalized string, not an int, so the stored value stays
                    // text. For example, " 007" parses to 7 and comes back as "7".
                    int iValue = Convert.ToInt32((string)value);
                    if (iValue > Max || iValue < Min)
                    {
                        throw new System.ArgumentException(rangeMessage);
                    }
                    return iValue.ToString();
                }
                // Input that is not a string is rejected with the same range message.
                throw new System.ArgumentException(rangeMessage);
            }
            catch
            {
                throw new System.ArgumentException(rangeMessage);
            }
        }
    }
    //===================================================================
    /// <summary>
    /// float型数据的转换接口
    /// </summary>
    internal class CheckFloatVlaue : TypeConverter
    {
        /// <summary>
        /// Both bounds are inclusive, as in CheckIntVlaue.
        /// </summary>
        float Max, Min;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <remarks>给定最大值和最小值</remarks>
        public CheckFloatVlaue(float min, float max)
        {
            this.Max = max;
            this.Min = min;
        }

        /// <summary>
        /// 检查是否可以从当前类型转换为destinationType类型
        /// </summary>
        /// <remarks>重载TypeConverter.CanConvertTo</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="destinationType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string is added as a target type; other targets go to the base TypeConverter.
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 当前类型到destinationType类型的转换过程
        /// </summary>
        /// <remarks>
        /// 重载TypeConverter.ConvertTo
        /// 把float型数据转成string型
        /// </remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <param name="destinationType">Type</param>
        /// <returns>object</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // As in the int version, every failure in this method turns into the range message.
            string rangeMessage = "";
            rangeMessage = "The scope of the value is:(" + Min.ToString() + "-" + Max.ToString() + ")";

            try
            {
                if ((destinationType == typeof(System.String)) && (value is System.String))
                {
                    // float.Parse uses the current culture's number format, so the decimal
                    // separator follows the user's settings.
                    float fPoint = float.Parse((string)value);
                    if (fPoint > Max || fPoint < Min)
                    {
                        throw new System.ArgumentException(rangeMessage);
                    }
                    // The string is returned as typed, not reformatted.
                    return value;
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch
            {
                throw new System.ArgumentException(rangeMessage);
            }
        }

        /// <summary>
        /// 检查是否可以从sourceType类型转换为当前类型
        /// </summary>
        /// <remarks>重载System.ComponentModel.TypeConverter.CanConvertFrom</remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="sourceType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepting string lets typed text reach ConvertFrom.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// string型转换为当前类型
        /// </summary>
        /// <remarks>
        /// 重载System.ComponentModel.TypeConverter.ConvertFrom
        /// </remarks>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <returns>object</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string rangeMessage = "";
            rangeMessage = "The scope of the value is:(" + Min.ToString() + "-" + Max.ToString() + ")";
            try
            {
                if (value is string)
                {
                    // With a range of 0 to 10, "2.50" parses to 2.5 and comes back as "2.5", while
                    // "11" throws the range message.
                    float fPoint = float.Parse((string)value);
                    if (fPoint > Max || fPoint < Min)
                    {
                        throw new System.ArgumentException(rangeMessage);
                    }
                    return fPoint.ToString();
                }
                // Input that is not a string is rejected with the same range message.
                throw new System.ArgumentException(rangeMessage);
            }
            catch
            {
                throw new System.ArgumentException(rangeMessage);
            }
        }
    }
    //-------------------------------------------------------------------------
    #region 下拉框控件关联数据类型转换CBLineType

    /// <summary>
    /// 下拉框控件关联数据类型：LineType(线型)
    /// </summary>
    internal class CBLineType : ComboBoxItemTypeConvert
    {
        /// <summary>
        /// Kept from the last GetConvertHash call that had a parent, so ChangeItems can reload the
        /// texts without one.
        /// </summary>
        private System.Resources.ResourceManager _resManager = null;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="parent">父窗口</param>
        /// <param name="items">项目</param>
        public CBLineType(object parent, string[] items)
        {
            // The table is filled during construction, so the converter has its entries as soon as
            // it exists.
            GetConvertHash(parent, items);
        }

        /// <summary>
        /// 得到下拉框控件关联数据类型转换的Hash表
        /// </summary>
        /// <param name="parent">组织资源管理器(this指针)</param>
        public override void GetConvertHash(object parent, string[] items)
        {
            // Clearing first means a repeated call starts from an empty table. A null parent
            // leaves the table empty and _resManager unset.
            _hash.Clear();
            if (parent == null)
            {
                return;
            }

            // Strings are looked up in the resources named after the parent's runtime type, so the
            // parent must be an instance of the type that owns these resource entries.
            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager(parent.GetType());
            _resManager = resManager;

            // The integer keys are the stored line-type values and the strings are the localized
            // texts shown in the drop-down, from none at 3 down to dotted at 0.
            _hash.Add(3, resManager.GetString("IDS_LINE_NONE", CultureInfo.CurrentUICulture));
            _hash.Add(2, resManager.GetString("IDS_LINE_SOLID", CultureInfo.CurrentUICulture));
            _hash.Add(1, resManager.GetString("IDS_LINE_DASHED", CultureInfo.CurrentUICulture));
            _hash.Add(0, resManager.GetString("IDS_LINE_DOTTED", CultureInfo.CurrentUICulture));
        }

        /// <summary>
        /// Rebuilds the same four entries in the current UI culture, for example after the language
        /// is switched. GetConvertHash must have run with a non-null parent first, or _resManager
        /// is null.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();

            _hash.Add(3, _resManager.GetString("IDS_LINE_NONE", CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_LINE_SOLID", CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_LINE_DASHED", CultureInfo.CurrentUICulture));
            _hash.Add(0, _resManager.GetString("IDS_LINE_DOTTED", CultureInfo.CurrentUICulture));
        }
    }

    #endregion

    #region 下拉框控件关联数据类型转换TableAutoFormat
    /// <summary>
    /// 下拉框控件关联数据类型：TableAutoFormat(表格样式)
    /// </summary>
    internal class TableAutoFormat : ComboBoxItemTypeConvert
    {
        /// <summary>
        /// Kept from GetConvertHash so that ChangeItems can reload the texts in another culture.
        /// </summary>
        private System.Resources.ResourceManager _resManager = null;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="parent">父窗口</param>
        /// <param name="items">项目</param>
        public TableAutoFormat(object parent, string[] items)
        {
            GetConvertHash(parent, items);
        }

        /// <summary>
        /// 得到下拉框控件关联数据类型转换的Hash表
        /// </summary>
        /// <param name="parent">组织资源管理器(this指针)</param>
        public override void GetConvertHash(object parent, string[] items)
        {
            // Clearing first avoids duplicate-key errors from Add when the table is rebuilt; a
            // null parent leaves the table empty.
            _hash.Clear();
            if (parent == null)
            {
                return;
            }

            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager(parent.GetType());
            _resManager = resManager;

            // Keys 3 to 0 are the stored table-format values, each paired with its localized
            // drop-down text.
            _hash.Add(3, resManager.GetString("IDS_TABAF_SIMPLE", CultureInfo.CurrentUICulture));
            _hash.Add(2, resManager.GetString("IDS_TABAF_PROF", CultureInfo.CurrentUICulture));
            _hash.Add(1, resManager.GetString("IDS_TABAF_GRID", CultureInfo.CurrentUICulture));
            _hash.Add(0, resManager.GetString("IDS_TABAF_NORMAL", CultureInfo.CurrentUICulture));
        }

        /// <summary>
        /// Reloads the four texts in the current UI culture; this needs a prior GetConvertHash call
        /// with a non-null parent.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();

            _hash.Add(3, _resManager.GetString("IDS_TABAF_SIMPLE", CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_TABAF_PROF", CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_TABAF_GRID", CultureInfo.CurrentUICulture));
            _hash.Add(0, _resManager.GetString("IDS_TABAF_NORMAL", CultureInfo.CurrentUICulture));
        }
    }

    #endregion

    #region 下拉框控件关联数据类型转换CBGradientType
    /// <summary>
    /// 下拉框控件关联数据类型：GradientType(渐变样式)
    /// </summary>
    internal class CBGradientType : ComboBoxItemTypeConvert
    {
        /// <summary>
        /// Kept from GetConvertHash so that ChangeItems can reload the texts in another culture.
        /// </summary>
        private System.Resources.ResourceManager _resManager = null;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="parent">父窗口</param>
        /// <param name="items">项目</param>
        public CBGradientType(object parent, string[] items)
        {
            GetConvertHash(parent, items);
        }

        /// <summary>
        /// 得到下拉框控件关联数据类型转换的Hash表
        /// </summary>
        /// <param name="parent">组织资源管理器(this指针)</param>
        public override void GetConvertHash(object parent, string[] items)
        {
            // Clearing first avoids duplicate-key errors from Add; a null parent leaves the table
            // empty.
            _hash.Clear();
            if (parent == null)
            {
                return;
            }

            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager(parent.GetType());
            _resManager = resManager;

            // Eight gradient entries with keys 0 to 7, in ascending order, unlike the descending
            // keys of the two converters above.
            _hash.Add(0, resManager.GetString("IDS_GRD_VC", CultureInfo.CurrentUICulture));
            _hash.Add(1, resManager.GetString("IDS_GRD_HC", CultureInfo.CurrentUICulture));
            _hash.Add(2, resManager.GetString("IDS_GRD_DR", CultureInfo.CurrentUICulture));
            _hash.Add(3, resManager.GetString("IDS_GRD_DL", CultureInfo.CurrentUICulture));
            _hash.Add(4, resManager.GetString("IDS_GRD_CE", CultureInfo.CurrentUICulture));
            _hash.Add(5, resManager.GetString("IDS_GRD_TB", CultureInfo.CurrentUICulture));
            _hash.Add(6, resManager.GetString("IDS_GRD_LR", CultureInfo.CurrentUICulture));
            _hash.Add(7, resManager.GetString("IDS_GRD_NO", CultureInfo.CurrentUICulture));
        }

        /// <summary>
        /// Reloads the eight texts in the current UI culture; this needs a prior GetConvertHash
        /// call with a non-null parent.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();

            _hash.Add(0, _resManager.GetString("IDS_GRD_VC", CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_GRD_HC", CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_GRD_DR", CultureInfo.CurrentUICulture));
            _hash.Add(3, _resManager.GetString("IDS_GRD_DL", CultureInfo.CurrentUICulture));
            _hash.Add(4, _resManager.GetString("IDS_GRD_CE", CultureInfo.CurrentUICulture));
            _hash.Add(5, _resManager.GetString("IDS_GRD_TB", CultureInfo.CurrentUICulture));
            _hash.Add(6, _resManager.GetString("IDS_GRD_LR", CultureInfo.CurrentUICulture));
            _hash.Add(7, _resManager.GetString("IDS_GRD_NO", CultureInfo.CurrentUICulture));
        }
    }

    #endregion
}
