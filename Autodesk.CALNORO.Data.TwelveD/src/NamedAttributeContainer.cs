/*
 * Holds a flat list of typed named attributes and a list of groups, where each group owns its own
 * container, so attributes can nest to any depth. Clear and AsString recurse through the groups,
 * and AsString renders the attributes first, then the groups, indenting two spaces per level.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System.Collections.Generic;
    using System.Text;

    public class NamedAttributeContainer
    {
        /// <summary>
        /// List of NamedAttribute. They are either NamedAttributeText, NamedAttributeReal,
        /// NamedAttributeInteger or NamedAttributeUid depending on the NamedAttributeType property.
        /// </summary>
        private readonly List<NamedAttribute> _attributes = new List<NamedAttribute>();
        private readonly List<NamedAttributeGroup> _groups = new List<NamedAttributeGroup>();

        public IList<NamedAttribute> Attributes
        {
            get { return _attributes; }
        }

        public IList<NamedAttributeGroup> Groups
        {
            get { return _groups; }
        }

        /// <summary>
        /// Counts as empty only when there are no attributes and no groups; a group whose own
        /// container is empty still makes this non-empty.
        /// </summary>
        public bool IsEmpty { get { return _attributes.Count == 0 && _groups.Count == 0; } }

        // =============================================================================
        // public member functions

        public void Clear()
        {
            // Each group's container is cleared before the group list is dropped, so any group
            // object still referenced elsewhere is left empty too.
            _attributes.Clear();
            foreach (var group in _groups)
                group.Clear();
            _groups.Clear();
        }

        public string AsString()
        {
            return AsString(0);
        }

        /// <summary>
        /// At pad 0 the header reads "Attributes", its attributes sit at pad 2, and a group header
        /// sits at pad 2 with its own "Attributes" at pad 4. Attribute strings carry no newline, so
        /// one is added here.
        /// </summary>
        public string AsString(int pad)
        {
            StringBuilder text = new StringBuilder();

            text.AppendFormat("{0}Attributes\n", "".PadLeft(pad));

            foreach (NamedAttribute attribute in _attributes)
            {
                // An attribute whose type has no case here, such as Unknown, is skipped silently.
                switch (attribute.AttributeType)
                {
                    case NamedAttributeType.Text:
                        text.AppendFormat("{0}\n", ((NamedAttributeText)attribute).AsString(pad + 2));
                        break;
                    case NamedAttributeType.Real:
                        text.AppendFormat("{0}\n", ((NamedAttributeReal)attribute).AsString(pad + 2));
                        break;
                    case NamedAttributeType.Integer:
                        text.AppendFormat("{0}\n", ((NamedAttributeInteger)attribute).AsString(pad + 2));
                        break;
                    case NamedAttributeType.Uid:
                        text.AppendFormat("{0}\n", ((NamedAttributeUid)attribute).AsString(pad + 2));
                        break;
                }
            }

            foreach (NamedAttributeGroup group in _groups)
            {
                text.Append(group.AsString(pad + 2));
            }

            return text.ToString();
        }
    }
}
