/*
 * Named attribute holding a string. AsString(pad) quotes both name and value, so name "road",
 * value "main" and pad 0 give "Text, 'road', 'main'".
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Diagnostics;

    [DebuggerDisplay("Value={Value}, AttributeType={AttributeType}", Name = "{Name}")]
    public class NamedAttributeText : NamedAttribute
    {
        // =========================================================================
        // members

        public string Value { get; set; }

        // =========================================================================
        // properties

        public override NamedAttributeType AttributeType
        {
            get { return NamedAttributeType.Text; }
        }

        public NamedAttributeText(string name, string value) : base(name)
        {
            Value = value;
        }

        public string AsString()
        {
            return AsString(0);
        }

        public string AsString(int pad)
        {
            // A null Value is formatted as an empty string and therefore prints as ''.
            return string.Format("{0}{1}, '{2}', '{3}'", "".PadLeft(pad), AttributeType, Name, Value);
        }
    }
}
