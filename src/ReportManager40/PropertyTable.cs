using System;
using System.Collections;
using System.ComponentModel;
namespace ReportManager40
{
    /// <summary>
    /// Summary description for PropertyTable.
    /// </summary>
    internal class PropertyTable : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyTable()
        {

        }
        /// <summary>
        /// Returns the type name
        /// </summary>
        public override string ToString()
        {
            // This is a fixed text, the same whatever the table holds.
            return "PropertyTable";
        }
        /// <summary>
        /// Get Data by Name
        /// </summary>
        internal object GetData(string name)
        {
            // Returns the first match in list order. Null means either no match or a stored null
            // value.
            foreach (PropertySpec ps in List)
            {
                if (ps.Name == name)
                {
                    return ps.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Get Data by Category and Name
        /// </summary>
        internal object GetData(string category, string name)
        {
            foreach (PropertySpec ps in List)
            {
                if (ps.Category == category && ps.Name == name)
                {
                    return ps.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Get Extended data
        /// </summary>
        internal object GetExtendData(string category, string name)
        {
            foreach (PropertySpec ps in List)
            {
                if (ps.Category == category && ps.Name == name)
                {
                    return ps.ExtendData;
                }
            }
            return null;
        }
        /// <summary>
        /// Set Extended data
        /// </summary>
        internal void SetExtendData(string category, string name, object data)
        {
            // Every spec matching both category and name is updated. If none matches, nothing
            // happens.
            foreach (PropertySpec ps in List)
            {
                if (ps.Category == category && ps.Name == name)
                {
                    ps.ExtendData = data;
                }
            }
        }
        /// <summary>
        /// Set data
        /// </summary>
        internal void SetData(string name, object data)
        {
            // Unlike GetData, this does not stop at the first match: every spec with this name
            // gets the value. If none matches, nothing happens and no error is raised.
            foreach (PropertySpec ps in List)
            {
                if (ps.Name == name)
                {
                    ps.Value = data;
                }
            }
        }
        /// <summary>
        /// Set data by category
        /// </summary>
        internal void SetData(string category, string name, object data)
        {
            foreach (PropertySpec ps in List)
            {
                if (ps.Category == category && ps.Name == name)
                {
                    ps.Value = data;
                }
            }
        }
        /// <summary>
        /// Set category, name and description of the item at the given position
        /// </summary>
        internal void ChangeLanguage(int i, string cagegory, string name, string description)
        {
             // i must be a valid position, or the indexer throws. Later lookups by category or
             // name must use the new strings.
             this[i].Category    = cagegory;
             this[i].Name        = name;
             this[i].Description = description;
        }
        /// <summary>
        /// Add item to list
        /// </summary>
        /// <param name="Value">PropertySpec to be add</param>
        internal void  Add(PropertySpec Value)
        {
            // CollectionBase rejects a null item with ArgumentNullException.
            this.List.Add(Value);
        }
        internal void AddRange(PropertySpec[] array)
        {
            // Items are added one by one, so if a null element throws, the earlier elements stay
            // added. A null array throws at once.
            for (int i = 0; i < array.Length; i++)
                this.Add(array[i]);
        }
        /// <summary>
        /// Remove item from list
        /// </summary>
        /// <param name="Name">Property name</param>
        internal void  Remove(string Name)
        {
            foreach (PropertySpec ps in List)
            {
                if (ps.Name == Name)
                {
                    // Removing from the list during enumeration makes the next MoveNext throw, so
                    // the loop must stop right after the first removal. Only the first spec with
                    // this name is removed.
                    List.Remove(ps);
                    break ;
                }
            }
        }
        /// <summary>
        /// Property array
        /// </summary>
        /// <param name="index">Index</param>
        public PropertySpec this[int index]
        {
          get 
          { 
            return((PropertySpec) List[index]);
          }
          set 
          { 
            List[index] = value;
          }
        }
        /// <summary>
        /// Get item's index
        /// </summary>
        /// <param name="value">PropertySpec item</param>
        internal int IndexOf(PropertySpec value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Get item's index
        /// </summary>
        /// <param name="name">Property name</param>
        internal int IndexOf(string name)
        {
            int i = 0;
            foreach(object o in List)
            {
                // Equals is called on each Name, so every spec up to the match must have a
                // non-null Name. The other lookups use == and allow null.
                if(((PropertySpec)o).Name.Equals(name))
                {
                    return i;
                }
                i++ ;
            }
            return -1;
        }
        /// <summary>
        /// Get item's index
        /// </summary>
        /// <param name="cagegory">category</param>
        /// <param name="name">Property name</param>
        internal int IndexOf(string cagegory,string name)
        {
            int i = 0;
            foreach (PropertySpec ps in List)
            {
                // Category and Name of every spec checked must be non-null here.
                if (ps.Category.Equals(cagegory) && ps.Name.Equals(name))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
        /// <summary>
        /// Insert a item at the specified position
        /// </summary>
        /// <param name="index">Position</param>
        /// <param name="value">Property</param>
        internal void Insert(int index,PropertySpec value)
        {
            // index may range from 0 to Count, where Count appends.
            List.Insert(index,value);
        }
        /// <summary>
        /// If contains a item
        /// </summary>
        /// <param name="item">PropertySpec item</param>
        public bool Contains(PropertySpec item) 
        {
            return List.Contains(item);
        }
        /// <summary>
        /// If contains a item
        /// </summary>
        /// <param name="name">Property Name</param>
        public bool Contains(string name)
        {
            foreach (PropertySpec ps in List)
            {
                if (ps.Name == name)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Clear all item
        /// </summary>
        public void Clear() 
        {
            List.Clear();
        }
        /// <summary>
        ///  Return the collection of custom attributes for this instance of a component.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            // Passing true skips this class's own descriptor, so the call reflects on the class
            // itself instead of calling back in here, which would recurse without end.
            return TypeDescriptor.GetAttributes(this, true);
        }
        /// <summary>
        /// Returns the class name of this instance of a component.
        /// </summary>
        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        /// <summary>
        /// Returns the name of this instance of a component.
        /// </summary>
        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        /// <summary>
        /// Returns a type converter for this instance of a component.
        /// </summary>
        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        /// <summary>
        /// Returns the default event for this instance of a component.
        /// </summary>
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        /// <summary>
        /// Returns the default property for this instance of a component.
        /// </summary>
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        /// <summary>
        /// Returns an editor of the specified type for this instance of a component.
        /// </summary>
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        /// <summary>
        /// Returns the events for this instance of a component.
        /// </summary>
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        /// <summary>
        /// Returns the events for this instance of a component using the
        /// specified attribute array as a filter.
        /// </summary>
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        /// <summary>
        /// Returns the properties for this instance of a component.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // The grid calls this overload, so it gets one row per stored spec rather than the
            // class's real members. The empty array means no filter.
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }
        private EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        private EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        private PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this,true);
        }

         /// <summary>
         /// The descriptors built below read and write through the table, so the table itself is
         /// the owner handed back to them.
         /// </summary>
         object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }


        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attributes filter is never applied: every spec gets a descriptor, in list order.
            // An empty table gives an empty collection.
            PropertyDescriptor[] props = new PropertyDescriptor[ Count ];
            for( int i = 0; i < Count; i++ )
            {
                PropertySpec ps = ( PropertySpec )List[ i ];
                ArrayList attrlist = new ArrayList();
                object value = ps.Value;
                // Hidden specs still get a descriptor; Browsable(false) is what keeps the grid
                // from showing them.
                if (!ps.Visible)
                    attrlist.Add(new BrowsableAttribute(false));
                if (ps.PropertyType != null)
                    attrlist.Add(new TypeConverterAttribute(ps.PropertyType));
                // When both PropertyType and ComponentType are set, two TypeConverter attributes
                // are added, PropertyType's first.
                if (ps.ComponentType != null)
                    attrlist.Add(new TypeConverterAttribute(ps.ComponentType));                
                if (ps.Editor != null)
                    attrlist.Add(ps.Editor);
                if (ps.Def != null)
                    attrlist.Add(ps.Def);
                Attribute[] attrs = (Attribute[])attrlist.ToArray(typeof(Attribute));
                props[ i ] = new CPropertyDescriptor(ref ps, attrs, false);
            }
   
            return new PropertyDescriptorCollection(props);
        }
        /// <summary>
        /// Colours that are not known colours are shown as plain RGB colours, as in ReportAttr.
        /// </summary>
        internal static System.Drawing.Color ToGridColor(System.Drawing.Color color)
        {
            if (color.IsKnownColor)
            {
                return color;
            }
            int[] colorValue = new int[3];
            Report.ColorNameToRGB(color.Name, colorValue);
            return System.Drawing.Color.FromArgb(colorValue[0], colorValue[1], colorValue[2]);
        }

        /// <summary>
        /// The reverse of ToGridColor: other colours travel as "#rrggbb" names.
        /// </summary>
        internal static System.Drawing.Color FromGridColor(System.Drawing.Color color)
        {
            if (color.IsKnownColor)
            {
                return color;
            }
            return System.Drawing.Color.FromName(Report.RGBToColorName(color));
        }
         
    }
}
