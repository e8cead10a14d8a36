/*
 * Named attribute holding its value as a string under the Uid type. AsString(pad) quotes it in the
 * same way as text, giving "Uid, 'name', 'value'".
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Diagnostics;

    [DebuggerDisplay("Value={Value}, AttributeType={AttributeType}", Name = "{Name}")]
    public class NamedAttributeUid : NamedAttribute
    {
        // =========================================================================
        // members

        public string Value { get; set; }

        // =========================================================================
        // properties

        public override NamedAttributeType AttributeType
        {
            get { return NamedAttributeType.Uid; }
        }

        /// <summary>
        /// Value is stored as given, with no check of its content.
        /// </summary>
        public NamedAttributeUid(string name, string value): base(name)
        {
            Value = value;
        }

        public string AsString()
        {
            return AsString(0);
        }

        public string AsString(int pad)
        {
            return string.Format("{0}{1}, '{2}', '{3}'", "".PadLeft(pad), AttributeType, Name, Value);
        }
    }
}
