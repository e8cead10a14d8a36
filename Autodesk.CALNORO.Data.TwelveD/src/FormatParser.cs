using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.Common;

// ReSharper disable once CheckNamespace
namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Parses the 12d String file format (v3.0, UTF-8) to create its associated data object heirarchy.
    /// </summary>
    public class FormatParser
    {
        #region Constants
        private const double DefaultRootNullValue = 0.0;
        private const string DefaultRootColorName = "default";
        private const string DefaultRootStyleName = "none";

        public const string KwString = "STRING";
        public const string KwModel = "MODEL";
        public const string KwName = "NAME";
        public const string KwTin = "TIN";
        public const string KwSuperTin = "SUPER_TIN";
        public const string KwNull = "NULL";
        public const string KwColour = "COLOUR";
        public const string KwStyle = "STYLE";
        public const string KwBreakline = "BREAKLINE";
        public const string KwTimeCreated = "TIME_CREATED";
        public const string KwTimeUpdated = "TIME_UPDATED";
        public const string KwId = "ID";
        public const string KwFunctionId = "FUNCTION_ID";
        public const string KwX = "X";
        public const string KwY = "Y";
        public const string KwZ = "Z";
        public const string KwClosed = "CLOSED";
        public const string KwChainage = "CHAINAGE";
        public const string KwDrawables = "DRAWABLES";
        public const string KwAttributes = "ATTRIBUTES";
        public const string KwGroup = "GROUP";
        public const string KwData = "DATA";
        public const string KwInteger = "INTEGER";
        public const string KwText = "TEXT";
        public const string KwReal = "REAL";
        public const string KwUid = "UID";
        public const string KwWeight = "WEIGHT";
        public const string KwAngle = "ANGLE";
        public const string KwOffset = "OFFSET";
        public const string KwRaise = "RAISE";
        public const string KwTextColor = "TEXT_COLOUR";
        public const string KwTextStyle = "TEXTSTYLE";
        public const string KwSlant = "SLANT";
        public const string KwXFactor = "XFACTOR";
        public const string KwXFactor2 = "X_FACTOR";
        public const string KwJustify = "JUSTIFY";
        public const string KwWorldSize = "WORLDSIZE";
        public const string KwPaperSize = "PAPERSIZE";
        public const string KwScreenSize = "SCREENSIZE";
        public const string KwInterval = "INTERVAL";
        public const string KwRadius = "RADIUS";
        public const string KwCenterX = "XCENTRE";
        public const string KwCenterY = "YCENTRE";
        public const string KwCenterZ = "ZCENTRE";
        public const string KwStartX = "XSTART";
        public const string KwStartY = "YSTART";
        public const string KwStartZ = "ZSTART";
        public const string KwEndX = "XEND";
        public const string KwEndY = "YEND";
        public const string KwEndZ = "ZEND";
        public const string KwHatchMode = "HATCH_MODE";
        public const string KwHatchAngle = "HATCH_ANGLE";
        public const string KwHatchDistance = "HATCH_DISTANCE";
        public const string KwHatchColor = "HATCH_COLOUR";
        public const string KwEdgeColor = "EDGE_COLOUR";
        public const string KwFillMode = "FILL_MODE";
        public const string KwEdgeMode = "EDGE_MODE";
        public const string KwDiameter = "DIAMETER";
        public const string KwTitleFile = "TITLE_FILE";
        public const string KwBorder = "BORDER";
        public const string KwViewport = "VIEWPORT";
        public const string KwUseTitleFile = "USE_TITLE_FILE";
        public const string KwPlotterName = "PLOTTER_NAME";
        public const string KwTitle1 = "TITLE_1";
        public const string KwTitle2 = "TITLE_2";
        public const string KwPlotFile = "PLOT_FILE";
        public const string KwTextSize = "TEXT_SIZE";
        public const string KwSheetCode = "SHEET_CODE";
        public const string KwWidth = "WIDTH";
        public const string KwHeight = "HEIGHT";
        public const string KwScale = "SCALE";
        public const string KwRotation = "ROTATION";
        public const string KwOriginX = "XORIGIN";
        public const string KwOriginY = "YORIGIN";
        public const string KwLeftMargin = "LEFT_MARGIN";
        public const string KwRightMargin = "RIGHT_MARGIN";
        public const string KwTopMargin = "TOP_MARGIN";
        public const string KwBottomMargin = "BOTTOM_MARGIN";
        public const string KwPlotter = "PLOTTER";
        public const string KwTins = "TINS";
        public const string KwPoints = "POINTS";
        public const string KwTriangles = "TRIANGLES";
        public const string KwColors = "COLOURS";
        public const string KwInput = "INPUT";
        public const string KwModels = "MODELS";
        public const string KwPreserveStrings = "PRESERVE_STRINGS";
        public const string KwRemoveBubbles = "REMOVE_BUBBLES";
        public const string KwWeedTin = "WEED_TIN";
        public const string KwTriangleData = "TRIANGLE_DATA";
        public const string KwSortTin = "SORT_TIN";
        public const string KwCellMethod = "CELL_METHOD";
        public const string KwDrawMode = "DRAW_MODE";
        public const string KwSpiralType = "SPIRAL_TYPE";
        public const string KwHipData = "HIPDATA";
        public const string KwVipData = "VIPDATA";
        public const string KwLeftSpiralLength = "SPIL1";
        public const string KwRightSpiralLength = "SPIL2";
        public const string KwLength = "LENGTH";
        public const string KwOutfall = "OUTFALL";
        public const string KwFlowDirection = "FLOW_DIRECTION";
        public const string KwType = "TYPE";
        public const string KwRoadName = "ROAD_NAME";
        public const string KwRoadChainage = "ROAD_CHAINAGE";
        public const string KwFloating = "FLOATING";
        public const string KwIp = "IP";
        public const string KwRatio = "RATIO";
        public const string KwUsLevel = "US_LEVEL";
        public const string KwDsLevel = "DS_LEVEL";
        public const string KwUsHgl = "US_HGL";
        public const string KwDsHgl = "DS_HGL";
        public const string KwFlowVelocity = "FLOW_VELOCITY";
        public const string KwFlowVolume = "FLOW_VOLUME";
        public const string KwGrade = "GRADE";
        public const string KwCover = "COVER";
        public const string KwBoundary = "BOUNDARY";
        public const string KwHcb = "HCB";
        public const string KwDepth = "DEPTH";
        public const string KwHgl = "HGL";
        public const string KwSide = "SIDE";
        public const string KwMaterial = "MATERIAL";
        public const string KwBush = "BUSH";
        public const string KwLevel = "LEVEL";
        public const string KwStartLevel = "START_LEVEL";
        public const string KwAdoptedLevel = "ADOPTED_LEVEL";
        public const string KwPit = "PIT";
        public const string KwPipe = "PIPE";
        public const string KwPropertyControl = "PROPERTY_CONTROL";
        public const string KwHouseConnection = "HOUSE_CONNECTION";
        public const string KwLabelStyle = "LABEL_STYLE";
        public const string KwValidHorizontal = "VALID_HORIZONTAL";
        public const string KwValidVertical = "VALID_VERTICAL";
        public const string KwSyncVertical = "SYNC_VERTICAL";
        public const string KwHorizontalData = "HORIZONTAL_DATA";
        public const string KwVerticalData = "VERTICAL_DATA";
        public const string KwHorizontalParts = "HORIZONTAL_PARTS";
        public const string KwVerticalParts = "VERTICAL_PARTS";
        public const string KwDesignParameters = "DESIGN_PARAMETERS";
        public const string KwGeometryModifiers = "GEOMETRY_MODIFIERS";
        public const string KwAdditionalGeometry = "ADDITIONAL_GEOMETRY";
        public const string KwDesignRules = "DESIGN_RULES";
        public const string KwDesignSpeed = "DESIGN_SPEED";
        public const string KwStartChainage = "START_CHAINAGE";
        public const string KwVertexUidData = "VERTEX_UID_DATA";
        public const string KwChordArc = "CHORD_ARC";
        public const string KwDistance = "DISTANCE";
        public const string KwSymbolValue = "SYMBOL_VALUE";
        public const string KwSymbolData = "SYMBOL_DATA";
        public const string KwSegmentTextData = "SEGMENT_TEXT_DATA";
        public const string KwSegmentAnnotateData = "SEGMENT_ANNOTATE_DATA";
        public const string KwColourData = "COLOUR_DATA";
        public const string KwData2D = "DATA_2D";
        public const string KwData3D = "DATA_3D";
        public const string KwGeometryData = "GEOMETRY_DATA";
        public const string KwStraight = "STRAIGHT";
        public const string KwArc = "ARC";
        public const string KwSpiral = "SPIRAL";
        public const string KwParabola = "PARABOLA";
        public const string KwMajor = "MAJOR";
        public const string KwL1 = "L1";
        public const string KwR1 = "R1";
        public const string KwA1 = "A1";
        public const string KwL2 = "L2";
        public const string KwR2 = "R2";
        public const string KwA2 = "A2";
        public const string KwLeading = "LEADING";
        public const string KwDiameterValue = "DIAMETER_VALUE";
        public const string KwVertexTextData = "VERTEX_TEXT_DATA";
        public const string KwVertexAnnotateData = "VERTEX_ANNOTATE_DATA";
        public const string KwRadiusData = "RADIUS_DATA";
        public const string KwMajorData = "MAJOR_DATA";
        public const string KwColorData = "COLOUR_DATA";
        public const string KwPointData = "POINT_DATA";
        public const string KwSegmentTinableValue = "SEGMENT_TINABLE_VALUE";
        public const string KwViewName = "VIEW_NAME";
        public const string KwSize = "SIZE";
        public const string KwVertexAnnotateValue = "VERTEX_ANNOTATE_VALUE";
        public const string KwVertexAttributeData = "VERTEX_ATTRIBUTE_DATA";
        public const string KwSegmentAttributeData = "SEGMENT_ATTRIBUTE_DATA";
        public const string KwVertexVisibleValue = "VERTEX_VISIBLE_VALUE";
        public const string KwSegmentVisibleValue = "SEGMENT_VISIBLE_VALUE";
        public const string KwVertexTinableValue = "VERTEX_TINABLE_VALUE";
        public const string KwVertexTinableData = "VERTEX_TINABLE_DATA";
        public const string KwSegmentTinableData = "SEGMENT_TINABLE_DATA";
        public const string KwSegmentVisibleData = "SEGMENT_VISIBLE_DATA";
        public const string KwVertexVisibleData = "VERTEX_VISIBLE_DATA";
        public const string KwExtrude = "EXTRUDE";
        public const string KwDiameterData = "DIAMETER_DATA";
        public const string KwCulvertValue = "CULVERT_VALUE";
        public const string KwCulvertData = "CULVERT_DATA";
        public const string KwProperties = "PROPERTIES";
        public const string KwVertexTextValue = "VERTEX_TEXT_VALUE";
        public const string KwSegmentTextValue = "SEGMENT_TEXT_VALUE";
        public const string KwSegmentAnnotateValue = "SEGMENT_ANNOTATE_VALUE";
        #endregion
        
        #region Variables

        private readonly FormatTokenizer _tokenizer = new FormatTokenizer();

        private double _progressNext = 1.0;
        private double _progressStep = 100.0;
        private double _currentRootNullValue;
        private BreaklineType _currentRootBreaklineType;
        private string _currentRootColorName = DefaultRootColorName;
        private string _currentRootStyleName = DefaultRootStyleName;
        private string _defaultOrphanModelName = string.Empty;
        private string _defaultStringName = string.Empty;
        private StringModel _currentModel;
        private readonly List<StringElement> _elements = new List<StringElement>();
        private readonly Dictionary<string, StringModel> _modelsByName = new Dictionary<string, StringModel>();
        private readonly List<FormatToken> _tokens = new List<FormatToken>();
        private readonly List<FormatToken> _badTokens = new List<FormatToken>();
        #endregion
        
        //
        // Properties
        //

        #region Status Update Delegate
        /// <summary>
        /// Automatically passed progress updates during <see cref="FormatParser.Parse()"/> or
        /// <see cref="FormatParser.ParseRoot()"/>.
        /// </summary>
        public event EventHandler<FormatParserProgressEventArgs> OnProgress;
        #endregion

        #region Accessors / Mutators
        // Inputs
        /// <summary>
        /// Gets the ordered enumerable of tokens which compose the source file. This list will
        /// be empty by default, as token management tends to adversely affect performance. These tokens
        /// will only be saved if <see cref="FormatParser.IsStoringTokens"/> is enabled prior to parsing.
        /// </summary>
        public IList<FormatToken> Tokens
        {
            get { return _tokens; }
        }

        /// <summary>
        /// Gets the ordered enumerable of bad tokens discovered during a parse operation. If more bad
        /// tokens are detected than the value in <see cref="FormatParser.MaximumBadTokens"/>, the
        /// additional <see cref="FormatToken"/>s are not added to this list.
        /// </summary>
        public IList<FormatToken> BadTokens
        {
            get { return _badTokens; }
        }

        /// <summary>
        /// Gets a reference to the <see cref="FormatTokenizer"/> used by this object. This
        /// property is primarily available for token position event hooking during a parse operation.
        /// </summary>
        public FormatTokenizer Tokenizer
        {
            get { return _tokenizer; }
        }
        #endregion

        //
        // Instance Properties
        //

        /// <summary>
        /// A flag which indicates that verbose debugging output should be provided. By default, this is disabled.
        /// This value should not be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public bool EnableDebugOutput { get; set; }
        #region Input Properties
        /// <summary>
        /// The number of bad tokens to collect during a parse operation. In the event that <see cref="FormatParser.Parse"/>
        /// or <see cref="FormatParser.ParseRoot"/> encounters more bad tokens than this number, the additional bad tokens
        /// will not be collected. This value should not be modified outside of the <see cref="FormatParser.Initialize"/>
        /// method.
        /// </summary>
        public int MaximumBadTokens { get; set; }
        /// <summary>
        /// A flag which indicates that the parse operation should store the tokens it encounters. This value
        /// should not be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public bool IsStoringTokens { get; set; }
        /// <summary>
        /// A flag which indicates that the parse operation should ignore and discard all 'attributes' as
        /// may be contained in a supported string element, model, or data item. This value should not
        /// be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public bool IgnoreNamedAttributes { get; set; }
        /// <summary>
        /// A flag which indicates that the parse operation should ignore 'orphan' elements, which are
        /// string elements which do not have an associated model. This value should not be modified outside
        /// of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public bool IgnoreOrphanElements { get; set; }
        /// <summary>
        /// A flag which indicates that the parse operation should ignore elements which are supported but have
        /// empty names. This value should not be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public bool IgnoreNamelessElements { get; set; }
        /// <summary>
        /// A flag which indicates that the parse operation should ignore and discard duplicate elements from
        /// a model's element hierarchy. This value should not be modified outside of the <see cref="FormatParser.Initialize"/>
        /// method.
        /// </summary>
        public bool IgnoreDuplicateElements { get; set; }
        /// <summary>
        /// The default "Null" value as to be applied to string elements which do not have a value associated with it.
        /// This value should not be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public double DefaultNullValue { get; set; }
        /// <summary>
        /// The default "Z" value as may be applied to 2D elements. This value should not be modified
        /// outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public double DefaultZValue { get; set; }
        /// <summary>
        /// The default color name assigned to string elements whose color names are empty or not
        /// supplied. This value should not be modified outside of the
        /// <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public string DefaultColorName { get; set; }
        /// <summary>
        /// The default style name assigned to string elements whose style names are empty or not
        /// supplied. This value should not be modified outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public string DefaultStyleName { get; set; }
        /// <summary>
        /// The name of the model assigned to orphan string elements. This value should not be modified
        /// outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public string DefaultOrphanModelName { get; set; }
        /// <summary>
        /// The name assigned to string elements which have no name. This value should not be modified
        /// outside of the <see cref="FormatParser.Initialize"/> method.
        /// </summary>
        public string DefaultStringName { get; set; }
        #endregion

        //
        // Code
        //

        #region Constructor / Destructor / Init
        /// <summary>
        /// Creates a new object instance which is prepared to parse the specified file according
        /// to the given parameters.
        /// </summary>
        /// <param name="fileName">
        /// The path of the 12d String file to parse. This parameter must not be null.
        /// </param>
        /// <param name="useMemory">
        /// If <c>true</c>, the parse operation will treat the associated file as a
        /// memory-mapped file instead of a native file stream.
        /// </param>
        /// <param name="ignoreWhitespace">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer" /> object to ignore any whitespace characters it encounters in
        /// the file, including empty characters, tabs, and newline characters. Otherwise, whitespace characters are not
        /// dismissed. This may impact performance and file identification when matching supported token kinds in
        /// <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreEndOfLine">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer" /> object to ignore any newline tokens encountered in the
        /// file. Otherwise, newline tokens are not dismissed. This may impact performance and
        /// file identification when matching supported token kinds in
        /// <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreComments">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer"/> object to ignore encountered comments, including the '#'
        /// symbol and associated text. Otherwise, comments are not dismissed. This may impact performance and
        /// file identification when matching supported token kinds in <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreAttributes">
        /// If true, the parse operation will ignore all 'attributes' as may be associated with all models
        /// and all string elements (including their vertices and segments) prior to evaluating tokens
        /// in <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreOrphans">
        /// If <c>true</c>, the parse operation will ignore string elements which are not associated
        /// with any model. If <c>false</c>, orphans are placed in the model named by
        /// <paramref name="orphanModelName" />.
        /// </param>
        /// <param name="ignoreNameless">
        /// If <c>true</c>, the parse operation will ignore string elements which do not have a
        /// name associated with them.
        /// </param>
        /// <param name="ignoreDuplicates">
        /// If <c>true</c>, the parse operation will discard string elements whose names duplicate
        /// the name of another element in the same model.
        /// </param>
        /// <param name="storeTokens">
        /// If <c>true</c>, the parse operation will capture every encountered formal <see cref="FormatToken"/>.
        /// This operation may have a major performance impact for larger files, as literally every token must be
        /// allocated in memory and stored. 
        /// </param>
        /// <param name="maxBadTokens">
        /// The maximum number of 'bad' tokens that should be retained during an execution. If this value is zero,
        /// no bad tokens will be stored. Once this number has been reached, further bad tokens are not stored.
        /// </param>
        /// <param name="defaultNull">
        /// The default value of a 'NULL' value as specified in the root section of a 12d String file.
        /// </param>
        /// <param name="defaultZ">
        /// The default Z value to apply to 2D string elements.
        /// </param>
        /// <param name="defaultColor">
        /// The name of the color as may be applied to string elements, models, or other objects which do not
        /// explicitly indicate a color.
        /// </param>
        /// <param name="defaultStyle">
        /// The name of the style as may be applied to string elements, models, or other objects which do not
        /// explicitly indicate a style.
        /// </param>
        /// <param name="orphanModelName">
        /// The name of the model to be constructed and applied to orphan elements (see <paramref name="ignoreOrphans"/>).
        /// If this parameter is null or empty, the default orphan model name will be applied.
        /// </param>
        /// <param name="stringName">
        /// The name of the string to be applied to nameless elements (see <paramref name="ignoreNameless"/>).
        /// If this parameter is null or empty, the default string name will be applied.
        /// </param>
        /// <param name="enableDebug">
        /// If <c>true</c>, this object will be configured to output verbose debugging messages to
        /// the standard debugging output sink.
        /// </param>
        public FormatParser(string fileName,
                            bool useMemory,
                            bool ignoreWhitespace,
                            bool ignoreEndOfLine,
                            bool ignoreComments,
                            bool ignoreAttributes,
                            bool ignoreOrphans,
                            bool ignoreNameless,
                            bool ignoreDuplicates,
                            bool storeTokens,
                            int maxBadTokens,
                            double defaultNull,
                            double defaultZ,
                            string defaultColor,
                            string defaultStyle,
                            string orphanModelName,
                            string stringName,
                            bool enableDebug)
        {

            Initialize(fileName, useMemory, ignoreWhitespace, ignoreEndOfLine,
                       ignoreComments, ignoreAttributes, ignoreOrphans,
                       ignoreNameless, ignoreDuplicates, storeTokens, maxBadTokens,
                       defaultNull, defaultZ, defaultColor, defaultStyle,
                       orphanModelName, stringName, enableDebug);
        }
        
        /// <summary>
        /// Prepares this object to parse the specified file according to the given parameters.
        /// </summary>
        /// <param name="fileName">
        /// The path of the 12d String file to parse. This parameter must not be null.
        /// </param>
        /// <param name="useMemory">
        /// If <c>true</c>, the parse operation will treat the associated file as a
        /// memory-mapped file instead of a native file stream.
        /// </param>
        /// <param name="ignoreWhitespace">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer" /> object to ignore any whitespace characters it encounters in
        /// the file, including empty characters, tabs, and newline characters. Otherwise, whitespace characters are not
        /// dismissed. This may impact performance and file identification when matching supported token kinds in
        /// <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreEndOfLine">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer" /> object to ignore any newline tokens encountered in the
        /// file. Otherwise, newline tokens are not dismissed. This may impact performance and
        /// file identification when matching supported token kinds in
        /// <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreComments">
        /// If <c>true</c>, the parse operation will tell the associated
        /// <see cref="FormatTokenizer"/> object to ignore encountered comments, including the '#'
        /// symbol and associated text. Otherwise, comments are not dismissed. This may impact performance and
        /// file identification when matching supported token kinds in <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreAttributes">
        /// If true, the parse operation will ignore all 'attributes' as may be associated with all models
        /// and all string elements (including their vertices and segments) prior to evaluating tokens
        /// in <see cref="FormatParser.ParseRoot"/>.
        /// </param>
        /// <param name="ignoreOrphans">
        /// If <c>true</c>, the parse operation will ignore string elements which are not associated
        /// with any model. If <c>false</c>, orphans are placed in the model named by
        /// <paramref name="orphanModelName" />.
        /// </param>
        /// <param name="ignoreNameless">
        /// If <c>true</c>, the parse operation will ignore string elements which do not have a
        /// name associated with them.
        /// </param>
        /// <param name="ignoreDuplicates">
        /// If <c>true</c>, the parse operation will discard string elements whose names duplicate
        /// the name of another element in the same model.
        /// </param>
        /// <param name="storeTokens">
        /// If <c>true</c>, the parse operation will capture every encountered formal <see cref="FormatToken"/>.
        /// This operation may have a major performance impact for larger files, as literally every token must be
        /// allocated in memory and stored. 
        /// </param>
        /// <param name="maxBadTokens">
        /// The maximum number of 'bad' tokens that should be retained during an execution. If this value is zero,
        /// no bad tokens will be stored. Once this number has been reached, further bad tokens are not stored.
        /// </param>
        /// <param name="defaultNull">
        /// The default value of a 'NULL' value as specified in the root section of a 12d String file.
        /// </param>
        /// <param name="defaultZ">
        /// The default Z value to apply to 2D string elements.
        /// </param>
        /// <param name="defaultColor">
        /// The name of the color as may be applied to string elements, models, or other objects which do not
        /// explicitly indicate a color.
        /// </param>
        /// <param name="defaultStyle">
        /// The name of the style as may be applied to string elements, models, or other objects which do not
        /// explicitly indicate a style.
        /// </param>
        /// <param name="orphanModelName">
        /// The name of the model to be constructed and applied to orphan elements (see <paramref name="ignoreOrphans"/>).
        /// If this parameter is null or empty, the default orphan model name will be applied.
        /// </param>
        /// <param name="stringName">
        /// The name of the string to be applied to nameless elements (see <paramref name="ignoreNameless"/>).
        /// If this parameter is null or empty, the default string name will be applied.
        /// </param>
        /// <param name="enableDebug">
        /// If <c>true</c>, verbose debugging messages will be written to the standard
        /// debugging output sink.
        /// </param>
        private void Initialize(string fileName,
                                bool useMemory,
                                bool ignoreWhitespace,
                                bool ignoreEndOfLine,
                                bool ignoreComments,
                                bool ignoreAttributes,
                                bool ignoreOrphans,
                                bool ignoreNameless,
                                bool ignoreDuplicates,
                                bool storeTokens,
                                int maxBadTokens,
                                double defaultNull,
                                double defaultZ,
                                string defaultColor,
                                string defaultStyle,
                                string orphanModelName,
                                string stringName,
                                bool enableDebug)
        {
            _tokenizer.Initialize(fileName, useMemory, ignoreWhitespace, ignoreEndOfLine, ignoreComments);
            IgnoreNamedAttributes = ignoreAttributes;
            IgnoreOrphanElements = ignoreOrphans;
            IgnoreNamelessElements = ignoreNameless;
            IgnoreDuplicateElements = ignoreDuplicates;
            IsStoringTokens = storeTokens;
            MaximumBadTokens = maxBadTokens;
            DefaultNullValue = defaultNull;
            DefaultZValue = defaultZ;
            DefaultColorName = defaultColor;
            DefaultStyleName = defaultStyle;
            DefaultOrphanModelName = orphanModelName;
            DefaultStringName = stringName;
            EnableDebugOutput = enableDebug;
        }

        #endregion

        #region Parse
        /// <summary>
        /// Parses the file of the <see cref="FormatParser.Tokenizer" />, generating tokens for the reproduction
        /// of the objects contained in the file. This file must be a 12d String (v3.0, UTF-8) file.
        /// </summary>
        public void Parse()
        {
            // Try to get the file info
            var info = new FileInfo(_tokenizer.FileName);
            
            // Return if the file is empty
            if (info.Length <= 0)
                return;
            
            // Calculate the parse progress reporting interval
            _progressNext = 1.0; // Start with a 1% step
            // Progress is a percentage of bytes: a token's Position times this step gives its
            // percent, so a 2,000 byte file gives a step of 0.05 and position 400 maps to 20%.
            _progressStep = 100f / info.Length;
            
            // Send a progress event, if specified
            var progressHandler = OnProgress;
            if (progressHandler != null) progressHandler(this, new FormatParserProgressEventArgs(0, 0, 0, 0));

            // Parse all root components
            FormatToken token;
            // Parse only walks and optionally stores tokens; it builds no models or elements, so
            // GetModelHierarchy after Parse alone returns whatever ParseRoot left behind.
            _tokenizer.Start();
            do
            {
                token = _tokenizer.Next();
                if (IsStoringTokens) _tokens.Add(token);
                // Only one event is raised per token even when a token jumps several percent at
                // once, so _progressNext can lag behind the true percentage on large tokens and
                // catches up one step per later token.
                if (token.Position * _progressStep <= _progressNext) continue;

                var stepHandler = OnProgress;
                if (stepHandler != null)
                    stepHandler(this, new FormatParserProgressEventArgs(token.Line, token.Column, token.Position, (int) _progressNext));
                _progressNext++; // 1% steps
            }
            while (token.Kind != FormatTokenKind.EOF);
            _tokenizer.Stop();

            // Send a progress event, if specified
            if (progressHandler != null) progressHandler(this, new FormatParserProgressEventArgs(0, 0, 0, 0));
        }
        
        /// <summary>
        /// Parses the file of the <see cref="FormatParser.Tokenizer" />, generating tokens and
        /// string elements for the reproduction of the objects contained in the file.
        /// </summary>
        /// <remarks>
        /// This method will produce data of the highest level of detail, including tokens, <see cref="StringElement"/>
        /// objects for each recognized and parsed string element, and the associated models.
        /// </remarks>
        /// <remarks>
        /// This method can only interpret the <b>root</b> section of a 12d String (v3.0, UTF-8) file. The methods
        /// of the <see cref="FormatTokenizer" /> class provide tools to manage parsing of a specified
        /// <see cref="FormatTokenKind" />, which may be helpful in performing a custom parsing operation to
        /// complement the existing functionality.
        /// </remarks>
        public void ParseRoot()
        {
            // Try to get the file info
            var info = new FileInfo(_tokenizer.FileName);
            
            // Return if the file is empty
            if (info.Length <= 0)
                return;
            
            // Set defaults
            _currentRootBreaklineType = BreaklineType.None;
            // Root-level NULL, COLOUR, STYLE and BREAKLINE values reset to the configured defaults
            // on every call, then are replaced as root keywords are met; each element captures the
            // values current when it is created, so a later root keyword affects only elements
            // that follow it.
            _currentRootNullValue = DefaultNullValue;
            _currentRootColorName = DefaultColorName;
            _currentRootStyleName = DefaultStyleName;

            // Ensure we have a default orphan model name
            if (string.IsNullOrEmpty(DefaultOrphanModelName))
                DefaultOrphanModelName = Localizer.GetString("DefaultOrphanModelName");
            // The resolved names are copied into private fields because GetModelHierarchy reads
            // these copies, not the public properties, so changing the properties after parsing
            // has no effect on that run.
            _defaultOrphanModelName = DefaultOrphanModelName;

            // Ensure we have a default name
            if (string.IsNullOrEmpty(DefaultStringName))
                DefaultStringName = Localizer.GetString("DefaultNamelessElementName");
            _defaultStringName = DefaultStringName;
            
            // Calculate the parse progress reporting interval
            _progressNext = 0; // Start at 0%
            // Same byte-to-percent scale as in Parse, but starting at 0 so the first event fires
            // as soon as any token passes position 0.
            _progressStep = 100f / info.Length;
            
            // Send a progress event, if specified
            var progressHandler = OnProgress;
            if (progressHandler != null) progressHandler(this, new FormatParserProgressEventArgs(0, 0, 0, 0));
            
            // Parse all root components
            FormatToken token;
            _tokenizer.Start();
            while (true)
            {
                // NextWithinDepth is used here so each iteration sees one root-level token; the
                // hand-off methods consume the rest of any block they start.
                token = _tokenizer.NextWithinDepth();
                // Send a progress event only if the specified number of steps have passed
                if (token.Position * _progressStep > _progressNext)
                {
                    var stepHandler = OnProgress;
                    if (stepHandler != null)
                        stepHandler(this, new FormatParserProgressEventArgs(token.Line, token.Column, token.Position, (int) _progressNext));
                    _progressNext++; // 1% steps
                }

                // Handle the token and its incurred token group by encountered type
                switch (token.Kind)
                {
                    // A new word has been encountered
                    case FormatTokenKind.Word:
                        // Keywords match case-insensitively because the raw value is upper-cased
                        // before comparison with the upper-case Kw constants.
                        switch (token.RawValue.ToUpperInvariant())
                        {
                            // Handle the 'STRING' keyword
                            case KwString:
                                HandOffRootKeywordString(token);
                                continue;
                            // Handle the 'MODEL' keyword
                            case KwModel:
                                HandOffRootKeywordModel(token);
                                continue;
                            // Handle the 'TIN' keyword
                            case KwTin:
                                HandOffRootKeywordTin(token);
                                continue;
                            // Handle the 'SUPER_TIN' keyword
                            case KwSuperTin:
                                HandOffRootKeywordSuperTin(token);
                                continue;
                            // Handle the 'NULL' keyword
                            case KwNull:
                                HandOffRootKeywordNull(token);
                                continue;
                            // Handle the 'COLOUR' keyword
                            case KwColour:
                                HandOffRootKeywordColour(token);
                                continue;
                            // Handle the 'STYLE' keyword
                            case KwStyle:
                                HandOffRootKeywordStyle(token);
                                continue;
                            // Handle the 'BREAKLINE' property
                            case KwBreakline:
                                HandOffRootKeywordBreakline(token);
                                continue;
                        }
                        
                        // For all other undefined stuff, throw an error
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInRoot"), token.RawValue, token.Line, token.Column);
                        StoreBadToken(token);
                        continue;
                    // EOF was discovered
                    case FormatTokenKind.EOF:
                        if (IsStoringTokens) _tokens.Add(token);
                        // This break leaves the switch; the break after the switch then leaves the
                        // loop, which is the only exit.
                        break;
                        #region Unexpected token as a token
                    // Unexpected token as a token
                    default:
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInRoot"), token.Kind, token.RawValue, token.Line, token.Column);
                        StoreBadToken(token);
                        continue;
                        #endregion
                }
                break;
            }
            _tokenizer.Stop();
            
            // Send a progress event, if specified
            if (progressHandler != null) progressHandler(this, new FormatParserProgressEventArgs(0, 0, 0, 0));
        }

        /// <summary>
        /// Stores the specified token as a bad token, in accordance with <see cref="FormatParser.MaximumBadTokens"/>.
        /// </summary>
        /// <param name="token">Reference to the token to store.</param>
        public void StoreBadToken(FormatToken token)
        {
            // Store the bad token only if we have room
            if (_badTokens.Count < MaximumBadTokens)
                _badTokens.Add(token);

            // Store the token
            if (IsStoringTokens) _tokens.Add(token);
        }
        #endregion
        
        #region TokenHandoff
        /// <summary>
        /// Undoes the pending tokens in the parser, marks the token as unexpected, and stores it as a bad token if enabled.
        /// </summary>
        /// <param name="token">A reference to the token to handle.</param>
        /// <returns>False</returns>
        public bool HandleUnexpectedToken(FormatToken token)
        {
            // Rewinds every token read since the last UndoStart, so the next read resumes right
            // after the token that began the failed statement.
            _tokenizer.UndoNextAll();
            token.IsUnexpected = true;
            StoreBadToken(token);
            // Always false, so handlers can return this call directly as their failure result.
            return false;
        }
        
        /// <summary>
        /// Undoes the pending tokens in the parser, marks the token as unexpected, stores it as a bad token if enabled,
        /// and assigns the given error condition.
        /// </summary>
        /// <param name="token">A reference to the token to handle.</param>
        /// <param name="errorCondition">The error condition to associate with the token.</param>
        /// <returns>False</returns>
        public bool HandleUnexpectedToken(FormatToken token, string errorCondition)
        {
            // The error condition is assigned after storing; the token is the same object, so the
            // stored entry still sees the message.
            HandleUnexpectedToken(token);
            token.ErrorCondition = errorCondition;
            return false;
        }
        
        /// <summary>
        /// Handles the keyword and key-value pair tokens by clearing the keyword token of its value, assigning
        /// the appropriate token kinds to both tokens. It also ensures both tokens are stored, if the parser is
        /// configured to do so.
        /// </summary>
        /// <param name="keywordToken">The keyword string token.</param>
        /// <param name="keywordKind">The keyword kind, specific to its type.</param>
        /// <param name="valueToken">The value token.</param>
        public void HandleAcceptedKeyValPairTokens(FormatToken keywordToken, FormatTokenKind keywordKind, FormatToken valueToken)
        {
            // The keyword's text is cleared because its SpecificKind now carries its meaning.
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = keywordKind;
            valueToken.SpecificKind = FormatTokenKind.KeyValPairValue;
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(valueToken);
            }
        }

        /// <summary>
        /// Reads a key-value pair whose value must be string-convertible. The value is only peeked
        /// first, so on failure nothing is consumed and the caller's loop sees the same token
        /// again.
        /// </summary>
        public FormatToken HandOffKeyValPairKeywordStringConvertible(FormatToken keywordToken, FormatTokenKind kind)
        {
            // Get the next token without defining this operation for possible recursion
            var valueToken = _tokenizer.Peek();
            // On failure this calls HandleUnexpectedToken, which also rewinds all pending preview
            // tokens of the enclosing UndoStart.
            if (!valueToken.IsKindStringConvertible)
            {
                HandleUnexpectedToken(valueToken, Localizer.GetString("TokErrNotStringConvertible"));
                return null;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, kind, valueToken);
            return valueToken;
        }
        
        /// <summary>
        /// Like the string form, but the value must be a Number token that converts; the token is
        /// consumed only after both checks pass.
        /// </summary>
        public FormatToken HandOffKeyValPairKeywordNumber(FormatToken keywordToken, FormatTokenKind kind)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (token.Kind != FormatTokenKind.Number)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNaN"));
                return null;
            }
            
            if (!token.ConvertToNumericalValue())
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNumberConversionFailure"));
                return null;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, kind, token);
            return token;
            
        }
        
        /// <summary>
        /// The value must be a Number token whose text converts to a boolean; a non-number fails
        /// before conversion is tried.
        /// </summary>
        public FormatToken HandOffKeyValPairKeywordBoolean(FormatToken keywordToken, FormatTokenKind kind)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (token.Kind != FormatTokenKind.Number)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNaN"));
                return null;
            }
            
            if (!token.ConvertToBooleanValue())
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrBooleanConversionFailure"));
                return null;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, kind, token);
            return token;
            
        }

        /// <summary>
        /// Accepts any string-convertible value and reads only its first character, after
        /// upper-casing: '0' or 'F' gives false, '1' or 'T' gives true.
        /// </summary>
        public FormatToken HandOffKeyValPairKeywordComplexBoolean(FormatToken keywordToken, FormatTokenKind kind)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (!token.IsKindStringConvertible)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
                return null;
            }
            
            // Any other first character leaves BooleanValue unchanged but the token is still
            // accepted. An empty raw value is reported as an unexpected token.
            if (string.IsNullOrEmpty(token.RawValue))
            {
                HandleUnexpectedToken(token);
                return null;
            }
            switch (token.RawValue.ToUpperInvariant()[0])
            {
                // Specified a false-like indicator
                case '0': case 'F':
                    token.BooleanValue = false;
                    break;
                    // Specified a true-like indicator
                case '1': case 'T':
                    token.BooleanValue = true;
                    break;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, kind, token);
            return token;
            
        }
        
        /// <summary>
        /// Reads a side value by its first character: 'L' gives false, 'R' gives true, anything
        /// else leaves BooleanValue as it was.
        /// </summary>
        public FormatToken HandOffKeyValPairKeywordBooleanLeftRight(FormatToken keywordToken, FormatTokenKind kind)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (!token.IsKindStringConvertible)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
                return null;
            }
            
            if (string.IsNullOrEmpty(token.RawValue))
            {
                HandleUnexpectedToken(token);
                return null;
            }
            switch (token.RawValue.ToUpperInvariant()[0])
            {
                // Specified a left-like indicator
                case 'L':
                    token.BooleanValue = false;
                    break;
                    // Specified a right-like indicator
                case 'R':
                    token.BooleanValue = true;
                    break;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, kind, token);
            return token;
        }
        
        /// <summary>
        /// Returns BreaklineType.None when the value is not a word or quoted string; otherwise the
        /// conversion of the raw text decides the type.
        /// </summary>
        public BreaklineType HandOffKeyValPairKeywordBreakline(FormatToken keywordToken)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (!token.IsKindStringWord)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNotWordOrQuotedString"));
                return BreaklineType.None;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairBreakline, token);
            return token.RawValue.ConvertToBreaklineType();
        }
    
        /// <summary>
        /// Returns TextJustification.Default when the value is not a word or quoted string.
        /// </summary>
        public TextJustification HandOffKeyValPairKeywordJustify(FormatToken keywordToken)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (!token.IsKindStringWord)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNotWordOrQuotedString"));
                return TextJustification.Default;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairJustify, token);
            return token.RawValue.ConvertToTextJustification();
        }

        #region ConvertToSpiralType
        /// <summary>
        /// Parses the token following the given keyword token as a <see cref="SpiralType"/>.
        /// </summary>
        /// <param name="keywordToken">
        /// The keyword token preceding the value token to parse.
        /// </param>
        /// <returns>
        /// The <see cref="SpiralType"/> associated with the literal value of the value token, or
        /// <see cref="SpiralType.Unknown"/> if the value token is not a word or quoted string.
        /// </returns>
        public SpiralType HandOffKeyValPairKeywordSpiralType(FormatToken keywordToken)
        {
            // Get the next token without defining this operation for possible recursion
            var token = _tokenizer.Peek();
            if (!token.IsKindStringWord)
            {
                HandleUnexpectedToken(token, Localizer.GetString("TokErrNotWordOrQuotedString"));
                return SpiralType.Unknown;
            }
            
            _tokenizer.Next();
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairSpiralType, token);
            return token.RawValue.ConvertToSpiralType();
        }
        #endregion

        #region ModelHandoffs
        private bool HandOffRootKeywordNull(FormatToken keywordToken)
        {
            // Preview mode lets a failure rewind to just after the keyword; UndoEnd commits the
            // read tokens.
            _tokenizer.UndoStart(); // Start preview mode
            
            var token = _tokenizer.Next();
            if (token.Kind != FormatTokenKind.Number)
                return HandleUnexpectedToken(token, Localizer.GetString("TokErrNaN"));
            
            // This should be a valid token sequence, so store them as we know them
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairNull, token);
            // Preview ends before conversion, so a value that is a Number token but fails
            // conversion stays consumed and is only recorded as bad; the root null value is then
            // left as it was.
            _tokenizer.UndoEnd(); // End preview mode
            
            // Convert the value to a number
            token.ConvertToNumericalValue();
            if (token.FailedConversion)
            {
                StoreBadToken(token);
                return false;
            }
            
            // Assign the NULL value
            _currentRootNullValue = token.NumericalValue;
            return true;
        }
        
        private bool HandOffRootKeywordColour(FormatToken keywordToken)
        {
            _tokenizer.UndoStart(); // Start preview mode
            
            var token = _tokenizer.Next();
            if (!token.IsKindStringConvertible)
                return HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
            
            // This should be a valid token sequence, so store them as we know them
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairColour, token);
            _tokenizer.UndoEnd(); // End preview mode
            
            // Assign the color value
            _currentRootColorName = token.RawValue;
            return true;
        }
        
        private bool HandOffRootKeywordStyle(FormatToken keywordToken)
        {
            _tokenizer.UndoStart(); // Start preview mode
            
            var token = _tokenizer.Next();
            if (!token.IsKindStringConvertible)
                return HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
            
            // This should be a valid token sequence, so store them as we know them
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairStyle, token);
            _tokenizer.UndoEnd(); // End preview mode
            
            // Assign the style value
            _currentRootStyleName = token.RawValue;
            return true;
        }
        
        private bool HandOffRootKeywordBreakline(FormatToken keywordToken)
        {
            _tokenizer.UndoStart(); // Start preview mode
            
            var token = _tokenizer.Next();
            // Breakline values must be a word or quoted string, stricter than COLOUR and STYLE,
            // which accept any string-convertible token.
            if (!token.IsKindStringWord)
                return HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
            
            // This should be a valid token sequence, so store them as we know them
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeyValPairBreakline, token);
            _tokenizer.UndoEnd(); // End preview mode
            
            // Assign the value
            _currentRootBreaklineType = token.RawValue.ConvertToBreaklineType();
            return true;
        }
        #endregion

        #region Model (Root-level) and Sub-Component Handling
        /// <summary>
        /// MODEL has two forms: "MODEL name", which switches the current model, and "MODEL {...}",
        /// which is handed to the block parser.
        /// </summary>
        private bool HandOffRootKeywordModel(FormatToken keywordToken)
        {
            // If we're encountering a single-statement model definition, we need to ensure we're not handling it
            // as if we encountered a multi-statement model block
            var token = _tokenizer.Peek();
            // Only peeked, so the block parser still receives the block start token as its first
            // Next.
            if (token.Kind == FormatTokenKind.DataBlockStart)
                return HandOffRootKeywordModelBlock(keywordToken);
            
            _tokenizer.UndoStart(); // Start preview mode
            
            // We're dealing with single-line model definition
            token = _tokenizer.Next();
            if (!token.IsKindStringConvertible)
                return HandleUnexpectedToken(token, Localizer.GetString("TokErrNotStringConvertible"));
            
            // This should be a valid token sequence, so store them as we know them
            HandleAcceptedKeyValPairTokens(keywordToken, FormatTokenKind.KeywordModel, token);
            _tokenizer.UndoEnd(); // End preview mode
            
            // Model names are matched case-insensitively, so a name seen before reuses that model
            // and keeps its first block's tokens and times.
            _currentModel = GetOrCreateModel(token.RawValue, null, null, null, null);
            return true;
        }
        
        /// <summary>
        /// Scans a model block for its first NAME, TIME_CREATED and TIME_UPDATED at the top nesting
        /// level, plus ATTRIBUTES; DRAWABLES blocks are skipped. Only a missing name or an
        /// unterminated block fails it.
        /// </summary>
        private bool HandOffRootKeywordModelBlock(FormatToken modelKeywordToken)
        {
            FormatToken token = null;
            
            // Start by assuming the next token is the block start
            var startToken = _tokenizer.Next();
            modelKeywordToken.RawValue = null;
            modelKeywordToken.SpecificKind = FormatTokenKind.KeywordModel;
            if (IsStoringTokens) _tokens.Add(modelKeywordToken);
            
            // Gather data (key-value pair) tokens until we hit a data block end or senter (new word, data
            // block start, or EOF)
            var nestingLevel = 0;
            FormatToken nameToken = null, endToken = null,
                        timeCreatedToken = null, timeUpdatedToken = null;
            NamedAttributeContainer attributeContainer = null;
            _tokenizer.UndoStart(); // Start preview mode
            // The loop stops early once all three values are found; the rest of the block is then
            // skipped by NextDataBlockEnd with the current nesting level.
            while (nameToken == null || timeUpdatedToken == null || timeCreatedToken == null)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        if (nestingLevel == 0)
                        {
                            switch (token.RawValue.ToUpperInvariant())
                            {
                                case KwName:
                                    // Only the first NAME counts; later ones are left unconsumed
                                    // and their values fall through the loop as plain tokens.
                                    if (nameToken != null) break;
                                    nameToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairName);
                                    break;
                                case KwTimeCreated:
                                    if (timeCreatedToken != null) break;
                                    timeCreatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeCreated);
                                    break;
                                case KwTimeUpdated:
                                    if (timeUpdatedToken != null) break;
                                    timeUpdatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeUpdated);
                                    break;
                                case KwAttributes:
                                    // ATTRIBUTES is handled only at nesting level 0; a later
                                    // ATTRIBUTES replaces an earlier container. A null result from
                                    // a malformed block is simply ignored below.
                                    attributeContainer = HandOffNamedAttributes(token, startToken);
                                    break;
                                case KwDrawables:
                                    // DRAWABLES contents are skipped entirely so their words can
                                    // never be mistaken for model keys.
                                    HandOffIgnoredBlock();
                                    break;
                            }
                        }
                        break;
                    case FormatTokenKind.Number:
                        break;
                    case FormatTokenKind.QuotedString:
                        break;
                    case FormatTokenKind.Symbol:
                        break;
                    case FormatTokenKind.DataBlockStart:
                        // Nested blocks are counted so that keywords inside them are ignored and
                        // only the matching close ends the model.
                        ++nestingLevel;
                        break;
                    case FormatTokenKind.DataBlockEnd:
                        // The end of the model block has been reached
                        if (nestingLevel == 0)
                            goto EndCrawl;
                        --nestingLevel; // Still an OK token, but we didn't mean this
                        break;
                }
            }
            
EndCrawl:
            
            // If a block was started and we encountered an EOF, we're in big trouble
            if (token.Kind == FormatTokenKind.EOF)
            {
                // Store bad tokens
                _tokenizer.UndoNextAll(); // End preview mode
                token.IsUnexpected = true;
                modelKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnexpectedEOFInModel"), token.Line, token.Column,
                                                                 modelKeywordToken.Line, modelKeywordToken.Column);
                StoreBadToken(modelKeywordToken);
                StoreBadToken(token);
                return false;
            }

            // Find the data end token if we encountered more data blocks
            if (token.Kind == FormatTokenKind.DataBlockEnd)
                endToken = token;
            else
            {
                // Reached only when all three values were found before the model's close; the
                // nesting level tells the tokenizer how many closes still remain to be balanced.
                endToken = _tokenizer.NextDataBlockEnd(nestingLevel);
                if (endToken.Kind == FormatTokenKind.EOF)
                {
                    // Store bad tokens
                    _tokenizer.UndoNextAll(); // End preview mode
                    modelKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundDataEndInModel"), endToken.Line, endToken.Column,
                                                                     modelKeywordToken.Line, modelKeywordToken.Column);
                    StoreBadToken(modelKeywordToken);
                    return false;
                }
            }
            
            // Ensure we have a valid model name
            if (nameToken == null)
            {
                _tokenizer.UndoNextAll(); // End preview mode
                modelKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundNameInModel"), token.Line, token.Column,
                                                                 modelKeywordToken.Line, modelKeywordToken.Column);
                StoreBadToken(modelKeywordToken);
                return false;
            }
            
            _tokenizer.UndoEnd(); // End preview mode
            _currentModel = GetOrCreateModel(nameToken.RawValue, startToken, endToken, timeCreatedToken, timeUpdatedToken);
            // An empty attribute container is not attached, leaving the model's own container as
            // it was.
            if (attributeContainer != null && !attributeContainer.IsEmpty) _currentModel.AttributeContainer = attributeContainer;
            
            return true;
        }
        #endregion

        #region Element (Root-level) and Sub-Component Handling
        /// <summary>
        /// Performs a start-to-end evaluation of a token sequence originating at the
        /// supposed "string" type token.
        /// </summary>
        private bool HandOffRootKeywordString(FormatToken stringKeywordToken)
        {
            // STRING is followed by a type word and a block; the block is scanned for NAME, MODEL
            // and the two times, and an element is created for supported types.
            FormatToken token = null, attrToken = null;
            
            // Start by assuming the next token is the element type
            _tokenizer.UndoStart(); // Start preview mode
            var stringTypeToken = _tokenizer.Next();
            if (!stringTypeToken.IsKindStringConvertible)
                return HandleUnexpectedToken(stringTypeToken, Localizer.GetString("TokErrNotStringConvertible"));
            
            // Now store the tokens and reset the status
            HandleAcceptedKeyValPairTokens(stringKeywordToken, FormatTokenKind.KeywordString, stringTypeToken);
            // The type word's kind is replaced by its string-type kind, which CreateStringElement
            // uses to choose the element class.
            stringTypeToken.SpecificKind = (stringTypeToken.RawValue).ConvertToStringTypeTokenKind();
            
            // If the token is UNSUPPORTED, we need to throw away all tokens until we hit either 1) a balanced number
            // of data contruct ends, or 2) EOF
            if (stringTypeToken.SpecificKind == FormatTokenKind.StringTypeDefinitionUnsupported)
            {
                stringTypeToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnsupportedStringTypeFound"),
                                                           stringTypeToken.Line, stringTypeToken.Column);
                // An unsupported type is recorded as bad, then its whole block is skipped so its
                // contents are not read as root tokens.
                StoreBadToken(stringKeywordToken);
                
                // Return if the token is not if data block start type
                attrToken = _tokenizer.Peek();
                if (attrToken.Kind != FormatTokenKind.DataBlockStart)
                    return HandleUnexpectedToken(attrToken, Localizer.GetString("TokErrNotDataBlockStart"));

                // Store the content and end tokens
                _tokenizer.Next();
                // Without a nesting argument this skips to the close that balances the block just
                // opened.
                token = _tokenizer.NextDataBlockEnd();
                // Preview mode is not ended on the success path here; the skipped tokens remain
                // inside the preview begun above.
                if (token.Kind == FormatTokenKind.EOF)
                {
                    _tokenizer.UndoNextAll();
                    stringKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundDataEndInString"), token.Line, token.Column,
                                                                      attrToken.Line, attrToken.Column);
                    StoreBadToken(stringKeywordToken);
                }

                // We're done, the next statement needs to move on
                return false;
            }
            
            // Get the block start token
            attrToken = _tokenizer.Next();
            if (attrToken.Kind != FormatTokenKind.DataBlockStart)
                return HandleUnexpectedToken(attrToken, Localizer.GetString("TokErrNotDataBlockStart"));
            
            // Gather data (key-value pair) tokens until we hit a data block end or senter (new word, data
            // block start, or EOF)
            var nestingLevel = 0;
            FormatToken nameToken = null, modelToken = null, endToken = null,
                        timeCreatedToken = null, timeUpdatedToken = null;
            // Unlike models, strings look for a MODEL key too, and scanning ends early only after
            // all four keys have been found.
            while (nameToken == null || timeUpdatedToken == null || modelToken == null || timeCreatedToken == null)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        if (nestingLevel == 0)
                        {
                            switch (token.RawValue.ToUpperInvariant())
                            {
                                case KwName:
                                    if (nameToken != null) break;
                                    nameToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairName);
                                    break;
                                case KwModel:
                                    if (modelToken != null) break;
                                    modelToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairModel);
                                    break;
                                case KwTimeCreated:
                                    if (timeCreatedToken != null) break;
                                    timeCreatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeCreated);
                                    break;
                                case KwTimeUpdated:
                                    // Only the first TIME_UPDATED is taken; the guard is written
                                    // inline but works like the others.
                                    if (timeUpdatedToken == null) timeUpdatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeUpdated);
                                    break;
                            }
                        }
                        break;
                    case FormatTokenKind.Number:
                        break;
                    case FormatTokenKind.QuotedString:
                        break;
                    case FormatTokenKind.Symbol:
                        break;
                    case FormatTokenKind.DataBlockStart:
                        ++nestingLevel;
                        break;
                    case FormatTokenKind.DataBlockEnd:
                        // The end of the string block has been reached
                        if (nestingLevel == 0)
                            goto EndCrawl;
                        --nestingLevel; // Still an OK token, but we didn't mean this
                        break;
                }
            }
            
EndCrawl:
            
            // If a block was started and we encountered an EOF, we're in big trouble
            if (token.Kind == FormatTokenKind.EOF)
            {
                // Store bad tokens
                _tokenizer.UndoNextAll(); // End preview mode
                token.IsUnexpected = true;
                stringKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnexpectedEOFInString"), token.Line, token.Column,
                                                                 stringKeywordToken.Line, stringKeywordToken.Column);
                StoreBadToken(stringKeywordToken);
                StoreBadToken(token);
                return false;
            }

            // Find the data end token if we encountered more data blocks
            if (token.Kind == FormatTokenKind.DataBlockEnd)
                endToken = token;
            else
            {
                endToken = _tokenizer.NextDataBlockEnd(nestingLevel);
                if (endToken.Kind == FormatTokenKind.EOF)
                {
                    // Store bad tokens
                    _tokenizer.UndoNextAll();
                    stringKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundDataEndInString"), endToken.Line, endToken.Column,
                                                                      stringKeywordToken.Line, stringKeywordToken.Column);
                    StoreBadToken(stringKeywordToken);
                    return false;
                }
            }
            

            // Ensure we have a string name
            if (nameToken == null)
                nameToken = new FormatToken(FormatTokenKind.Word, FormatTokenKind.KeyValPairName, string.Empty, 0, 0, 0);
            
            _tokenizer.UndoEnd(); // End preview mode
            // An explicit but empty NAME counts as nameless as well.
            if (!IgnoreNamelessElements || !string.IsNullOrEmpty(nameToken.RawValue))
                CreateStringElement(nameToken.RawValue, stringTypeToken, modelToken, attrToken, endToken, 
                                    timeCreatedToken, timeUpdatedToken);
            return true;
        }

        /// <summary>
        /// TIN blocks have no type word; the block start must follow the keyword directly.
        /// </summary>
        private bool HandOffRootKeywordTin(FormatToken tinKeywordToken)
        {
            FormatToken token = null, attrToken = null;
            
            // Start by assuming the next token is the element type
            _tokenizer.UndoStart(); // Start preview mode
            attrToken = _tokenizer.Next();
            if (attrToken.Kind != FormatTokenKind.DataBlockStart)
                return HandleUnexpectedToken(attrToken, Localizer.GetString("TokErrNotDataBlockStart"));
            tinKeywordToken.RawValue = null;
            // The keyword token is relabelled before the block is checked to be complete, so a
            // stored token keeps this kind even when the block later fails.
            tinKeywordToken.SpecificKind = FormatTokenKind.KeywordTin;
            
            // Gather data (key-value pair) tokens until we hit a data block end or senter (new word, data
            // block start, or EOF)
            var nestingLevel = 0;
            FormatToken nameToken = null, modelToken = null, endToken = null,
                        timeCreatedToken = null, timeUpdatedToken = null;
            if (IsStoringTokens) _tokens.Add(tinKeywordToken);
            // The loop also waits for a MODEL key, but no MODEL case is handled here, so
            // modelToken stays null and scanning always runs to the block's close or EOF.
            while (nameToken == null || timeUpdatedToken == null || modelToken == null || timeCreatedToken == null)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        if (nestingLevel == 0)
                        {
                            switch (token.RawValue.ToUpperInvariant())
                            {
                                case KwName:
                                    if (nameToken != null) break;
                                    nameToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairName);
                                    break;
                                case KwTimeCreated:
                                    if (timeCreatedToken != null) break;
                                    timeCreatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeCreated);
                                    break;
                                case KwTimeUpdated:
                                    if (timeUpdatedToken == null) timeUpdatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeUpdated);
                                    break;
                            }
                        }
                        break;
                    case FormatTokenKind.Number:
                        break;
                    case FormatTokenKind.QuotedString:
                        break;
                    case FormatTokenKind.Symbol:
                        break;
                    case FormatTokenKind.DataBlockStart:
                        ++nestingLevel;
                        break;
                    case FormatTokenKind.DataBlockEnd:
                        // The end of the tin block has been reached
                        if (nestingLevel == 0)
                            goto EndCrawl;
                        --nestingLevel; // Still an OK token, but we didn't mean this
                        break;
                }
            }
            
EndCrawl:

            // If a block was started and we encountered an EOF, we're in big trouble
            if (token.Kind == FormatTokenKind.EOF)
            {
                // Store bad tokens
                _tokenizer.UndoNextAll(); // End preview mode
                token.IsUnexpected = true;
                tinKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnexpectedEOFInTin"), token.Line, token.Column,
                                                                 tinKeywordToken.Line, tinKeywordToken.Column);
                StoreBadToken(tinKeywordToken);
                StoreBadToken(token);
                return false;
            }
            
            // Find the data end token if we encountered more data blocks
            if (token.Kind == FormatTokenKind.DataBlockEnd)
                endToken = token;
            else
            {
                endToken = _tokenizer.NextDataBlockEnd(nestingLevel);
                if (endToken.Kind == FormatTokenKind.EOF)
                {
                    // Store bad tokens
                    _tokenizer.UndoNextAll();
                    tinKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundDataEndInTin"), endToken.Line, endToken.Column,
                                                                      tinKeywordToken.Line, tinKeywordToken.Column);
                    StoreBadToken(tinKeywordToken);
                    return false;
                }
            }
            
            // Ensure we have a tin name
            if (nameToken == null)
                nameToken = new FormatToken(FormatTokenKind.Word, FormatTokenKind.KeyValPairName, string.Empty, 0, 0, 0);
            
            _tokenizer.UndoEnd(); // End preview mode
            if (!IgnoreNamelessElements || !string.IsNullOrEmpty(nameToken.RawValue))
                CreateTinElement(nameToken.RawValue, modelToken, attrToken, endToken,
                                    timeCreatedToken, timeUpdatedToken);

            return true;
        }

        /// <summary>
        /// Same structure as HandOffRootKeywordTin, but it builds a super TIN element.
        /// </summary>
        private bool HandOffRootKeywordSuperTin(FormatToken tinKeywordToken)
        {
            FormatToken token = null, attrToken = null;
            
            // Start by assuming the next token is the element type
            _tokenizer.UndoStart(); // Start preview mode
            attrToken = _tokenizer.Next();
            if (attrToken.Kind != FormatTokenKind.DataBlockStart)
                return HandleUnexpectedToken(attrToken, Localizer.GetString("TokErrNotDataBlockStart"));
            tinKeywordToken.RawValue = null;
            // The keyword is labelled KeywordTin, not KeywordSuperTin, so stored tokens show the
            // same kind for both.
            tinKeywordToken.SpecificKind = FormatTokenKind.KeywordTin;
            
            // Gather data (key-value pair) tokens until we hit a data block end or senter (new word, data
            // block start, or EOF)
            var nestingLevel = 0;
            FormatToken nameToken = null, modelToken = null, endToken = null,
                        timeCreatedToken = null, timeUpdatedToken = null;
            if (IsStoringTokens) _tokens.Add(tinKeywordToken);
            // As with TIN, no MODEL case exists here, so the loop always runs to the block's close
            // or EOF.
            while (nameToken == null || timeUpdatedToken == null || modelToken == null || timeCreatedToken == null)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        if (nestingLevel == 0)
                        {
                            switch (token.RawValue.ToUpperInvariant())
                            {
                                case KwName:
                                    if (nameToken != null) break;
                                    nameToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairName);
                                    break;
                                case KwTimeCreated:
                                    if (timeCreatedToken != null) break;
                                    timeCreatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeCreated);
                                    break;
                                case KwTimeUpdated:
                                    if (timeUpdatedToken == null) timeUpdatedToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTimeUpdated);
                                    break;
                            }
                        }
                        break;
                    case FormatTokenKind.Number:
                        break;
                    case FormatTokenKind.QuotedString:
                        break;
                    case FormatTokenKind.Symbol:
                        break;
                    case FormatTokenKind.DataBlockStart:
                        ++nestingLevel;
                        break;
                    case FormatTokenKind.DataBlockEnd:
                        // The end of the super tin block has been reached
                        if (nestingLevel == 0)
                            goto EndCrawl;
                        --nestingLevel; // Still an OK token, but we didn't mean this
                        break;
                }
            }
            
EndCrawl:

            // If a block was started and we encountered an EOF, we're in big trouble
            if (token.Kind == FormatTokenKind.EOF)
            {
                // Store bad tokens
                _tokenizer.UndoNextAll(); // End preview mode
                token.IsUnexpected = true;
                tinKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnexpectedEOFInSuperTin"), token.Line, token.Column,
                                                                 tinKeywordToken.Line, tinKeywordToken.Column);
                StoreBadToken(tinKeywordToken);
                StoreBadToken(token);
                return false;
            }
            
            // Find the data end token if we encountered more data blocks
            if (token.Kind == FormatTokenKind.DataBlockEnd)
                endToken = token;
            else
            {
                endToken = _tokenizer.NextDataBlockEnd(nestingLevel);
                if (endToken.Kind == FormatTokenKind.EOF)
                {
                    // Store bad tokens
                    _tokenizer.UndoNextAll();
                    tinKeywordToken.ErrorCondition = string.Format(Localizer.GetString("TokErrNotFoundDataEndInSuperTin"), endToken.Line, endToken.Column,
                                                                      tinKeywordToken.Line, tinKeywordToken.Column);
                    StoreBadToken(tinKeywordToken);
                    return false;
                }
            }
            
            // Ensure we have a string name
            if (nameToken == null)
                nameToken = new FormatToken(FormatTokenKind.Word, FormatTokenKind.KeyValPairName, string.Empty, 0, 0, 0);
            
            _tokenizer.UndoEnd(); // End preview mode
            if (!IgnoreNamelessElements || !string.IsNullOrEmpty(nameToken.RawValue))
                CreateSuperTinElement(nameToken.RawValue, modelToken, attrToken, endToken,
                                    timeCreatedToken, timeUpdatedToken);

            return true;
        }
        #endregion
        #region NamedAttributes
        /// <summary>
        /// Parses an ATTRIBUTES block. Returns an empty container when no block follows or
        /// attributes are ignored, and null when the block is malformed.
        /// </summary>
        public NamedAttributeContainer HandOffNamedAttributes(FormatToken keywordToken, FormatToken itemStartToken)
        {
            var container = new NamedAttributeContainer();
            
            // Exit if the next token is not a data block
            var startToken = _tokenizer.Peek();
            // The token is only peeked, so a missing block consumes nothing.
            if (startToken.Kind != FormatTokenKind.DataBlockStart) return container;
            
            // If we're ignoring named attributes, next leave
            if (IgnoreNamedAttributes)
            {
                // The ignored block is still consumed whole, so its INTEGER, TEXT and other words
                // never reach the caller's loop.
                _tokenizer.Next(); // Swallow the DataBlockStart token
                _tokenizer.NextDataBlockEnd();
                return container;
            }
            
            // Update the attribute keyword token, store tokens
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.KeywordAttributes;
            startToken = _tokenizer.Next();
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(startToken);
            }
            
            var hasError = false;
            // Look for 'INTEGER', 'REAL', 'TEXT', 'UID' or 'GROUP' keywords
            FormatToken token;
            while (true)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        hasError = true;
                        token.IsUnexpected = true;
                        token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        StoreBadToken(token);
                        goto EndCrawl;
                    case FormatTokenKind.DataBlockEnd:
                        // The closing token is stored but not relabelled.
                        if (IsStoringTokens) Tokens.Add(token);
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        switch (token.RawValue.ToUpperInvariant())
                        {
                            case KwInteger:
                                // A failed attribute entry is recorded as bad but does not end the
                                // block; scanning goes on with the next token.
                                HandOffAttributeInteger(token, container);
                                break;
                            case KwReal:
                                HandOffAttributeReal(token, container);
                                break;
                            case KwText:
                                HandOffAttributeText(token, container);
                                break;
                            case KwUid:
                                HandOffAttributeUid(token, container);
                                break;
                            case KwGroup:
                                // A group failure ends the whole attribute block, and the method
                                // then returns null.
                                if (HandOffAttributeGroup(token, itemStartToken, container))
                                    break;
                                hasError = true;
                                goto EndCrawl;
                            // An unknown word is recorded and skipped, but scanning continues, so
                            // the token after it is read as a possible keyword.
                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInAttributes"),
                                                                     token.RawValue,
                                                                     itemStartToken.Line, itemStartToken.Column);
                                StoreBadToken(token);
                                break;
                        }
                        break;
                    default:
                        hasError = true;
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInAttributes"),
                                                             token.Kind, token.RawValue, itemStartToken.Line, itemStartToken.Column);
                        StoreBadToken(token);
                        var numToEnd = 0;
                        // If the bad token opened a nested block, one extra close must be balanced
                        // before the attribute block's own close.
                        if (token.Kind == FormatTokenKind.DataBlockStart) numToEnd = 1;
                        // The surrounding block is skipped to its close so its remaining tokens do
                        // not reach the caller.
                        _tokenizer.NextDataBlockEnd(numToEnd); // Swallow tokens until we discover a balanced data construct end OR EOF
                        goto EndCrawl;
                }
            }
            EndCrawl:
            return hasError ? null : container;
        }
        
        /// <summary>
        /// Parses a GROUP block of NAME and a nested ATTRIBUTES; the group is added to the parent
        /// only when it closes without error.
        /// </summary>
        private bool HandOffAttributeGroup(FormatToken keywordToken, FormatToken itemStartToken, NamedAttributeContainer parentContainer)
        {
            var group = new NamedAttributeGroup();
            
            // Exit if the next token is not a data block
            var startToken = _tokenizer.Peek();
            // Without a block start this returns false, which makes the caller treat the whole
            // attribute block as failed.
            if (startToken.Kind != FormatTokenKind.DataBlockStart) return false;
            
            // Update the group keyword token, store tokens
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.AttributesGroup;
            startToken = _tokenizer.Next();
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(startToken);
            }
            
            FormatToken nameToken = null;
            var hasError = false;
            // Look for 'NAME' or 'ATTRIBUTES' keywords
            FormatToken token;
            while (true)
            {
                token = _tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        hasError = true;
                        token.IsUnexpected = true;
                        token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        StoreBadToken(token);
                        goto EndCrawl;
                    case FormatTokenKind.DataBlockEnd:
                        if (IsStoringTokens) Tokens.Add(token);
                        goto EndCrawl;
                    case FormatTokenKind.Word:
                        switch (token.RawValue.ToUpperInvariant())
                        {
                            case KwName:
                                if (nameToken != null) break;
                                nameToken = HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.AttributesGroupName);
                                break;
                            case KwAttributes:
                                // Nested attribute errors are absorbed here: a null or empty
                                // container leaves the group without attributes and parsing goes
                                // on.
                                var container = HandOffNamedAttributes(token, itemStartToken);
                                if (container == null) break;
                                if (container.IsEmpty) break;
                                group.AttributeContainer = container;
                                break;
                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInAttributes"),
                                                                     token.RawValue,
                                                                     itemStartToken.Line, itemStartToken.Column);
                                StoreBadToken(token);
                                break;
                        }
                        break;
                    default:
                        hasError = true;
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInAttributes"),
                                                             token.Kind, token.RawValue, itemStartToken.Line, itemStartToken.Column);
                        StoreBadToken(token);
                        var numToEnd = 0;
                        if (token.Kind == FormatTokenKind.DataBlockStart) numToEnd = 1;
                        _tokenizer.NextDataBlockEnd(numToEnd); // Swallow tokens until we discover a balanced data construct end OR EOF
                        goto EndCrawl;
                }
            }
EndCrawl:
            if (hasError) return false;
            // A group without NAME is still added, with its name left unset.
            if (nameToken != null) group.Name = nameToken.RawValue;
            parentContainer.Groups.Add(group);
            return true;
        }

        /// <summary>
        /// Reads "INTEGER name value"; tokens are consumed directly without preview, so on failure
        /// the tokens before the bad one stay consumed.
        /// </summary>
        private bool HandOffAttributeInteger(FormatToken keywordToken, NamedAttributeContainer container)
        {
            var nameToken = _tokenizer.Next();
            if (!nameToken.IsKindStringConvertible)
                return HandleUnexpectedToken(nameToken, Localizer.GetString("TokErrNotStringConvertible"));
            var valueToken = _tokenizer.Next();
            if (valueToken.Kind != FormatTokenKind.Number)
                return HandleUnexpectedToken(valueToken, Localizer.GetString("TokErrNaN"));
            
            // Store tokens and clear the keyword token
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.AttributeTypeInteger;
            nameToken.SpecificKind = FormatTokenKind.AttributeName;
            valueToken.SpecificKind = FormatTokenKind.AttributeValue;
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(nameToken);
                _tokens.Add(valueToken);
            }

            valueToken.ConvertToNumericalValue();
            if (valueToken.FailedConversion)
            {
                StoreBadToken(valueToken);
                return false;
            }
            // The value is cast from double, so a fraction is cut towards zero: 3.9 becomes 3 and
            // -3.9 becomes -3.
            container.Attributes.Add(new NamedAttributeInteger(nameToken.RawValue, (int) valueToken.NumericalValue));
            return true;
        }
        
        private bool HandOffAttributeReal(FormatToken keywordToken, NamedAttributeContainer container)
        {
            var nameToken = _tokenizer.Next();
            if (!nameToken.IsKindStringConvertible)
                return HandleUnexpectedToken(nameToken, Localizer.GetString("TokErrNotStringConvertible"));
            var valueToken = _tokenizer.Next();
            if (valueToken.Kind != FormatTokenKind.Number)
                return HandleUnexpectedToken(valueToken, Localizer.GetString("TokErrNaN"));
            
            // Store tokens and clear the keyword token
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.AttributeTypeReal;
            nameToken.SpecificKind = FormatTokenKind.AttributeName;
            valueToken.SpecificKind = FormatTokenKind.AttributeValue;
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(nameToken);
                _tokens.Add(valueToken);
            }
            
            valueToken.ConvertToNumericalValue();
            if (valueToken.FailedConversion)
            {
                StoreBadToken(valueToken);
                return false;
            }
            container.Attributes.Add(new NamedAttributeReal(nameToken.RawValue, valueToken.NumericalValue));
            return true;
        }
        
        private bool HandOffAttributeText(FormatToken keywordToken, NamedAttributeContainer container)
        {
            var nameToken = _tokenizer.Next();
            if (!nameToken.IsKindStringConvertible)
                return HandleUnexpectedToken(nameToken, Localizer.GetString("TokErrNotStringConvertible"));
            var valueToken = _tokenizer.Next();
            if (!valueToken.IsKindStringConvertible)
                return HandleUnexpectedToken(valueToken, Localizer.GetString("TokErrNotStringConvertible"));
            
            // Store tokens and clear the keyword token
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.AttributeTypeText;
            nameToken.SpecificKind = FormatTokenKind.AttributeName;
            valueToken.SpecificKind = FormatTokenKind.AttributeValue;
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(nameToken);
                _tokens.Add(valueToken);
            }
            
            container.Attributes.Add(new NamedAttributeText(nameToken.RawValue, valueToken.RawValue));
            return true;
        }
        
        private bool HandOffAttributeUid(FormatToken keywordToken, NamedAttributeContainer container)
        {
            var nameToken = _tokenizer.Next();
            if (!nameToken.IsKindStringConvertible)
                return HandleUnexpectedToken(nameToken, Localizer.GetString("TokErrNotStringConvertible"));
            var valueToken = _tokenizer.Next();
            if (!valueToken.IsKindStringConvertible)
                return HandleUnexpectedToken(valueToken, Localizer.GetString("TokErrNotStringConvertible"));
            
            // Store tokens and clear the keyword token
            keywordToken.RawValue = null;
            keywordToken.SpecificKind = FormatTokenKind.AttributeTypeUid;
            nameToken.SpecificKind = FormatTokenKind.AttributeName;
            valueToken.SpecificKind = FormatTokenKind.AttributeValue;
            if (IsStoringTokens)
            {
                _tokens.Add(keywordToken);
                _tokens.Add(nameToken);
                _tokens.Add(valueToken);
            }
            
            container.Attributes.Add(new NamedAttributeUid(nameToken.RawValue, valueToken.RawValue));
            return true;
        }

        /// <summary>
        /// Skips a block that follows the current token; does nothing when the next token is not a
        /// block start.
        /// </summary>
        public void HandOffIgnoredBlock()
        {
            // Exit if the next token is not a data block
            var token = _tokenizer.Peek();
            if (token.Kind != FormatTokenKind.DataBlockStart) return;
            
            _tokenizer.Next(); // Swallow the DataBlockStart token
            _tokenizer.NextDataBlockEnd();
        }
        #endregion
        #endregion

        /// <summary>
        /// Models are keyed by their upper-cased name, so "Roads" and "ROADS" share one model whose
        /// display name is the first spelling seen.
        /// </summary>
        private StringModel GetOrCreateModel(string name, FormatToken start, FormatToken end, FormatToken created, FormatToken updated)
        {
            // Create a model for this model configuration
            var nameUpper = name.ToUpperInvariant();
            // An existing model is returned unchanged; the tokens and times passed in are then
            // ignored.
            if (_modelsByName.ContainsKey(nameUpper)) return _modelsByName[nameUpper];
            var model = new StringModel(name, start, end);
            if (created != null) model.TimeCreated = created.RawValue;
            if (updated != null) model.TimeUpdated = updated.RawValue;
            _modelsByName.Add(nameUpper, model);
            return model;
        }
        
        private StringElement CreateStringElement(string name, FormatToken stringType, FormatToken model, FormatToken start, FormatToken end, FormatToken created, FormatToken updated)
        {
            StringElement element = null;
            // The type token's text is cleared because its SpecificKind now holds the meaning.
            stringType.RawValue = null;
            switch (stringType.SpecificKind)
            {
                case FormatTokenKind.StringTypeDefinition2D:
                    element = new String2D(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinition3D:
                    element = new String3D(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinition4D:
                    element = new String4D(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionAlignment:
                    element = new StringAlignment(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionArc:
                    element = new StringArc(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionCircle:
                    element = new StringCircle(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionDrainage:
                    element = new StringDrainage(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionFace:
                    element = new StringFace(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionFeature:
                    element = new StringFeature(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionInterface:
                    element = new StringInterface(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionPipe:
                    element = new StringPipe(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionPipeline:
                    element = new StringPipeline(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionPlotFrame:
                    element = new StringPlot(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionPolyline:
                    element = new StringPolyline(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionText:
                    element = new StringText(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionSuper:
                    element = new StringSuper(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.StringTypeDefinitionSuperAlignment:
                    element = new StringSuperAlignment(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.KeywordTin:
                    element = new StringTin(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
                case FormatTokenKind.KeywordSuperTin:
                    element = new StringSuperTin(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
                    break;
            }
            // A type kind with no case here creates nothing and returns null.
            if (element == null) return null;
            // The element links to the model current when it was read; it is added to the model's
            // element list only in GetModelHierarchy.
            element.ParentModel = _currentModel;
            if (created != null) element.TimeCreated = created.RawValue;
            if (updated != null) element.TimeUpdated = updated.RawValue;
            if (model != null) element.ModelName = model.RawValue;
            _elements.Add(element);
            return element;
        }
        private StringElement CreateTinElement(string name, FormatToken model, FormatToken start, FormatToken end, FormatToken created, FormatToken updated)
        {
            var element = new StringTin(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
            element.ParentModel = _currentModel;
            if (created != null) element.TimeCreated = created.RawValue;
            if (updated != null) element.TimeUpdated = updated.RawValue;
            if (model != null) element.ModelName = model.RawValue;
            _elements.Add(element);
            return element;
        }
        private StringElement CreateSuperTinElement(string name, FormatToken model, FormatToken start, FormatToken end, FormatToken created, FormatToken updated)
        {
            var element = new StringSuperTin(name, start, end, _currentRootNullValue, _currentRootBreaklineType, _currentRootColorName, _currentRootStyleName);
            element.ParentModel = _currentModel;
            if (created != null) element.TimeCreated = created.RawValue;
            if (updated != null) element.TimeUpdated = updated.RawValue;
            if (model != null) element.ModelName = model.RawValue;
            _elements.Add(element);
            return element;
        }

        /// <summary>
        /// Returns the parsed model structure. This method has no prerequisites; models are
        /// automatically detected if not explicitly specified. If multiple models have the same name,
        /// or they are duplicated in the model structure, they are automatically unified or removed
        /// without notification. This method will reset the data in this object instance so a new
        /// parse operation will produce a new structure. Call <see cref="FormatParser.Parse"/> or
        /// <see cref="FormatParser.ParseRoot"/> after a successful execution of this method.
        /// </summary>
        /// <returns>
        /// An enumerable list of <see cref="StringModel"/> objects.
        /// </returns>
        public IList<StringModel> GetModelHierarchy()
        {
            // For each element, examine its model memebership information...
            foreach (var element in _elements)
            {
                if (!string.IsNullOrEmpty(element.ModelName)) // The string specifies a model name
                {
                    var elementModelName = element.ModelName.ToUpperInvariant();
                    if (element.ParentModel != null) // The string specifies a parent model
                    {
                        // Case-insensitive, consistent with the upper-cased keys in _modelsByName.
                        if (String.Compare(element.ParentModel.Name, element.ModelName,
                                           true, CultureInfo.InvariantCulture) == 0)
                            // The string-specified model parent is the same that is associated with the string
                            element.ParentModel.Elements.Add(element);
                        else if (_modelsByName.ContainsKey(elementModelName))
                        {
                            // The string-specified model name exists; its name is not
                            // the same as the model-specified model parent. Whatever,
                            // this file was just a dominating haggis...
                            var foundModel = _modelsByName[elementModelName];
                            foundModel.Elements.Add(element);
                            element.ParentModel = foundModel;
                        }
                        else
                        {
                            // The string-specified model name does not exist; we need
                            // to create a new model for this name.
                            var newModel = GetOrCreateModel(element.ModelName, null, null, null, null);
                            newModel.Elements.Add(element);
                            element.ParentModel = newModel;
                        }
                    }
                    else
                    {
                        if (_modelsByName.ContainsKey(elementModelName))
                        {
                            // The string-specified model name exists
                            var foundModel = _modelsByName[elementModelName];
                            foundModel.Elements.Add(element);
                            element.ParentModel = foundModel;
                        }
                        else
                        {
                            // The string-specified model name does not exist; we need
                            // to create a new model for this name.
                            var newModel = GetOrCreateModel(element.ModelName, null, null, null, null);
                            newModel.Elements.Add(element);
                            element.ParentModel = newModel;
                        }
                    }
                }
                else
                {
                    // No model specified
                    if (element.ParentModel != null) // The string specifies a parent model
                        element.ParentModel.Elements.Add(element);
                    else if (!IgnoreOrphanElements)
                    {
                        // This lookup uses the orphan name as given, not upper-cased, while
                        // GetOrCreateModel stores keys upper-cased; for a name that is not all
                        // upper case this lookup misses, and GetOrCreateModel then finds or
                        // creates the model itself.
                        if (_modelsByName.ContainsKey(_defaultOrphanModelName)) // Adopt element into orphan model
                        {
                            var foundModel = _modelsByName[_defaultOrphanModelName];
                            foundModel.Elements.Add(element);
                            element.ParentModel = foundModel;
                        }
                        else // Create orphan model
                        {
                            var newModel = GetOrCreateModel(_defaultOrphanModelName, null, null, null, null);
                            newModel.Elements.Add(element);
                            element.ParentModel = newModel;
                        }
                    }
                }
            }

            // For all remaining elements that do not have names, name them
            foreach (var element in _elements)
            {
                if (string.IsNullOrEmpty(element.Name))
                    element.Name = _defaultStringName;
            }

            // Build the final list of models
            var models = _modelsByName.Select(model => model.Value).ToList();

            // If required, remove any duplicates
            if (IgnoreDuplicateElements)
            {
                foreach (var model in models)
                {
                    // Names are compared case-sensitively; the first element with a name stays and
                    // later ones are removed.
                    var usedNames = new List<string>();
                    var removable = new List<StringElement>();
                    foreach (var stringElement in model.Elements)
                    {
                        if (usedNames.Contains(stringElement.Name))
                            removable.Add(stringElement);
                        else
                            usedNames.Add(stringElement.Name);
                    }
                    if (removable.Count > 0)
                    {
                        foreach (var stringElement in removable)
                            model.Elements.Remove(stringElement);
                    }
                }
            }

            // Assign the file's times to models which have no time data
            var runtime = new FileInfo(_tokenizer.FileName); // The info data is loaded at runtime IOT maintain bad/missing data
            // File times fill only models lacking times; they are read now, at hierarchy time, and
            // formatted with the current culture.
            var defaultCreation = runtime.CreationTime.ToString();
            var defaultUpdate = runtime.LastWriteTime.ToString();
            foreach (var model in models)
            {
                if (string.IsNullOrEmpty(model.TimeCreated)) model.TimeCreated = defaultCreation;
                if (string.IsNullOrEmpty(model.TimeUpdated)) model.TimeUpdated = defaultUpdate;
            }
            
            // Validate the elements scanned data, discarding bad elements
            foreach (var model in models) model.ValidateScannedData();
            
            // Clear internal data
            _modelsByName.Clear();
            _elements.Clear();
            return models;
        }
    }
}
