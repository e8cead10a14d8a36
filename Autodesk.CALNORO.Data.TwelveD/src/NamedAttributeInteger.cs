/*
 * Named attribute holding an int. AsString(pad) writes pad spaces, the type, the quoted name and
 * the value, so name "count", value 3 and pad 2 give "  Integer, 'count', 3".
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Diagnostics;

    [DebuggerDisplay("Value={Value}, AttributeType={AttributeType}", Name = "{Name}")]
    public class NamedAttributeInteger : NamedAttribute
    {
        // =========================================================================
        // members

        public int Value { get; set; }

        // =========================================================================
        // properties

        public override NamedAttributeType AttributeType
        {
            get { return NamedAttributeType.Integer; }
        }

        /// <summary>
        /// The name is passed to the base constructor, and Value stays settable afterwards.
        /// </summary>
        public NamedAttributeInteger(string name, int value) : base(name)
        {
            Value = value;
        }

        public string AsString()
        {
            return AsString(0);
        }

        public string AsString(int pad)
        {
            return string.Format("{0}{1}, '{2}', {3}", "".PadLeft(pad), AttributeType, Name, Value);
        }
    }
}
