/*
 * Base class for one element read from a binary file: it holds the file location fields, the
 * validity and selection flags, and a per-point discontinuity array that subclasses fill while
 * reading. The virtual read and coordinate members here return false, zero vectors or null, so
 * data comes only from subclasses that override them. The build checks set CannotBuildReason to a
 * localized message when they fail. The line and discontinuity checks split the discontinuity
 * array into point segments through GetDisconSegmentPoints. IsSelected depends on IsValid and
 * IsSupported, so those flags govern whether selection takes effect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx

{
    public abstract class MxElement : IDisposable

    {

        // === Event Delegates =====================================================



        public delegate void TriangulationEventTrigger(string elementName, int currentPoints, int totalPoints);


        // === Accessible Members ==================================================

        // === Public Properties

        public string Name { get; set; }

        public string SubReference { get; set; }

        public double ContourLevel { get; set; }

        /// <summary>
        /// Number of values per record as a subclass reader uses it; the base class leaves it at 0.
        /// </summary>
        public int Dimension { get; set; }

        public int TypeCode { get; set; }

        public int NumRecords { get; set; }

        public int OwnerChunkNumber { get; set; }

        public int DataChunkNumber { get; set; }

        public int DataOffset { get; set; }

        public long FileOffset { get; set; }

        public bool IsValid { get; set; }
        // True indicates passing all known tests, false failing any one

        public bool IsValidRead { get; set; }
        /* True indicates basic ability to read/scan value
         * False indicates critical data read failure
         *       such as file stream read error
         * 
         * NOTE: IsValidRead = true does not imply IsValid = true */

        public bool IsUnavailable { get; set; }
        /* True indicates element is legitimately not available for use,
         *   such as unset a surface boundary exterior - no-boundary condition
         * False indicates legitimate use-case for void/null value
         *
         * Note that this is a position pseudo-inverted conditionality representation 
         *   of availablity, currently only used by Surface Exterior.
         */

        public string ErrorCondition { get; set; }

        public string CannotBuildReason { get; set; }

        // === Protected Fields

        internal int LocalDiscontinuityCount = -1;

        /// <summary>
        /// Holds one entry per record once a reader fills it, and is null before that and after
        /// Clear. The separate count starts at -1 and only becomes 0 or more when a reader sets it.
        /// </summary>
        internal MxDiscontinuity[] LocalDiscontinuities;



        internal bool LocalIsSelected;



        public bool IsSelected

        {

            get

            {

                return this.LocalIsSelected;

            }

            set

            {

                // Setting true only takes effect when the element is both valid and supported, so
                // a base element, whose IsSupported is false, can never be selected. Later changes
                // to IsValid do not clear a selection already made.
                this.LocalIsSelected = (this.IsValid && this.IsSupported) & value;

            }

        }



        // === UI Association
        
        public ListViewItem ListItem { get; set; }

        // === View-Only Public Properties

        public MxDiscontinuity[] Discontinuities

        {

            // Returns the stored array itself, so callers see later changes and can write to its
            // entries.
            get { return this.LocalDiscontinuities; }

        }

        public int DiscontinuityCount

        {

            get { return this.LocalDiscontinuityCount; }

        }

        public virtual MxElementType ElementType

        {

            get { return MxElementType.Undefined; }

        }

        public virtual bool IsSupported

        {

            get { return false; }

        }

        public virtual int RecordCount

        {

            get { return 0; }

        }

        public virtual bool IsClosed

        {

            get { return false; }

        }

        public virtual Boundary Boundary2D

        {

            get { return null; }

        }

        // === Lifetime



        protected MxElement()

        {

            // Both flags start true, so an element counts as valid and readable until other code
            // lowers them.
            this.IsValidRead = true;

            this.IsValid = true;

        }



        protected MxElement(string name,

            int typeCode,

            int numRecords,

            int ownerChunkNumber,

            int dataChunkNumber,

            int dataOffset,

            long fileOffset)

        {



            this.IsValidRead = true;

            this.IsValid = true;



            this.Name = name;

            this.TypeCode = typeCode;

            this.NumRecords = numRecords;

            this.OwnerChunkNumber = ownerChunkNumber;

            this.DataChunkNumber = dataChunkNumber;

            this.DataOffset = dataOffset;

            this.FileOffset = fileOffset;

        }



        /// <summary>
        /// Dispose(bool) has an empty body here; GC.SuppressFinalize skips finalization for this
        /// object.
        /// </summary>
        public void Dispose()

        {

            this.Dispose(true);

            GC.SuppressFinalize(this);

        }

        protected virtual void Dispose(bool disposing)

        {

        }



        // === Functionality



        public virtual bool Read(FileStream fileStream,

            BinaryReader fileReader)

        {

            // All four read overloads return false here, meaning nothing was read; MxAreaString
            // overrides only this two-argument form.
            return false;

        }

        public virtual bool Read(FileStream fileStream,

            BinaryReader fileReader,

            bool skipNull,

            bool skipPointRefs,

            bool skipAdjoining)

        {

            return false;

        }

        public virtual bool Read(FileStream fileStream,

            BinaryReader fileReader,

            bool skipNull,

            bool skipPointRefs,

            bool skipAdjoining,

            TriangulationEventTrigger progressEvent)

        {

            return false;

        }



        public virtual bool ReadOptimized(FileStream fileStream,

            BinaryReader fileReader,

            bool skipNull,

            bool skipPointRefs,

            bool skipAdjoining,

            TriangulationEventTrigger progressEvent)

        {

            return false;

        }



        // === Shareable Functionality

        

        public virtual void Clear(bool clearListItems)

        {

            // Only the array is dropped and LocalDiscontinuityCount keeps its value;
            // GetDisconSegmentPoints then returns null because it tests the array first.
            this.LocalDiscontinuities = null;



            if (clearListItems)

            {

                // The list view item is released only on request, so a re-read with false keeps
                // the element attached to its row.
                this.ListItem = null;

            }

        }



        public virtual Vec3D GetCoordinate(int index)

        {

            // The base coordinate getters return a zero vector for any index instead of throwing.
            return new Vec3D(0.0d, 0.0d, 0.0d);

        }

        public virtual Vec3D GetAbsCoordinate(int index)

        {

            return new Vec3D(0.0d, 0.0d, 0.0d);

        }



        public virtual Vec3D GetAbsCoordinate(int index, double defaultZ)

        {

            return new Vec3D(0.0d, 0.0d, 0.0d);

        }



        public virtual double[] GetCoordinateArray()

        {

            // The base array getters return null, while MxAreaString returns an empty array when
            // it has no points.
            return null;

        }

        public virtual double[] GetCoordinateArray(double defaultZ)

        {

            return null;

        }

        public virtual double[] GetAbsCoordinateArray()

        {

            return null;

        }

        public virtual double[] GetAbsCoordinateArray(double defaultZ)

        {

            return null;

        }

        /// <summary>
        /// MxAreaString does not override this, so for that element it returns null.
        /// </summary>
        public virtual double[] GetAbsCoordinateAsArray(int index, double defaultZ)

        {

            return null;

        }



        // === Build Methods ==============================================================



        public virtual bool CanBuild(MxBuildTarget target)

        {

            // False by default, so an element without an override is never buildable; this path
            // leaves CannotBuildReason unchanged.
            return false;

        }



        /// <summary>
        /// pc is the caller's point count; a count of 1 fails with the fewer-than-two reason before
        /// any segment work.
        /// </summary>
        public bool CanBuildLineString(int pc)

        {

            // ==============================

            if (pc < 2)

            {

                this.CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");

                return false;

            }



            // ==============================



            // Must have discontinuties || segmentated

            List<List<int>> segs = this.GetDisconSegmentPoints();



            // A null result means no discontinuities were recorded, which counts as buildable.
            // Only a non-null empty list fails, as when every entry is Start: [Start, Start] gives
            // a count of 2 but no segments.
            if (segs != null && segs.Count < 1)

            {

                this.CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");

                return false;

            }



            // ==============================



            return true;

        }

        /// <summary>
        /// Every known target needs at least one point; any other target always fails.
        /// </summary>
        public bool CanBuildPointString(MxBuildTarget target, int pc)

        {

            // The three named targets share the same test, which rejects a count of exactly 0; any
            // other target fails with the unknown-target reason.
            switch (target)
            {
                // =========================
                case MxBuildTarget.AutodeskCivil3D:

                    // pc < 1
                    if (pc == 0)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildZeroPoints");
                        return false;
                    }

                    return true;
                // =========================
                case MxBuildTarget.Dynamite:
                case MxBuildTarget.Vesper:

                    // pc < 1
                    if (pc == 0)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildZeroPoints");
                        return false;
                    }

                    return true;
                // =========================
                default:

                    // Invalid Target
                    // Always fail the check

                    this.CannotBuildReason = Localizer.GetString("CannotBuildUnknownTarget");
                    return false;
            }



        }



        /// <summary>
        /// Same rules as CanBuildLineString, plus a closed string needs more than two points for
        /// every target.
        /// </summary>
        public bool CanBuildDiscontinuityString(MxBuildTarget target, int pc, bool closed)
        {

            // Checks run in order: fewer than two points, then a closed string of exactly two
            // points, then the segment test. For example, pc 2 open passes the first two checks,
            // pc 2 closed fails, and pc 3 closed passes them. Both target branches apply identical
            // rules.
            switch (target)
            {
                // =========================
                case MxBuildTarget.AutodeskCivil3D:

                    // ==============================

                    if (pc < 2)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                        return false;
                    }

                    if (pc == 2 && closed)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildClosedTwoPoints");
                        return false;
                    }

                    // ==============================

                    // Must have discontinuties || segmentated

                    List<List<int>> segs = this.GetDisconSegmentPoints();

                    if (segs != null && segs.Count < 1)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");
                        return false;
                    }

                    // ==============================

                    return true;

                // =========================
                case MxBuildTarget.Dynamite:
                case MxBuildTarget.Vesper:

                    if (pc < 2)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                        return false;
                    }

                    if (pc == 2 && closed)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildClosedTwoPoints");
                        return false;
                    }

                    // ==============================

                    // Must have discontinuties || segmentated

                    List<List<int>> segmentsD = this.GetDisconSegmentPoints();

                    if (segmentsD != null && segmentsD.Count < 1)
                    {
                        this.CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");
                        return false;
                    }

                    // ==============================

                    return true;

                // =========================
                default:

                    // Invalid Target
                    // Always fail the check


                    this.CannotBuildReason = Localizer.GetString("CannotBuildUnknownTarget");
                    return false;
            }

        }



        /// <summary>
        /// Returns null when the array is null or the count is 0. Otherwise it splits point indices
        /// into segments at Start entries. With x as any non-Start value, [Start, x, x, Start, x,
        /// x] gives [1, 2, 3] and [4, 5], so the opening Start index belongs to no segment.
        /// </summary>
        public List<List<int>> GetDisconSegmentPoints()
        {

            // =================================================

            if (this.LocalDiscontinuities == null || this.LocalDiscontinuityCount == 0)
            {
                return null;
            }

            // =================================================



            List<List<int>> segments = new List<List<int>>();

            // first is true at the beginning and right after a Start, and false once a non-Start
            // index is in the current segment; it decides whether a Start closes a segment.
            bool first = true;

            List<int> segment = new List<int>();



            for (int i = 0; i < this.LocalDiscontinuities.Length; i++)
            {

                // Start Point

                if (this.LocalDiscontinuities[i] == MxDiscontinuity.Start)
                {

                    // Hit a Start Point
                    // A start point closes the previous segment, if there is one
                    if (first == false)
                    {
                        // The Start index ends the closing segment but does not open the next one.
                        // Back-to-back Starts add nothing because first is still true, and leading
                        // non-Start entries also form a segment, e.g. [x, x, Start, x] gives [0,
                        // 1, 2] and [3].
                        segment.Add(i);
                        segments.Add(segment);
                        segment = new List<int>();
                    }
                    first = true;

                }

                // Middle and End Points

                else
                {



                    // Hit a Mid Point

                    segment.Add(i);

                    first = false;



                }



            }

            // capture last segment in segment list

            if (first == false)
            {
                // A trailing run without a closing Start is kept, so the last segment ends at the
                // final index.
                segments.Add(segment);
            }

            // =================================================



            return segments;

        }



        // === Element Build MultiThreading Methods =======================================



        public virtual bool GenerateSurfaceBreaklines(TriangulationEventTrigger progressEvent)

        {

            // Returns false here, and the progress delegate is not called.
            return false;

        }

    }

}
