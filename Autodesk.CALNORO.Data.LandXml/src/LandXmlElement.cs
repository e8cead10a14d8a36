/*
 * Base for every element of the LandXML tree. It carries the name, description, parent link,
 * selection and read flags, and XML path. It also supplies defaults for the members subclasses
 * override: element type Undefined, no point references, no extent, cannot build and nothing to
 * clear. SelectionName and AsString derive their text from the parent chain.
 */
#region Using Directives

using Ignytion.Math.Geometry3D;

using System;
using System.Text;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public abstract class LandXmlElement : IDisposable {
        #region Properties

        public virtual LandXmlElementType ElementType {
            get { return LandXmlElementType.Undefined; }
        }

        public virtual bool HasPointReferences {
            get { return false; }
        }

        public virtual bool HasUnresolvedPointReferences {
            get { return false; }
        }

        /// <summary>
        /// Prepends each ancestor's name and a bar while walking up to the root. For element Ground
        /// under Surfaces under Site, the result is Site|Surfaces|Ground, and a null name gives an
        /// empty segment.
        /// </summary>
        public virtual string SelectionName {
            get {
                var sb = new StringBuilder(Name);
                for (LandXmlElement parent = Parent; parent != null; parent = parent.Parent) {
                    sb.Insert(0, parent.Name + "|");
                }
                return sb.ToString();
            }
        }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Followed upward by SelectionName and AsString, so the chain must end at a null parent.
        /// </summary>
        public LandXmlElement Parent { get; set; }

        /// <summary>
        /// Read by the flattening properties of point groups and content to decide what gets
        /// resolved and returned.
        /// </summary>
        public bool IsSelected { get; set; }
        public bool IsRead { get; set; }
        public bool IsUnavailable { get; set; }

        public string XmlPath { get; set; }

        public virtual Boundary Boundary3D {
            get { return null; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs the base setup; derived constructors then run their own Initialize, which calls
        /// this one again.
        /// </summary>
        protected LandXmlElement() {
            Initialize();
        }

        protected void Initialize() {
            // Do nothing for now
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dispose pattern: runs Dispose(true) so subclasses can release resources, then tells the
        /// garbage collector not to finalize this object.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // Do nothing for now
        }

        public virtual void Clear() {
            // Do nothing for now
        }

        /// <summary>
        /// Default refusal; only subclasses that override it can report true.
        /// </summary>
        public virtual bool CanBuild(LandXmlBuildTarget target) {
            return false;
        }

        /// <summary>
        /// Writes one aligned line per base property. If there is a parent, its name, selection
        /// name and path follow; otherwise a single "none" line is written. Subclasses call this
        /// first and append their own sections.
        /// </summary>
        public virtual string AsString() {
            var buildString = new StringBuilder();

            buildString.Append("----------------------- LandXmlElement Abstract Base --------------------\n");
            buildString.AppendFormat("Element Type          : {0}\n", ElementType);
            buildString.AppendFormat("Name                  : {0}\n", Name);
            buildString.AppendFormat("Description           : {0}\n", Description);
            buildString.AppendFormat("Selection Name        : {0}\n", SelectionName);
            buildString.AppendFormat("Has Point References  : {0}\n", HasPointReferences);
            buildString.AppendFormat("Has Unres References  : {0}\n", HasUnresolvedPointReferences);
            buildString.AppendFormat("Is Selected           : {0}\n", IsSelected);
            buildString.AppendFormat("Is Read               : {0}\n", IsRead);
            buildString.AppendFormat("Is Unavailable        : {0}\n", IsUnavailable);
            buildString.AppendFormat("XML Path              : {0}\n", XmlPath);

            if (Parent != null) {
                buildString.AppendFormat("\nParent Name           : {0}\n", Parent.Name);
                buildString.AppendFormat("Parent Selection Name : {0}\n", Parent.SelectionName);
                buildString.AppendFormat("Parent XML Path       : {0}\n", Parent.XmlPath);
            } else {
                buildString.Append("Parent                : none\n");
            }

            return buildString.ToString();
        }

        #endregion
    }
}
