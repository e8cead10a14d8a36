/*
 * Runs NUnit tests that send objects through XmlSerializer and back. Before each test, SetUp
 * builds a serializer that accepts DataObject, List<string> and LooseObject, fills a fresh
 * DataObject with its defaults and replaces stringBuilder. TestSerializeObject checks the
 * serializer's output text against DataXml, and TestDeserializeDataObject reads DataXml back and
 * checks each property and list entry. The last two tests check properties typed object or int?,
 * and that an element naming a type outside the known list is refused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using NUnit.Framework;

namespace VelmeNex
{
    [TestFixture]
    public class XmlSerializerTest
    {
        #region Setup/Teardown
        private XmlSerializer serializer;
        private DataObject data;
        // Since we need to close the serializer to flush and finish writing the data to the Xml,
        // we cannot write the data out to a StringBuilder and then pass the StringBuilder to a new 
        // XmlReader at the destination, because the Xml will not have been flushed to the string builder
        // when we perform the copy.  Instead, we keep a reference to a StringBuilder in the unit test fixture
        private StringBuilder stringBuilder;

        /// <summary>
        /// Deriving from ArrayList means the serializer writes both the public read/write
        /// properties and the list entries, the latter under __Elements__. Capacity is written
        /// because ArrayList exposes it as read/write; Count is read-only and the indexer has
        /// parameters, so neither is written.
        /// </summary>
        public class DataObject : ArrayList
        {
            public enum State { Open, Closed, Ajar }
            public static readonly bool DefaultBoolValue = true;
            public static readonly int DefaultIntValue = -5;
            public static readonly float DefaultFloatValue = 3.14f;
            public static readonly string DefaultStringValue = "<test&test>";
            /// <summary>
            /// The parsed value is converted to local time, and DataXml formats it with the same
            /// Local mode the serializer uses, so the expected text matches in any time zone.
            /// </summary>
            public static readonly DateTime DefaultDateTimeValue = DateTime.Parse("2009-02-19T17:27:14.8528273-05:00");
            public static readonly State DefaultEnumValue = State.Open;
            public static readonly int[] DefaultArrayValue = new int[] { 0, 1, 2, 3, 4 };

            public bool BoolValue { get; set; }
            public int IntValue { get; set; }
            public float FloatValue { get; set; }
            public string StringValue { get; set; }
            public DateTime DateTimeValue { get; set; }
            public State EnumValue { get; set; }
            public int[] ArrayValue { get; set; }
            public string NullValue { get; set; }
            /// <summary>
            /// List&lt;string&gt; is not convertible, so it is written as a nested object with its
            /// own Capacity and an empty __Elements__ element.
            /// </summary>
            public List<string> GenericValue { get; set; }
            /// <summary>
            /// Has no setter, so CanSerializeProperty skips it; Private is skipped too because
            /// GetProperties returns only public properties.
            /// </summary>
            public int CannotWrite { get { return -1; } }
            private int Private { get; set; }
            /// <summary>
            /// The eight Add calls fix the order of the __Elements__ children and the indexes 0 to
            /// 7 that the deserialization test checks; Add(null) produces the &lt;null /&gt;
            /// element.
            /// </summary>
            public void AssignDefaults()
            {
                Private = -1;
                BoolValue = DefaultBoolValue;
                IntValue = DefaultIntValue;
                FloatValue = DefaultFloatValue;
                StringValue = DefaultStringValue;
                DateTimeValue = DefaultDateTimeValue;
                EnumValue = DefaultEnumValue;
                ArrayValue = DefaultArrayValue;
                NullValue = null;
                GenericValue = new List<string>();
                Add(BoolValue);
                Add(IntValue);
                Add(FloatValue);
                Add(StringValue);
                Add(DateTimeValue);
                Add(EnumValue);
                Add(ArrayValue);
                Add(null);
            }
        };

        [SetUp]
        public void SetUp()
        {
            // Each type named here can be constructed from an element name. Without
            // typeof(List<string>), reading GenericValue would make FindType throw.
            serializer = new XmlSerializer(typeof(DataObject), typeof(List<string>), typeof(LooseObject));
            data = new DataObject();
            data.AssignDefaults();

            stringBuilder = new StringBuilder();
        }
        #endregion

        #region Tests
        /// <summary>
        /// Element names are XmlConvert-encoded type names, so the '+' of a nested type becomes
        /// _x002B_, "[]" becomes _x005B__x005D_ and the backtick of List`1 becomes _x0060_. {0} is
        /// filled with the formatted default date. Capacity is 8 because eight Adds grow an empty
        /// ArrayList from 4 to 8.
        /// </summary>
        static readonly string DataXml = String.Format(@"<?xml version=""1.0"" encoding=""utf-16""?>
<VelmeNex.XmlSerializerTest_x002B_DataObject>
  <BoolValue>true</BoolValue>
  <IntValue>-5</IntValue>
  <FloatValue>3.14</FloatValue>
  <StringValue>&lt;test&amp;test&gt;</StringValue>
  <DateTimeValue>{0}</DateTimeValue>
  <EnumValue>Open</EnumValue>
  <ArrayValue>
    <System.Int32_x005B__x005D_>
      <System.Int32>0</System.Int32>
      <System.Int32>1</System.Int32>
      <System.Int32>2</System.Int32>
      <System.Int32>3</System.Int32>
      <System.Int32>4</System.Int32>
    </System.Int32_x005B__x005D_>
  </ArrayValue>
  <NullValue />
  <GenericValue>
    <System.Collections.Generic.List_x0060_1_x005B_System.String_x005D_>
      <Capacity>0</Capacity>
      <__Elements__ />
    </System.Collections.Generic.List_x0060_1_x005B_System.String_x005D_>
  </GenericValue>
  <Capacity>8</Capacity>
  <__Elements__>
    <System.Boolean>true</System.Boolean>
    <System.Int32>-5</System.Int32>
    <System.Single>3.14</System.Single>
    <System.String>&lt;test&amp;test&gt;</System.String>
    <System.DateTime>{0}</System.DateTime>
    <VelmeNex.XmlSerializerTest_x002B_DataObject_x002B_State>Open</VelmeNex.XmlSerializerTest_x002B_DataObject_x002B_State>
    <System.Int32_x005B__x005D_>
      <System.Int32>0</System.Int32>
      <System.Int32>1</System.Int32>
      <System.Int32>2</System.Int32>
      <System.Int32>3</System.Int32>
      <System.Int32>4</System.Int32>
    </System.Int32_x005B__x005D_>
    <null />
  </__Elements__>
</VelmeNex.XmlSerializerTest_x002B_DataObject>",
             XmlConvert.ToString(DataObject.DefaultDateTimeValue, XmlDateTimeSerializationMode.Local));

        [Test]
        public void TestSerializeObject()
        {
            serializer.Serialize(stringBuilder, data);
            // The comparison is exact text, so the indentation from the serializer's XmlSettings
            // and the utf-16 declaration written to a StringBuilder must both match.
            Assert.AreEqual(DataXml, stringBuilder.ToString());
        }

        [Test]
        public void TestDeserializeDataObject()
        {
            DataObject deserializedData = (DataObject)serializer.DeserializeXml(DataXml);

            // Verify the intrinsic properties
            Assert.AreEqual(DataObject.DefaultBoolValue, deserializedData.BoolValue);
            Assert.AreEqual(DataObject.DefaultIntValue, deserializedData.IntValue);
            Assert.AreEqual(DataObject.DefaultFloatValue, deserializedData.FloatValue);
            Assert.AreEqual(DataObject.DefaultStringValue, deserializedData.StringValue);
            Assert.AreEqual(DataObject.DefaultDateTimeValue, deserializedData.DateTimeValue);
            Assert.AreEqual(DataObject.DefaultEnumValue, deserializedData.EnumValue);
            // NUnit compares arrays element by element, so a new array with the same five values
            // passes.
            Assert.AreEqual(DataObject.DefaultArrayValue, deserializedData.ArrayValue);
            Assert.IsInstanceOfType(typeof(List<string>), deserializedData.GenericValue);
            Assert.IsNull(deserializedData.NullValue);
            // Verify the objects contained in the array list
            Assert.AreEqual(8, deserializedData.Count);
            Assert.AreEqual(DataObject.DefaultBoolValue, deserializedData[0]);
            Assert.AreEqual(DataObject.DefaultIntValue, deserializedData[1]);
            Assert.AreEqual(DataObject.DefaultFloatValue, deserializedData[2]);
            Assert.AreEqual(DataObject.DefaultStringValue, deserializedData[3]);
            Assert.AreEqual(DataObject.DefaultDateTimeValue, deserializedData[4]);
            Assert.AreEqual(DataObject.DefaultEnumValue, deserializedData[5]);
            Assert.AreEqual(DataObject.DefaultArrayValue, deserializedData[6]);
            Assert.IsNull(deserializedData[7]);
        }

        /// <summary>
        /// Neither property type is convertible: the declared type object is not, and
        /// Nullable&lt;int&gt; is not IFormattable. Both values are therefore written as elements
        /// that name their runtime type.
        /// </summary>
        public class LooseObject
        {
            public object Value { get; set; }
            public int? Count { get; set; }
        }

        [Test]
        public void TestObjectAndNullablePropertiesRoundTrip()
        {
            // Value is written as <System.Double>2.5</System.Double> and Count as
            // <System.Int32>7</System.Int32>, so reading back takes the type from the element name
            // and not from the property type.
            serializer.Serialize(stringBuilder, new LooseObject { Value = 2.5, Count = 7 });
            LooseObject deserialized = (LooseObject)serializer.DeserializeXml(stringBuilder.ToString());

            Assert.AreEqual(2.5, deserialized.Value);
            Assert.AreEqual(7, deserialized.Count);
        }

        [Test]
        public void TestTypeThatIsNotKnownIsRefused()
        {
            // StringBuilder is found in a loaded assembly but is neither convertible, an array nor
            // a known type, so FindType throws.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => serializer.DeserializeXml("<System.Text.StringBuilder />"));
        }
        #endregion
    }
}
