/*
 * Named attribute holding a double, printed by AsString(pad) as pad spaces, the type, the quoted
 * name and the unquoted value, for example "Real, 'width', 2".
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Diagnostics;

    [DebuggerDisplay("Value={Value}, AttributeType={AttributeType}", Name = "{Name}")]
    public class NamedAttributeReal : NamedAttribute
    {
        // =========================================================================
        // members

        public double Value { get; set; }

        // =========================================================================
        // properties

        public override NamedAttributeType AttributeType
        {
            get { return NamedAttributeType.Real; }
        }

        public NamedAttributeReal(string name, double value) : base(name)
        {
            Value = value;
        }

        public string AsString()
        {
            return AsString(0);
        }

        public string AsString(int pad)
        {
            // No format provider is given, so the current culture formats Value, and 1.5 may print
            // as "1,5".
            return string.Format("{0}{1}, '{2}', {3}", "".PadLeft(pad), AttributeType, Name, Value);
        }
    }
}
