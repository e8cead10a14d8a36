/*
 * Groups the breakline elements of a surface in one list and reports its own element type for the
 * group.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlBreaklines : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceBreaklines; }
        }

        /// <summary>
        /// Created once in Initialize with a private setter, so callers change its contents but
        /// never replace it.
        /// </summary>
        public List<LandXmlBreakline> Breaklines { get; private set; }

        #endregion

        #region Constructor

        public LandXmlBreaklines() {
            Initialize();
        }

        private void Initialize() {
            Breaklines = new List<LandXmlBreakline>();
            base.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears each breakline's points and features first, then empties the list, so breaklines
        /// held elsewhere end up empty as well.
        /// </summary>
        public override void Clear() {
            foreach (LandXmlBreakline brk in Breaklines) {
                brk.Clear();
            }
            Breaklines.Clear();
        }

        #endregion
    }
}
