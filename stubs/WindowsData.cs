// A stand-in for AutoCAD's API, not AutoCAD: the data bindings that TabEvaluator reads
// (the selection, system variables, drawing objects), written from TabEvaluator's own calls.
// It keeps no database: an object's ObjectId property is the object itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Autodesk.AutoCAD.Windows.Data
{
    #region public interface ILookup<T>

    /// <summary>
    /// Items found by name.
    /// </summary>
    public interface ILookup<T>
    {
        /// <summary>
        /// The item of that name, or null when there is none.
        /// </summary>
        T this[string name] { get; }
    }

    #endregion

    #region public class Lookup<T> : ILookup<T>

    /// <summary>
    /// A table of items by name.
    /// </summary>
    public class Lookup<T> : ILookup<T> where T : class
    {
        private Dictionary<string, T> m_items = new Dictionary<string, T>();

        /// <summary>
        /// The item of that name, or null when there is none.
        /// </summary>
        public T this[string name]
        {
            get
            {
                T item;
                m_items.TryGetValue(name, out item);
                return item;
            }
            set
            {
                m_items[name] = value;
            }
        }
    }

    #endregion

    #region public class SystemVariable

    /// <summary>
    /// A system variable: integer ones hold short values, text ones strings.
    /// </summary>
    public class SystemVariable
    {
        private object m_value;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemVariable(object value)
        {
            m_value = value;
        }

        /// <summary>
        /// The variable's value.
        /// </summary>
        public object Value
        {
            get { return m_value; }
        }
    }

    #endregion

    #region public class CommandStack

    /// <summary>
    /// The running commands; nothing reads them, so it stays empty.
    /// </summary>
    public class CommandStack
    {
    }

    #endregion

    #region public class DrawingObject : CustomTypeDescriptor

    /// <summary>
    /// A drawing object as the host describes it: a type name and named property values.
    /// </summary>
    public class DrawingObject : CustomTypeDescriptor
    {
        private string m_typeName;

        private Dictionary<string, object> m_properties = new Dictionary<string, object>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="typeName">the object's type, such as Arc or BlockReference</param>
        public DrawingObject(string typeName)
        {
            m_typeName = typeName;
            m_properties["ObjectId"] = this;
        }

        /// <summary>
        /// The object's type.
        /// </summary>
        public string TypeName
        {
            get { return m_typeName; }
        }

        /// <summary>
        /// The value of the named property, or null when the object has none.
        /// </summary>
        public object this[string name]
        {
            get
            {
                object value;
                m_properties.TryGetValue(name, out value);
                return value;
            }
            set
            {
                m_properties[name] = value;
            }
        }

        /// <summary>
        /// The object's properties.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties()
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            foreach (KeyValuePair<string, object> property in m_properties)
            {
                properties.Add(new DrawingProperty(property.Key, property.Value));
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }
    }

    #endregion

    #region public class DrawingProperty : PropertyDescriptor

    /// <summary>
    /// A named property value of a drawing object, or one common to the selection.
    /// </summary>
    public class DrawingProperty : PropertyDescriptor
    {
        private object m_value;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DrawingProperty(string name, object value)
            : base(name, null)
        {
            m_value = value;
        }

        /// <summary>
        /// The property's value.
        /// </summary>
        public object GetValue()
        {
            return m_value;
        }

        /// <summary>
        /// The property's value.
        /// </summary>
        public override object GetValue(object component)
        {
            return m_value;
        }

        /// <summary>
        /// Drawing objects own their properties.
        /// </summary>
        public override Type ComponentType
        {
            get { return typeof(DrawingObject); }
        }

        /// <summary>
        /// The value is only read.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// The value may be of any type.
        /// </summary>
        public override Type PropertyType
        {
            get { return typeof(object); }
        }

        /// <summary>
        /// The value is only read.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// The value is only read.
        /// </summary>
        public override void ResetValue(object component)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is only read.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Nothing is serialized.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }

    #endregion

    #region public class Selection

    /// <summary>
    /// The objects selected now.
    /// </summary>
    public class Selection
    {
        private List<DrawingObject> m_objects = new List<DrawingObject>();

        /// <summary>
        /// How many objects are selected.
        /// </summary>
        public int Count
        {
            get { return m_objects.Count; }
        }

        /// <summary>
        /// The selected object at that index.
        /// </summary>
        public ICustomTypeDescriptor this[int index]
        {
            get { return m_objects[index]; }
        }

        /// <summary>
        /// Selects one more object.
        /// </summary>
        public void Add(DrawingObject drawingObject)
        {
            m_objects.Add(drawingObject);
        }

        /// <summary>
        /// Selects nothing.
        /// </summary>
        public void Clear()
        {
            m_objects.Clear();
        }

        /// <summary>
        /// If at least one object is selected and all are of that type
        /// return true
        /// </summary>
        public bool ContainsOnly(string typeName)
        {
            return m_objects.Count > 0 && m_objects.TrueForAll(o => o.TypeName == typeName);
        }

        /// <summary>
        /// If some selected object is of that type
        /// return true
        /// </summary>
        public bool ContainsAny(string typeName)
        {
            return m_objects.Exists(o => o.TypeName == typeName);
        }

        /// <summary>
        /// The properties that every selected object has with one equal value.
        /// </summary>
        public ILookup<DrawingProperty> CommonProperties
        {
            get
            {
                Lookup<DrawingProperty> common = new Lookup<DrawingProperty>();
                if (m_objects.Count > 0)
                {
                    foreach (PropertyDescriptor property in m_objects[0].GetProperties())
                    {
                        object value = property.GetValue(m_objects[0]);
                        if (m_objects.TrueForAll(o => o.GetProperties()[property.Name] != null && Equals(o[property.Name], value)))
                        {
                            common[property.Name] = new DrawingProperty(property.Name, value);
                        }
                    }
                }

                return common;
            }
        }

        /// <summary>
        /// If only drawing views are selected
        /// return true
        /// </summary>
        public bool ContainsOnlyDrawingView()
        {
            return ContainsOnly("DrawingView");
        }

        /// <summary>
        /// If only coordination models are selected
        /// return true
        /// </summary>
        public bool ContainsOnlyCoordinationModel()
        {
            return ContainsOnly("CoordinationModel");
        }

        /// <summary>
        /// If only geographic map images are selected
        /// return true
        /// </summary>
        public bool ContainsOnlyGeoMapImage()
        {
            return ContainsOnly("GeoMapImage");
        }

        /// <summary>
        /// If some selected object is a section view hatch
        /// return true
        /// </summary>
        public bool isContainSectionViewHatch()
        {
            return m_objects.Exists(IsSectionViewHatch);
        }

        /// <summary>
        /// If every selected object is a section view hatch
        /// return true
        /// </summary>
        public bool isOnlySectionViewHatchs()
        {
            return m_objects.TrueForAll(IsSectionViewHatch);
        }

        /// <summary>
        /// If the object is a hatch of a section view
        /// return true
        /// </summary>
        private static bool IsSectionViewHatch(DrawingObject drawingObject)
        {
            return drawingObject.TypeName == "Hatch" && true.Equals(drawingObject["IsSectionViewHatch"]);
        }
    }

    #endregion
}
