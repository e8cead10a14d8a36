/*
 * Named group that wraps its own NamedAttributeContainer, which lets containers nest; Clear and
 * AsString both delegate to that container.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// The debugger shows the literal text "NamedAttributeContainer" as the value and the group's
    /// Name in the name column.
    /// </summary>
    [DebuggerDisplay("NamedAttributeContainer", Name = "{Name}")]
    public class NamedAttributeGroup
    {
        // =========================================================================
        // members

        private NamedAttributeContainer _attributeContainer = new NamedAttributeContainer();

        // =========================================================================
        // properties

        public NamedAttributeContainer AttributeContainer
        {
            get { return _attributeContainer; }
            set { _attributeContainer = value; }
        }

        public string Name { get; set; }

        public void Clear()
        {
            _attributeContainer.Clear();
        }

        public string AsString()
        {
            return AsString(0);
        }

        public string AsString(int pad)
        {
            StringBuilder text = new StringBuilder();

            // For example, pad 2 and Name "roads" give "  Group 'roads'", followed by the
            // container's "    Attributes" at pad 4.
            text.AppendFormat("{0}Group '{1}'\n", "".PadLeft(pad), Name);
            text.Append(_attributeContainer.AsString(pad + 2));

            return text.ToString();
        }
    }
}
