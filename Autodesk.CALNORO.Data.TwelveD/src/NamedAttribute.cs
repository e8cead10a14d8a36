/*
 * Abstract base for a named attribute; subclasses hold a typed Value and override AttributeType,
 * which NamedAttributeContainer switches on before casting. The base reports Unknown.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    public abstract class NamedAttribute
    {
        // =========================================================================
        // properties

        public string              Name { get; set; }
        public virtual NamedAttributeType AttributeType { get { return NamedAttributeType.Unknown; } }

        // =========================================================================
        // construction

        protected NamedAttribute(string name)
        {
            Name = name;
        }
    }
}
