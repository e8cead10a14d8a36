using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace VelmeNex
{
    /// <summary>
    /// Supports runtime serialization of objects to/from xml text.
    ///
    /// Supports a limited subset of .NET runtime types:
    ///   Types supported by the XmlConvert class, plus Guid, Enum, String, and TimeSpan
    ///   Arrays
    ///   Objects made up of those types
    ///   Objects made up of those types, plus arrays
    ///
    /// Serialization format: an example is shown below for the following class, to
    /// emphasize differences from .NET serialization:
    ///
    /// public class DataObject : ArrayList
    /// {
    ///     public enum State { Open, Closed, Ajar }
    ///     public bool BoolValue { get; set; }
    ///     public int IntValue { get; set; }
    ///     public float FloatValue { get; set; }
    ///     public string StringValue { get; set; }
    ///     public DateTime DateTimeValue { get; set; }
    ///     public State EnumValue { get; set; }
    ///     public int[] ArrayValue { get; set; }
    ///     public string NullValue { get; set; }
    ///     public int ReadOnly { get { return -1; } }
    ///     private int Private { get; set; }
    /// }
    ///
    /// With the following assignments:
    /// BoolValue = true;
    /// IntValue = -5;
    /// FloatValue = 3.14f;
    /// StringValue = "&lt;test&amp;test&gt;";
    /// EnumValue = Open;
    /// ArrayValue = new int[] { 0, 1, 2, 3, 4 };
    /// NullValue = null;
    /// Add the following objects to the ArrayList portion of the object:
    /// true
    /// -5
    /// 3.14f
    /// "&lt;test&amp;test&gt;"
    /// DateTime.Now
    /// Open
    /// new int[] { 0, 1, 2, 3, 4 }
    /// null
    ///
    /// Serializes the object as:
    ///
    /// &lt;?xml version="1.0" encoding="utf-16"?&gt;
    /// &lt;VelmeNex.XmlSerializerTest_x002B_DataObject&gt;
    ///	  &lt;BoolValue&gt;true&lt;/BoolValue&gt;
    ///	  &lt;IntValue&gt;-5&lt;/IntValue&gt;
    ///	  &lt;FloatValue&gt;3.14&lt;/FloatValue&gt;
    ///	  &lt;StringValue&gt;&amp;lt;test&amp;amp;test&amp;gt;&lt;/StringValue&gt;
    ///	  &lt;DateTimeValue&gt;2009-02-20T11:12:23.9001141-05:00&lt;/DateTimeValue&gt;
    ///	  &lt;EnumValue&gt;Open&lt;/EnumValue&gt;
    ///	  &lt;ArrayValue&gt;
    ///	    &lt;System.Int32_x005B__x005D_&gt;
    ///	      &lt;System.Int32&gt;0&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;1&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;2&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;3&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;4&lt;/System.Int32&gt;
    ///	    &lt;/System.Int32_x005B__x005D_&gt;
    ///	  &lt;/ArrayValue&gt;
    ///	  &lt;NullValue /&gt;
    ///	  &lt;Capacity&gt;8&lt;/Capacity&gt;
    ///	  &lt;__Elements__&gt;
    ///	    &lt;System.Boolean&gt;true&lt;/System.Boolean&gt;
    ///	    &lt;System.Int32&gt;-5&lt;/System.Int32&gt;
    ///	    &lt;System.Single&gt;3.14&lt;/System.Single&gt;
    ///	    &lt;System.String&gt;&amp;lt;test&amp;amp;test&amp;gt;&lt;/System.String&gt;
    ///	    &lt;System.DateTime&gt;2009-02-20T11:12:23.9001141-05:00&lt;/System.DateTime&gt;
    ///	    &lt;VelmeNex.XmlSerializerTest_x002B_DataObject_x002B_State&gt;Open&lt;/VelmeNex.XmlSerializerTest_x002B_DataObject_x002B_State&gt;
    ///	    &lt;System.Int32_x005B__x005D_&gt;
    ///	      &lt;System.Int32&gt;0&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;1&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;2&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;3&lt;/System.Int32&gt;
    ///	      &lt;System.Int32&gt;4&lt;/System.Int32&gt;
    ///	    &lt;/System.Int32_x005B__x005D_&gt;
    ///	    &lt;null /&gt;
    ///	  &lt;/__Elements__&gt;
    /// &lt;/VelmeNex.XmlSerializerTest_x002B_DataObject&gt;
    /// </summary>
    public class XmlSerializer
    {
        #region Public Interface

        /// <summary>
        /// Beside convertible types and arrays, deserializes only objects of the types named here,
        /// so that the element names of the XML cannot choose any other type to construct.
        /// </summary>
        public XmlSerializer(params Type[] knownTypes)
        {
            this.knownTypes = knownTypes;
        }

        /// <summary>
        /// Determines whether the specified type is known to be directly convertible
        /// to/from a string via XmlConvert
        /// </summary>
        public static bool IsConvertible(Type type)
        {
            return type.IsEnum ||
                type == typeof(string) ||
                Array.IndexOf(XmlConvertTypes, type) != -1 ||
                IsFormattableAndParsable(type);
        }

        /// <summary>
        /// Converts an object value to a string representation suitable for serializing to XML
        /// text.
        /// </summary>
        public static string ConvertValue(object obj)
        {
            Type type = obj.GetType();
            string text = String.Empty;

            if (type.IsEnum || type == typeof(string))
                text = obj.ToString();
            else if (type == typeof(bool))
                text = XmlConvert.ToString((bool)obj);
            else if (type == typeof(Byte))
                text = XmlConvert.ToString((Byte)obj);
            else if (type == typeof(Char))
                text = XmlConvert.ToString((Char)obj);
            else if (type == typeof(DateTime))
                text = XmlConvert.ToString((DateTime)obj, DateTimeMode);
            else if (type == typeof(DateTimeOffset))
                text = XmlConvert.ToString((DateTimeOffset)obj);
            else if (type == typeof(Decimal))
                text = XmlConvert.ToString((Decimal)obj);
            else if (type == typeof(Double))
                text = XmlConvert.ToString((Double)obj);
            else if (type == typeof(Guid))
                text = XmlConvert.ToString((Guid)obj);
            else if (type == typeof(Int16))
                text = XmlConvert.ToString((Int16)obj);
            else if (type == typeof(Int32))
                text = XmlConvert.ToString((Int32)obj);
            else if (type == typeof(Int64))
                text = XmlConvert.ToString((Int64)obj);
            else if (type == typeof(SByte))
                text = XmlConvert.ToString((SByte)obj);
            else if (type == typeof(Single))
                text = XmlConvert.ToString((Single)obj);
            else if (type == typeof(TimeSpan))
                text = XmlConvert.ToString((TimeSpan)obj);
            else if (type == typeof(UInt16))
                text = XmlConvert.ToString((UInt16)obj);
            else if (type == typeof(UInt32))
                text = XmlConvert.ToString((UInt32)obj);
            else if (type == typeof(UInt64))
                text = XmlConvert.ToString((UInt64)obj);
            else if (IsFormattableAndParsable(type))
                text = ((IFormattable)obj).ToString(null, CultureInfo.InvariantCulture);
            else
                throw new SerializationException(String.Format("Type {0} is not directly convertible to XML text content", type));

            return text;
        }

        /// <summary>
        /// Converts an XML text content of an Element node, or the text content of an Attribute, to
        /// an instance of the specified .NET type.
        /// </summary>
        /// <param name="text">The string text that represents the value to be converted.</param>
        /// <returns>An instance of the .NET type that can be directly converted.</returns>
        public static object ConvertToValue(Type propertyType, string text)
        {
            if (propertyType.IsEnum)
                return Enum.Parse(propertyType, text);

            if (propertyType == typeof(string))
                return text;
            if (propertyType == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (propertyType == typeof(Byte))
                return XmlConvert.ToByte(text);
            if (propertyType == typeof(Char))
                return XmlConvert.ToChar(text);
            if (propertyType == typeof(DateTime))
                return XmlConvert.ToDateTime(text, DateTimeMode);
            if (propertyType == typeof(DateTimeOffset))
                return XmlConvert.ToDateTimeOffset(text);
            if (propertyType == typeof(Decimal))
                return XmlConvert.ToDecimal(text);
            if (propertyType == typeof(Double))
                return XmlConvert.ToDouble(text);
            if (propertyType == typeof(Guid))
                return XmlConvert.ToGuid(text);
            if (propertyType == typeof(Int16))
                return XmlConvert.ToInt16(text);
            if (propertyType == typeof(Int32))
                return XmlConvert.ToInt32(text);
            if (propertyType == typeof(Int64))
                return XmlConvert.ToInt64(text);
            if (propertyType == typeof(SByte))
                return XmlConvert.ToSByte(text);
            if (propertyType == typeof(Single))
                return XmlConvert.ToSingle(text);
            if (propertyType == typeof(TimeSpan))
                return XmlConvert.ToTimeSpan(text);
            if (propertyType == typeof(UInt16))
                return XmlConvert.ToUInt16(text);
            if (propertyType == typeof(UInt32))
                return XmlConvert.ToUInt32(text);
            if (propertyType == typeof(UInt64))
                return XmlConvert.ToUInt64(text);

            if (IsFormattableAndParsable(propertyType))
                return ParseParsable(propertyType, text);

            throw new SerializationException(String.Format("Cannot directly convert {0}", propertyType));
        }

        /// <summary>
        /// Serializes the supplied data to XML content in the specified stream.
        /// </summary>
        /// <param name="stream">Output stream to contain the XML content generated.</param>
        /// <param name="root">Object or data structure to be serialized to XML.</param>
        public void Serialize(Stream stream, object root)
        {
            using (XmlWriter writer = XmlWriter.Create(stream, XmlSettings))
            {
                try
                {
                    Serialize(writer, root);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Serializes the supplied data to XML content in the named file.
        /// </summary>
        /// <param name="filename">Path to file to contain the XML content generated.</param>
        /// <param name="root">Object or data structure to be serialized to XML.</param>
        public void Serialize(string filename, object root)
        {
            using (XmlWriter writer = XmlWriter.Create(filename, XmlSettings))
            {
                try
                {
                    Serialize(writer, root);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Serializes the supplied data to XML content in the specified StringBuilder.
        /// </summary>
        /// <param name="stringBuilder">StringBuilder to contain the XML content generated.</param>
        /// <param name="root">Object or data structure to be serialized to XML.</param>
        public void Serialize(StringBuilder stringBuilder, object root)
        {
            using (XmlWriter writer = XmlWriter.Create(stringBuilder, XmlSettings))
            {
                try
                {
                    Serialize(writer, root);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Serializes the supplied data to XML content in the specified TextWriter.
        /// </summary>
        /// <param name="writer">TextWriter to contain the XML content generated.</param>
        /// <param name="root">Object or data structure to be serialized to XML.</param>
        public void Serialize(TextWriter writer, object root)
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, XmlSettings))
            {
                try
                {
                    Serialize(xmlWriter, root);
                }
                finally
                {
                    xmlWriter.Close();
                }
            }
        }

        /// <summary>
        /// Serializes the supplied data to XML content in the specified XmlWriter.
        /// </summary>
        /// <param name="writer">XmlWriter to contain the XML content generated.</param>
        /// <param name="root">Object or data structure to be serialized to XML.</param>
        public void Serialize(XmlWriter writer, object root)
        {
            XmlDocument document = new XmlDocument();
            // First,  serialize the supplied object as an element node, then
            // write that out.

            // Create the root node
            document.AppendChild(SerializeObject(document, root));

            // Write the document to the supplied XmlWriter
            document.WriteTo(writer);
        }

        /// <summary>
        /// Deserializes the supplied stream of XML text to an object structure
        /// </summary>
        /// <param name="stream">A stream that contains the XML to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object Deserialize(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);

            return Deserialize(document);
        }

        /// <summary>
        /// Deserializes the supplied XML file to an object structure
        /// </summary>
        /// <param name="filename">The name of the file containing the XML to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object Deserialize(string filename)
        {
            XmlDocument document = new XmlDocument();
            document.Load(filename);

            return Deserialize(document);
        }

        /// <summary>
        /// Deserializes the XML content supplied by the given TextReader to an object structure
        /// </summary>
        /// <param name="textReader">A TextReader pointing to the XML content to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object Deserialize(TextReader textReader)
        {
            XmlDocument document = new XmlDocument();
            document.Load(textReader);

            return Deserialize(document);
        }

        /// <summary>
        /// Deserializes the XML content supplied by the given XmlReader to an object structure
        /// </summary>
        /// <param name="xmlReader">A XmlReader pointing to the XML content to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object Deserialize(XmlReader xmlReader)
        {
            XmlDocument document = new XmlDocument();
            document.Load(xmlReader);

            return Deserialize(document);
        }

        /// <summary>
        /// Deserializes the XML content in the supplied XmlDocument to an object structure
        /// </summary>
        /// <param name="document">A XmlDocument containing the XML to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object Deserialize(XmlDocument document)
        {
            return DeserializeObject(document.DocumentElement);
        }

        /// <summary>
        /// Deserializes a string of XML content to an object structure
        /// </summary>
        /// <param name="xmlContent">The XML content to be deserialized</param>
        /// <returns>The object structure indicated by the input XML content</returns>
        public object DeserializeXml(string xmlContent)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlContent);

            return Deserialize(document);
        }
        #endregion

        private static MethodInfo GetParseMethod(Type type)
        {
            return type.GetMethod(ParseMethodName, BindingFlags.Public | BindingFlags.Static,
                null, StringTypeList, null);
        }

        /// <summary>
        /// Determines if a given type both supports String.Format with a null format argument
        /// and provides a static Parse method that takes a String. All intrinsic types meet
        /// these criteria.
        /// </summary>
        private static bool IsFormattableAndParsable(Type type)
        {
            return typeof(IFormattable).IsAssignableFrom(type) &&
                null != GetParseMethod(type);
        }

        /// <summary>
        /// Uses reflection and invokes a type's static Parse(String) method, if it has one. This is used
        /// by deserialization to create instances of formattable and parsable types
        /// </summary>
        static object ParseParsable(Type type, string text)
        {
            MethodInfo method = GetParseMethod(type);
            if (null == method)
                throw new SerializationException(String.Format(
                    "Type {0} cannot be parsed.  It does not expose a public static Parse(String) method.", type));
            return method.Invoke(null, new object[] { text });
        }

        /// <summary>
        /// Verifies that the specified object can be serialized using this class.
        /// Supports: Nulls, arrays, convertible types
        /// Also requires the type to have a default constructor for deserialization.
        /// </summary>
        private void VerifySerializable(object obj)
        {
            if (null == obj)
                return;

            Type type = obj.GetType();

            if (IsConvertible(type))
                return;

            // Rank 1 arrays are serialized as lists. Rank!=1 are not yet supported
            if (type.IsArray)
            {
                if (1 == type.GetArrayRank())
                    return;
                else
                    throw new SerializationException(String.Format(
                        "Type {0} is not serializable. It is a multidimensional array.", type));
            }

            if (null == type.GetConstructor(Type.EmptyTypes))
                throw new SerializationException(String.Format(
                    "Type {0} is not serializable. It must have a default constructor.", type));

            // Verify that there is no property named ListElementsTag, which is
            // reserved for use by this class when serializing list objects, i.e.
            // lists and arrays.
            try
            {
                PropertyInfo conflict = type.GetProperty(ListElementsTag);
                if (null != conflict)
                    throw new SerializationException(String.Format(
                        "Type {0} is not serializable.  It has a property named {1}, which is reserved for use by XmlSerializer",
                        type, ListElementsTag));
            }
            catch (AmbiguousMatchException)
            {
                throw new SerializationException(String.Format(
                    "Type {0} is not serializable.  It has a property named {1}, which is reserved for use by XmlSerializer",
                    type, ListElementsTag));
            }
        }

        #region Serialization Implementation

        /// <summary>
        /// Serializes the supplied object to an XmlNode.
        /// If the supplied object is a collection, serializes all collection elements
        /// If the supplied object type is an array, serializes each element in the array
        /// Iterate over all read/write properties of the object and serialize each property.
        /// </summary>
        private XmlNode SerializeObject(XmlDocument document, Object obj)
        {
            VerifySerializable(obj);

            if (null == obj)
                return CreateNullElement(document);

            XmlElement objNode = document.CreateElement(XmlConvert.EncodeName(obj.GetType().ToString()));

            if (IsConvertible(obj.GetType()))
            {
                objNode.AppendChild(CreateTextNode(document, obj));
            }
            else if (obj.GetType().IsArray)
            {
                SerializeList(document, objNode, (Array)obj);
            }
            else
            {
                // Iterate over each declared Property of the object and serialize it
                foreach (PropertyInfo property in obj.GetType().GetProperties())
                {
                    if (CanSerializeProperty(property))
                    {
                        XmlElement propertyNode = document.CreateElement(XmlConvert.EncodeName(property.Name));
                        objNode.AppendChild(propertyNode);
                        object value = property.GetValue(obj, null);
                        if (null != value)
                            propertyNode.AppendChild(IsConvertible(property.PropertyType)
                                ? SerializeProperty(document, value)
                                : SerializeObject(document, value));
                    }
                }

                // Serialize any elements in the object if it's an IList
                IList list = obj as IList;
                if (null != list)
                {
                    XmlElement elementsNode = document.CreateElement(ListElementsTag);
                    objNode.AppendChild(elementsNode);
                    SerializeList(document, elementsNode, list);
                }
            }

            return objNode;
        }

        /// <summary>
        /// Serialize each element in the IList and add the result to the parent node
        /// </summary>
        private void SerializeList(XmlDocument document, XmlNode parentNode, IList list)
        {
            foreach (object element in list)
                parentNode.AppendChild(SerializeObject(document, element));
        }

        /// <summary>
        /// Serializes a property found on an object that you wish to serialize to Xml format.
        /// </summary>
        /// <param name="document">The XmlDocument to create the node in</param>
        /// <param name="value">The value of the property to serialize</param>
        /// <returns>The serialized property as an XmlNode</returns>
        private XmlNode SerializeProperty(XmlDocument document, object value)
        {
            if (null == value)
                return CreateNullElement(document);

            if (IsConvertible(value.GetType()))
            {
                // Simple type. Convert it to a string and add the string to the node 
                return CreateTextNode(document, value);
            }
            return SerializeObject(document, value);
        }

        /// <summary>
        /// Serializes a C# object of convertible type to an XML text node which contains
        /// the string encoding of the object value.
        /// </summary>
        /// <param name="document">The XmlDocument to create the XML text node in</param>
        /// <param name="obj">The object of convertible type to serialize</param>
        /// <returns>The resulting XML text node containing the text representation of the value</returns>
        private XmlNode CreateTextNode(XmlDocument document, object obj)
        {
            string text = ConvertValue(obj);
            return document.CreateTextNode(text);
        }

        private XmlNode CreateNullElement(XmlDocument document)
        {
            return document.CreateElement(NullElementTag);
        }

        /// <summary>
        /// Serialize only read/write properties
        /// </summary>
        private bool CanSerializeProperty(PropertyInfo property)
        {
            ParameterInfo[] indexParameters = property.GetIndexParameters();
            return property.CanRead && property.CanWrite && indexParameters.Length == 0;
        }
        #endregion

        #region Deserialization Implementation

        /// <summary>
        /// Deserializes an XML element to an instance of the contained object
        /// </summary>
        /// <param name="node">The XmlNode containing the XML to be deserialized</param>
        private object DeserializeObject(XmlNode node)
        {
            // First handle the easy cases
            string typeName = XmlConvert.DecodeName(node.Name);

            if (NullElementTag == typeName)
                return null;

            Type type = FindType(typeName);

            if (IsConvertible(type))
                return DeserializeValue(type, node.FirstChild);

            // Next, handle arrays. An array is represented as an object element
            // whose child elements are the actual elements
            if (type.IsArray)
            {
                ArrayList values = new ArrayList();
                DeserializeList(values, node);

                return ConstructArray(type, values);
            }

            // Normal object deserialization
            object deserialized = ConstructFromType(type);

            // Go through child nodes and set property values.
            // No error checking is done to ensure that there is a property set for every parameter.
            foreach (XmlNode property in node.ChildNodes)
            {
                if (ListElementsTag == property.Name)
                {
                    DeserializeList((IList)deserialized, property);
                }
                else
                {
                    PropertyInfo propertyInfo = type.GetProperty(XmlConvert.DecodeName(property.Name),
                        Type.EmptyTypes);

                    object value = DeserializeValue(propertyInfo.PropertyType, property.FirstChild);
                    propertyInfo.SetValue(deserialized, value, null);
                }
            }

            return deserialized;
        }

        /// <summary>
        /// Searches all loaded assemblies looking for a Type with the specified name. A type that is
        /// not convertible, an array or one of the known types is refused.
        /// Could also use some mechanism to specify an expected assembly if the
        /// serialization format allowed for it.
        /// </summary>
        /// <param name="typeName">Name of type.</param>
        private Type FindType(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (null != type)
                {
                    if (IsConvertible(type) || type.IsArray || Array.IndexOf(knownTypes, type) != -1)
                        return type;
                    throw new SerializationException(String.Format("Type {0} is not one of the serializer's known types", typeName));
                }
            }

            throw new SerializationException(
                String.Format("Type {0} could not be found in any currently loaded assembly", typeName));
        }

        /// Deserializes each XML element under a parent node and adds the resulting object
        /// to the supplied target list using its Add method.
        private void DeserializeList(IList targetList, XmlNode node)
        {
            foreach (XmlNode each in node.ChildNodes)
                targetList.Add(DeserializeObject(each));
        }

        /// <summary>
        /// Deserialize a value from its XmlNode representation.
        /// If the value is found to be convertible and its node is a TextElement, convert from string
        /// using XmlConvert. Otherwise, just treat this as an Element node and recursively call
        /// this method to deserialize child elements.
        /// </summary>
        /// <param name="propertyType">The Type of object that should be deserialized</param>
        /// <param name="node">The XmlNode that represents the root of the serialized object</param>
        private object DeserializeValue(Type propertyType, XmlNode node)
        {
            if (node == null)
                return null;

            if (XmlNodeType.Element == node.NodeType)
                return DeserializeObject(node);
            if (XmlNodeType.Text == node.NodeType)
                return ConvertToValue(propertyType, node.Value);

            throw new SerializationException(String.Format("Invalid XML node: {0}", node.OuterXml));
        }

        /// <summary>
        /// Constructs an object of the specified type using its default constructor.
        /// </summary>
        private object ConstructFromType(Type type)
        {
            ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
            if (null == constructor)
                throw new SerializationException(
                    String.Format("Type {0} must have a default constructor for deserialization", type.ToString()));

            return constructor.Invoke(null);
        }

        /// <summary>
        /// Constructs an Array of the specified type, using the contents of the supplied
        /// ICollection as content.
        /// </summary>
        private object ConstructArray(Type type, ICollection contents)
        {
            Array array = Array.CreateInstance(type.GetElementType(), contents.Count);
            contents.CopyTo(array, 0);
            return array;
        }

        #endregion

        #region Private Members
        private readonly Type[] knownTypes;
        private static readonly XmlWriterSettings XmlSettings = new XmlWriterSettings() { Indent = true };
        private static readonly string NullElementTag = "null";
        private static readonly string ListElementsTag = "__Elements__";
        private const string ParseMethodName = "Parse";
        private static readonly XmlDateTimeSerializationMode DateTimeMode = XmlDateTimeSerializationMode.Local;
        private static readonly Type[] XmlConvertTypes = { typeof(bool), typeof(Byte), typeof(Char), typeof(DateTime), typeof(DateTimeOffset),
                                                     typeof(Decimal), typeof(Double), typeof(Guid), typeof(Int16), typeof(Int32), typeof(Int64),
                                                     typeof(SByte), typeof(Single), typeof(TimeSpan), typeof(UInt16), typeof(UInt32), typeof(UInt64) };
        private static readonly Type[] StringTypeList = { typeof(String) };

        #endregion
    }
}
