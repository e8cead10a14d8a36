/*
 * Groups the surfaces read from one LandXML surfaces element. The point-reference flags are true
 * when any contained surface reports them, so both are false for an empty list. Clear empties each
 * surface's own data before emptying the list. AsString adds a short summary plus one line per
 * surface with its name and selection name, rather than each surface's full dump.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlSurfaces : LandXmlElement
    {
        public override LandXmlElementType ElementType
        {
            get { return LandXmlElementType.Surfaces; }
        }

        public override bool HasPointReferences
        {
            get
            {
                return Surfaces.Any(s => s.HasPointReferences);
            }
        }

        public override bool HasUnresolvedPointReferences
        {
            get
            {
                return Surfaces.Any(s => s.HasUnresolvedPointReferences);
            }
        }

        /// <summary>
        /// Created once in Initialize; after that only its contents change.
        /// </summary>
        public List<LandXmlSurface> Surfaces { get; private set; }

        public LandXmlSurfaces()
        {
            Initialize();
        }

        private void Initialize()
        {
            Surfaces = new List<LandXmlSurface>();
            base.Initialize();
        }

        public override void Clear()
        {
            // Each surface clears its nested collections before the list is emptied, so surfaces
            // still referenced elsewhere are left empty too.
            foreach (LandXmlSurface c in Surfaces)
            {
                c.Clear();
            }
            Surfaces.Clear();
        }

        public override string AsString()
        {
            StringBuilder strBld = new StringBuilder(base.AsString());

            strBld.Append(
                "\n----------------------- Surfaces Element --------------------------------\n");

            strBld.AppendFormat("# Surfaces            : {0}\n", Surfaces.Count);
            strBld.AppendFormat("Has Point Refs        : {0}\n", HasPointReferences);
            strBld.AppendFormat("Has Unres Point Refs  : {0}\n", HasUnresolvedPointReferences);

            strBld.Append(
                "\n----------------------- Surfaces ----------------------------------------\n");
            foreach (LandXmlSurface surface in Surfaces)
            {
                strBld.AppendFormat("{0} ({1})\n", surface.Name, surface.SelectionName);
            }                
            return strBld.ToString();
        }
    }
}
