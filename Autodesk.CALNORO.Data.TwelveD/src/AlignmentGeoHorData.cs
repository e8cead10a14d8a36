/*
 * Holds one horizontal alignment: its 2D points in Data, typed geometry elements in Geometry,
 * per-vertex and per-segment text, colour strings, named attributes, and scalar settings that each
 * pair with a Read flag. The constructor creates every list, and callers fill them through the
 * list properties, which hand back the live lists. Cleanup empties the lists and attributes so the
 * object can be reused, while Dispose empties them and then sets them to null, after which the
 * object must not be used. AsString renders the whole state as newline-separated text and
 * downcasts each geometry element by its HorizontalType.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using Ignytion.Math.Core;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public class AlignmentGeoHorData : IDisposable
    {
        // =========================================================================
        // members

        private bool                        _disposed;
        /// <summary>
        /// Replaceable through AttributeContainer; whichever container is set is the one that
        /// Cleanup, Dispose and AsString act on from then on.
        /// </summary>
        private NamedAttributeContainer     _attributeContainer;
        /// <summary>
        /// Points are printed as "index: X, Y"; nothing here ties their count to the count of
        /// Geometry.
        /// </summary>
        private List<Vec2D>                 _data;
        /// <summary>
        /// May hold any AlignmentGeoHor subclass; AsString chooses each element's printout from its
        /// HorizontalType.
        /// </summary>
        private List<AlignmentGeoHor>       _geometry;
        /// <summary>
        /// These three text lists are filled independently of Data and Geometry, and AsString
        /// prints each one only when it has entries.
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
        /// Each list property returns the backing list itself, so additions made through it change
        /// this object directly; after Dispose these properties return null.
        /// </summary>
        public IList<Vec2D>                 Data                { get { return _data; } }
        public IList<AlignmentGeoHor>       Geometry            { get { return _geometry; } }
        public IList<String>                VertexTextData      { get { return _vertexTextData; } }
        public IList<String>                SegmentTextData     { get { return _segmentTextData; } }
        public IList<String>                ColorData           { get { return _colorData; } }

        public String                       Name                { get; set; }
        public String                       ColorName           { get; set; }
        public String                       StyleName           { get; set; }
        public BreaklineType                Breakline           { get; set; }
        
        /// <summary>
        /// Each Read flag sits beside its value and starts false; this class never sets or tests
        /// the flags and only prints them as "(read:flag)".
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

        public AlignmentGeoHorData()
        {
            // Starts with Breakline set to None and every list empty, so each collection is ready
            // before any data is added.
            Initialize(BreaklineType.None);
        }

        // =============================================================================
        // private member functions

        private void Initialize(BreaklineType breaklineType)
        {
            _attributeContainer = new NamedAttributeContainer();
            _data               = new List<Vec2D>();
            _geometry           = new List<AlignmentGeoHor>();
            _vertexTextData     = new List<string>();
            _segmentTextData    = new List<string>();
            _colorData          = new List<string>();
            Breakline           = breaklineType;
        }

        /// <summary>
        /// The _disposed guard makes a second call do nothing. With disposing true, each collection
        /// is cleared and then set to null; with false, only the flag is set.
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
            // Dispose has already released the collections, so the runtime is told not to finalize
            // this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empties the collections but keeps them, so the object can be filled again; Name,
        /// Breakline and the other scalar properties keep their values. Calling it after Dispose
        /// throws, because the fields are then null.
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
        /// Writes each scalar first, then Data, Geometry, the non-empty text lists and the
        /// attributes, ending every line with \n. For example, Closed true with ReadClosed false
        /// gives "Closed : True (read:False)".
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

            // The Data and Geometry headers are written even when those lists are empty.
            text.Append("\nData:\n");
            for (int i = 0; i < _data.Count; ++i)
            {
                Vec2D data = _data[i];
                text.AppendFormat("{0}: {1}, {2}\n", i, data.X, data.Y);
            }

            text.Append("\nGeometry:\n");
            for (int i = 0; i < _geometry.Count; ++i)
            {
                AlignmentGeoHor geo = _geometry[i];

                // Unknown and Straight carry no data, so they print only the index and the type;
                // an enum value with no case here prints nothing.
                switch (geo.HorizontalType)
                {
                    case AlignmentGeoHorType.Unknown:
                        text.AppendFormat("{0}: {1}\n", i, geo.HorizontalType);
                        break;
                    case AlignmentGeoHorType.Straight:
                        text.AppendFormat("{0}: {1}\n", i, geo.HorizontalType);
                        break;
                    case AlignmentGeoHorType.Arc:
                        {
                            // For example, an arc at index 2 with Radius 50, ReadRadius true,
                            // Major 1 and ReadMajor false prints "2: Arc R:50/True M:1/False".
                            var arc = geo as AlignmentGeoHorArc;
                            text.AppendFormat("{0}: {1} R:{2}/{3} M:{4}/{5}\n", i, geo.HorizontalType, arc.Radius, arc.ReadRadius, arc.Major, arc.ReadMajor);
                            break;
                        }
                    case AlignmentGeoHorType.Spiral:
                        {
                            // A spiral prints a header line and then four indented lines; the last
                            // two show the L, R and A value/flag pairs of sets 1 and 2.
                            var spiral = geo as AlignmentGeoHorSpiral;
                            text.AppendFormat("{0}: {1}\n", i, geo.HorizontalType);
                            text.AppendFormat("   Leading : {0} (read:{1})\n", spiral.Leading, spiral.ReadLeading);
                            text.AppendFormat("   SpiralTypeName : {0} (read:{1})\n", spiral.SpiralTypeName, spiral.ReadSpiralTypeName);
                            text.AppendFormat("   SpiralType : {0}\n", spiral.SpiralType);
                            text.AppendFormat("   1: L:{0}/{1} R:{2}/{3} A:{4}/{5}\n", spiral.L1, spiral.ReadL1, spiral.R1, spiral.ReadR1, spiral.A1, spiral.ReadA1);
                            text.AppendFormat("   2: L:{0}/{1} R:{2}/{3} A:{4}/{5}\n", spiral.L2, spiral.ReadL2, spiral.R2, spiral.ReadR2, spiral.A2, spiral.ReadA2);
                            break;
                        }
                }
            }

            // Unlike Data and Geometry, the text and colour lists get a section only when they are
            // non-empty.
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

            // Attributes are appended only when the container holds attributes or groups, and that
            // text begins with its own "Attributes" header.
            if (!_attributeContainer.IsEmpty)
            {
                text.Append(_attributeContainer.AsString());
            }

            return text.ToString();
        }
    }
}
