/*
 * Holds one vertical alignment in the same layout as the horizontal one: 2D points in Data,
 * vertical geometry elements in Geometry, vertex and segment text, colour strings, named
 * attributes, and scalar settings paired with Read flags. All lists are created in the constructor
 * and exposed live, so callers add to them directly. Cleanup empties everything for reuse, and
 * Dispose empties and then nulls everything. AsString prints each element according to its
 * VerticalType, showing radius data for arcs and chainage and height for parabolas.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using Ignytion.Math.Core;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public class AlignmentGeoVerData : IDisposable
    {
        // =========================================================================
        // members

        private bool                        _disposed;
        /// <summary>
        /// Can be swapped through AttributeContainer; Cleanup, Dispose and AsString all use
        /// whichever container is current.
        /// </summary>
        private NamedAttributeContainer     _attributeContainer;
        /// <summary>
        /// Each point prints as "index: X, Y"; its count is kept separately from that of Geometry.
        /// </summary>
        private List<Vec2D>                 _data;
        /// <summary>
        /// Elements may be any AlignmentGeoVer subclass, and AsString decides how to print each one
        /// from its VerticalType.
        /// </summary>
        private List<AlignmentGeoVer>       _geometry;
        /// <summary>
        /// Vertex, segment and colour text are filled on their own, with no count checked against
        /// Data or Geometry.
        /// </summary>
        private List<String>                _vertexTextData;
        private List<String>                _segmentTextData;
        private List<String>                _colorData;

        // =========================================================================
        // properties

        public NamedAttributeContainer AttributeContainer
        {
            get { return _attributeContainer; }
            set { _attributeContainer = value; }
        }

        /// <summary>
        /// These properties return the backing lists themselves, not copies, and they return null
        /// once Dispose has run.
        /// </summary>
        public IList<Vec2D>                 Data                { get { return _data; } }
        public IList<AlignmentGeoVer>       Geometry            { get { return _geometry; } }
        public IList<String>                VertexTextData      { get { return _vertexTextData; } }
        public IList<String>                SegmentTextData     { get { return _segmentTextData; } }
        public IList<String>                ColorData           { get { return _colorData; } }

        public String                       Name                { get; set; }
        public String                       ColorName           { get; set; }
        public String                       StyleName           { get; set; }
        public BreaklineType                Breakline           { get; set; }

        /// <summary>
        /// Each value pairs with a Read flag that defaults to false; this class only prints the
        /// flags beside their values and never acts on them.
        /// </summary>
        public bool                         ReadChainage        { get; set; }
        public Double                       Chainage            { get; set; }
        public bool                         ReadClosed          { get; set; }
        public bool                         Closed              { get; set; }
        public bool                         ReadIntervalChordArc { get; set; }
        public Double                       IntervalChordArc    { get; set; }
        public bool                         ReadIntervalDistance { get; set; }
        public Double                       IntervalDistance    { get; set; }
        public bool                         ReadWeight          { get; set; }
        public Double                       Weight              { get; set; }
        public bool                         ReadDiameter        { get; set; }
        public Double                       Diameter            { get; set; }
        public String                       TimeCreated         { get; set; }
        public String                       TimeUpdated         { get; set; }
        public string                       Id                  { get; set; }

        // =============================================================================
        // construction

        public AlignmentGeoVerData()
        {
            // Breakline starts as None and all collections start empty but allocated.
            Initialize(BreaklineType.None);
        }

        // =============================================================================
        // private member functions

        private void Initialize(BreaklineType breaklineType)
        {
            _attributeContainer = new NamedAttributeContainer();
            _data               = new List<Vec2D>();
            _geometry           = new List<AlignmentGeoVer>();
            _vertexTextData     = new List<string>();
            _segmentTextData    = new List<string>();
            _colorData          = new List<string>();
            Breakline           = breaklineType;
        }

        /// <summary>
        /// A second call is a no-op because of _disposed. When disposing is true, each collection
        /// is cleared before its field is nulled; when it is false, only the flag changes.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _attributeContainer.Clear();
                    _attributeContainer = null;
                    _data.Clear();
                    _data = null;
                    _geometry.Clear();
                    _geometry = null;
                    _vertexTextData.Clear();
                    _vertexTextData = null;
                    _segmentTextData.Clear();
                    _segmentTextData = null;
                    _colorData.Clear();
                    _colorData = null;
                }

                _disposed = true;
            }
        }

        // =============================================================================
        // public member functions

        public virtual void Dispose()
        {
            Dispose(true);
            // The collections are already released, so finalization of this object is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Keeps the collection objects while emptying them, so the instance can be refilled;
        /// scalar properties such as Name are untouched. After Dispose this throws because the
        /// fields are null.
        /// </summary>
        public void Cleanup()
        {
            _attributeContainer.Clear();
            _data.Clear();
            _geometry.Clear();
            _vertexTextData.Clear();
            _segmentTextData.Clear();
            _colorData.Clear();
        }

        /// <summary>
        /// Builds text from the scalars, then the Data and Geometry sections, then the text lists
        /// and attributes when they are present, using \n line ends. For example, Chainage 0 with
        /// ReadChainage false gives "Chainage : 0 (read:False)".
        /// </summary>
        public string AsString()
        {
            StringBuilder text = new StringBuilder();
            text.AppendFormat("Name : {0}\n", Name);
            text.AppendFormat("ColorName : {0}\n", ColorName);
            text.AppendFormat("StyleName : {0}\n", StyleName);
            text.AppendFormat("LabelStyleName : {0}\n", StyleName);
            text.AppendFormat("Breakline : {0}\n", Breakline);
            text.AppendFormat("Closed : {0} (read:{1})\n", Closed, ReadClosed);
            text.AppendFormat("Chainage : {0} (read:{1})\n", Chainage, ReadChainage);
            text.AppendFormat("IntervalChordArc : {0} (read:{1})\n", IntervalChordArc, ReadIntervalChordArc);
            text.AppendFormat("IntervalDistance : {0} (read:{1})\n", IntervalDistance, ReadIntervalDistance);
            text.AppendFormat("Weight : {0} (read:{1})\n", Weight, ReadWeight);
            text.AppendFormat("Diameter : {0} (read:{1})\n", Diameter, ReadDiameter);
            text.AppendFormat("Time Created/Updated : {0}/{1}\n", TimeCreated, TimeUpdated);
            text.AppendFormat("Id : {0}\n", Id);

            // These two section headers appear even when their lists are empty.
            text.Append("\nData:\n");
            for (int i = 0; i < _data.Count; ++i)
            {
                Vec2D data = _data[i];
                text.AppendFormat("{0}: {1}, {2}\n", i, data.X, data.Y);
            }

            text.Append("\nGeometry:\n");
            for (int i = 0; i < _geometry.Count; ++i)
            {
                AlignmentGeoVer geo = _geometry[i];

                // Unknown and Straight print only the index and the type; an enum value with no
                // case here adds no line.
                switch (geo.VerticalType)
                {
                    case AlignmentGeoVerType.Unknown:
                        text.AppendFormat("{0}: {1}\n", i, geo.VerticalType);
                        break;
                    case AlignmentGeoVerType.Straight:
                        text.AppendFormat("{0}: {1}\n", i, geo.VerticalType);
                        break;
                    case AlignmentGeoVerType.Arc:
                        {
                            // For example, an arc at index 0 with Radius 300, ReadRadius true,
                            // Major 0 and ReadMajor true prints "0: Arc R:300/True M:0/True".
                            var arc = geo as AlignmentGeoVerArc;
                            text.AppendFormat("{0}: {1} R:{2}/{3} M:{4}/{5}\n", i, geo.VerticalType, arc.Radius, arc.ReadRadius, arc.Major, arc.ReadMajor);
                            break;
                        }
                    case AlignmentGeoVerType.Parabola:
                        {
                            // For example, a parabola at index 1 with Chainage 120, ReadChainage
                            // true, Height 3 and ReadHeight true prints "1: Parabola C:120/True
                            // H:3/True".
                            var parabola = geo as AlignmentGeoVerParabola;
                            text.AppendFormat("{0}: {1} C:{2}/{3} H:{4}/{5}\n", i, geo.VerticalType, parabola.Chainage, parabola.ReadChainage, parabola.Height, parabola.ReadHeight);
                            break;
                        }
                }
            }

            // Sections for the text and colour lists are written only when those lists have
            // entries.
            if (_vertexTextData.Count > 0)
            {
                text.Append("\nVertex Text Data:\n");
                for (int i = 0; i < _vertexTextData.Count; ++i)
                {
                    text.AppendFormat("{0}: {1}\n", i, _vertexTextData[i]);
                }
            }

            if (_segmentTextData.Count > 0)
            {
                text.Append("\nSegment Text Data:\n");
                for (int i = 0; i < _segmentTextData.Count; ++i)
                {
                    text.AppendFormat("{0}: {1}\n", i, _segmentTextData[i]);
                }
            }

            if (_colorData.Count > 0)
            {
                text.Append("\nColor Data:\n");
                for (int i = 0; i < _colorData.Count; ++i)
                {
                    text.AppendFormat("{0}: {1}\n", i, _colorData[i]);
                }
            }

            // An empty container, with no attributes and no groups, adds nothing.
            if (!_attributeContainer.IsEmpty)
            {
                text.Append(_attributeContainer.AsString());
            }

            return text.ToString();
        }
    }
}
