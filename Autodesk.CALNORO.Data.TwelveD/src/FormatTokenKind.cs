namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of token.</summary>
	public enum FormatTokenKind
  {
    /// <summary>Token is not specified.</summary>
    Unknown = 0,

    /// <summary>Character or sequence of characters that represent whitespace.</summary>
    WhiteSpace = 1,

    /// <summary>End of line.</summary>
    EOL = 2,

    /// <summary>End of file.</summary>
    EOF = 3,

    /// <summary>A non-delimited value with no leading zero and only one minus sign allowed.</summary>
    Word = 4,

    /// <summary>Number.</summary>
    Number = 5,

    /// <summary>Text between ‘”’ indicators, or WORD.</summary>
    QuotedString = 6,

    /// <summary>Open or close enclosure symbol {} or (), and one word character used for identifying elements.</summary>
    Symbol = 7,

    /// <summary>Open enclosure symbol {.</summary>
    DataBlockStart = 8,

    /// <summary>Close enclosure symbol }.</summary>
    DataBlockEnd = 9,

    /// <summary>End of line character that prevents either an EOF or EOL token following it.</summary>
    Comment = 10,

    /// <summary>A non-delimited value with no leading zero and only one minus sign allowed.</summary>
    Value = 11,

    /// <summary>KeyModel Model data block keyword.</summary>
    KeywordModel = 12,

    /// <summary>KeyString String data block keyword.</summary>
    KeywordString = 13,

    /// <summary>KeyTin Tin data block keyword.</summary>
    KeywordTin = 14,

    /// <summary>KeySuperTin SuperTin data block keyword.</summary>
    KeywordSuperTin = 15,

    /// <summary>KeyAttributes Attributes data block keyword.</summary>
    KeywordAttributes = 16,

    /// <summary>KeyData Data  data block keyword.</summary>
    KeywordDataBlock = 17,

    /// <summary>KeyPoints Points data block keyword.</summary>
    KeywordPointsBlock = 18,

    /// <summary>KeyTriangles Triangles data block keyword.</summary>
    KeywordTrianglesBlock = 19,

    /// <summary>KeyColors Colors data block keyword.</summary>
    KeywordColorsBlock = 20,

    /// <summary>KeyInput Input data block keyword.</summary>
    KeywordInputBlock = 21,

    /// <summary>KeyModels Models data block keyword.</summary>
    KeywordModelsBlock = 22,

    /// <summary>KeyHip Horizontal Intersection Point data block keyword.</summary>
    KeywordHipDataBlock = 23,

    /// <summary>KeyVip Vertical Intersection Point data block keyword.</summary>
    KeywordVipDataBlock = 24,

    /// <summary>KeyPit Pit data block keyword.</summary>
    KeywordPitDataBlock = 25,

    /// <summary>KeyPipe Pipe data block keyword.</summary>
    KeywordPipeDataBlock = 26,

    /// <summary>PropertyControl Property control data block keyword.</summary>
    KeywordPropertyControlDataBlock = 27,

    /// <summary>Contains data samples contained by a property control location taken from model.</summary>
    KeywordPropertyControlDataDataBlock = 28,

    /// <summary>Contains data samples contained by a house connection location taken from model.</summary>
    KeywordHouseConnectionDataBlock = 29,

    /// <summary>Horizontal data block keyword.</summary>
    KeywordHorizontalDataBlock = 30,

    /// <summary>Vertical data block keyword.</summary>
    KeywordVerticalDataBlock = 31,

    /// <summary>Interval data block keyword.</summary>
    KeywordIntervalDataBlock = 32,

    /// <summary>Geometry data block keyword.</summary>
    KeywordGeometryDataBlock = 33,

    /// <summary>GeometryStraight data block keyword.</summary>
    KeywordGeometryDataStraightBlock = 34,

    /// <summary>GeometryArc data block keyword.</summary>
    KeywordGeometryDataArcBlock = 35,

    /// <summary>GeometrySpiral data block keyword.</summary>
    KeywordGeometryDataSpiralBlock = 36,

    /// <summary>GeometryParabola data block keyword.</summary>
    KeywordGeometryDataParabolaBlock = 37,

    /// <summary>Key2D data block keyword.</summary>
    Keyword2DDataBlock = 38,

    /// <summary>Key3D data block keyword.</summary>
    Keyword3DDataBlock = 39,

    /// <summary>Radius data block keyword.</summary>
    KeywordRadiusDataBlock = 40,

    /// <summary>Major data block keyword.</summary>
    KeywordMajorDataBlock = 41,

    /// <summary>Color data block keyword.</summary>
    KeywordColorDataBlock = 42,

    /// <summary>KeyPoint data block keyword.</summary>
    KeywordPointDataBlock = 43,

    /// <summary>Symbol data block keyword.</summary>
    KeywordSymbolValueDataBlock = 44,

    /// <summary>Diameter data block keyword.</summary>
    KeywordDiameterDataBlock = 45,

    /// <summary>CulvertValue data block keyword.</summary>
    KeywordCulvertValueDataBlock = 46,

    /// <summary>Culvert data block keyword.</summary>
    KeywordCulvertDataBlock = 47,

    /// <summary>Properties data block keyword.</summary>
    KeywordPropertiesDataBlock = 48,

    /// <summary>KeyStringTypeUnsupported string block type keyword whose contents are not supported by this library</summary>
    StringTypeDefinitionUnsupported = 49,

    /// <summary>KeyStringType2D string block type keyword.</summary>
    StringTypeDefinition2D = 50,

    /// <summary>KeyStringType3D string block type keyword.</summary>
    StringTypeDefinition3D = 51,

    /// <summary>KeyStringType4D string block type keyword.</summary>
    StringTypeDefinition4D = 52,

    /// <summary>Alignment string block type keyword.</summary>
    StringTypeDefinitionAlignment = 53,

    /// <summary>KeyStringTypeArc string block type keyword.</summary>
    StringTypeDefinitionArc = 54,

    /// <summary>KeyStringTypeCircle string block type keyword.</summary>
    StringTypeDefinitionCircle = 55,

    /// <summary>KeyStringTypeDrainage string block type keyword.</summary>
    StringTypeDefinitionDrainage = 56,

    /// <summary>KeyStringTypeFace string block type keyword.</summary>
    StringTypeDefinitionFace = 57,

    /// <summary>KeyStringTypeFeature string block type keyword.</summary>
    StringTypeDefinitionFeature = 58,

    /// <summary>KeyStringTypeInterface string block type keyword.</summary>
    StringTypeDefinitionInterface = 59,

    /// <summary>KeyStringTypePipe string block type keyword.</summary>
    StringTypeDefinitionPipe = 60,

    /// <summary>KeyStringTypePipeline string block type keyword.</summary>
    StringTypeDefinitionPipeline = 61,

    /// <summary>KeyStringTypePlot string block type keyword.</summary>
    StringTypeDefinitionPlotFrame = 62,

    /// <summary>KeyStringTypePolyline string block type keyword.</summary>
    StringTypeDefinitionPolyline = 63,

    /// <summary>KeyStringTypeText string block type keyword.</summary>
    StringTypeDefinitionText = 64,

    /// <summary>KeyStringTypeSuper string block type keyword.</summary>
    StringTypeDefinitionSuper = 65,

    /// <summary>KeyStringTypeSuperAlignment SuperAlignment block type keyword.</summary>
    StringTypeDefinitionSuperAlignment = 66,

    /// <summary>KeyValuePair contains an unspecified automatic type generic key and value.</summary>
    KeyValPairValue = 67,

    /// <summary>KeyValuePair contains a generic key and value.</summary>
    KeyValPairNull = 68,

    /// <summary>KeyValuePair contains the colour key value pair.</summary>
    KeyValPairColour = 69,

    /// <summary>KeyValuePair contains the style key value pair.</summary>
    KeyValPairStyle = 70,

    /// <summary>KeyValuePair contains the break line key value pair.</summary>
    KeyValPairBreakline = 71,

    /// <summary>KeyValuePair contains the name key value pair.</summary>
    KeyValPairName = 72,

    /// <summary>KeyValuePair contains the model key value pair.</summary>
    KeyValPairModel = 73,

    /// <summary>KeyValuePair contains the time created key value pair.</summary>
    KeyValPairTimeCreated = 74,

    /// <summary>KeyValuePair contains the time updated key value pair.</summary>
    KeyValPairTimeUpdated = 75,

    /// <summary>KeyValuePair contains the id key value pair.</summary>
    KeyValPairId = 76,

    /// <summary>KeyValuePair contains the function id key value pair.</summary>
    KeyValPairFunctionId = 77,

    /// <summary>KeyValuePair contains the chainage key value pair.</summary>
    KeyValPairChainage = 78,

    /// <summary>KeyValuePair contains the value of the X key.</summary>
    KeyValPairX = 79,

    /// <summary>KeyValuePair contains the value of the Y key.</summary>
    KeyValPairY = 80,

    /// <summary>KeyValuePair contains the value of the Z key.</summary>
    KeyValPairZ = 81,

    /// <summary>KeyValuePair contains the value of the closed key.</summary>
    KeyValPairClosed = 82,

    /// <summary>KeyValuePair contains the value of the bulge key.</summary>
    KeyValPairBulge = 83,

    /// <summary>KeyValuePair contains the value of the text.</summary>
    KeyValPairText = 84,

    /// <summary>KeyValuePair contains the value of the text color.</summary>
    KeyValPairTextColor = 85,

    /// <summary>KeyValuePair contains the value of the text style.</summary>
    KeyValPairTextStyle = 86,

    /// <summary>KeyValuePair contains the value of the string width.</summary>
    KeyValPairWeight = 87,

    /// <summary>KeyValuePair contains the value of the angle.</summary>
    KeyValPairAngle = 88,

    /// <summary>KeyValuePair contains the value of the offset.</summary>
    KeyValPairOffset = 89,

    /// <summary>KeyValuePair contains the value of the raise.</summary>
    KeyValPairRaise = 90,

    /// <summary>KeyValuePair contains the value of the slant.</summary>
    KeyValPairSlant = 91,

    /// <summary>KeyValuePair contains the value of the x factor.</summary>
    KeyValPairXFactor = 92,

    /// <summary>KeyValuePair contains the value of the world size.</summary>
    KeyValPairWorldSize = 93,

    /// <summary>KeyValuePair contains the value of the paper size.</summary>
    KeyValPairPaperSize = 94,

    /// <summary>KeyValuePair contains the value of the screen size.</summary>
    KeyValPairScreenSize = 95,

    /// <summary>KeyValuePair contains the value of the justification legacy type.</summary>
    KeyValPairJustify = 96,

    /// <summary>KeyValuePair contains the value of the interval that defines the cell size.</summary>
    KeyValPairInterval = 97,

    /// <summary>KeyValuePair contains the value of the radius key.</summary>
    KeyValPairRadius = 98,

    /// <summary>KeyValuePair contains the value of the X coordinate of the center.</summary>
    KeyValPairCenterX = 99,

    /// <summary>KeyValuePair contains the value of the Y coordinate of the center.</summary>
    KeyValPairCenterY = 100,

    /// <summary>KeyValuePair contains the value of the Z coordinate of the center.</summary>
    KeyValPairCenterZ = 101,

    /// <summary>KeyValuePair contains the value of the X coordinate of the start.</summary>
    KeyValPairStartX = 102,

    /// <summary>KeyValuePair contains the value of the Y coordinate of the start.</summary>
    KeyValPairStartY = 103,

    /// <summary>KeyValuePair contains the value of the Z coordinate of the start.</summary>
    KeyValPairStartZ = 104,

    /// <summary>KeyValuePair contains the value of the X coordinate of the end.</summary>
    KeyValPairEndX = 105,

    /// <summary>KeyValuePair contains the value of the Y coordinate of the end.</summary>
    KeyValPairEndY = 106,

    /// <summary>KeyValuePair contains the value of the Z coordinate of the end.</summary>
    KeyValPairEndZ = 107,

    /// <summary>KeyValuePair contains the value of the hatch mode.</summary>
    KeyValPairHatchMode = 108,

    /// <summary>KeyValuePair contains the value of the hatch angle.</summary>
    KeyValPairHatchAngle = 109,

    /// <summary>KeyValuePair contains the value of the hatch distance.</summary>
    KeyValPairHatchDistance = 110,

    /// <summary>KeyValuePair contains the value of the hatch color.</summary>
    KeyValPairHatchColor = 111,

    /// <summary>KeyValuePair contains the value of the edge color.</summary>
    KeyValPairEdgeColor = 112,

    /// <summary>KeyValuePair contains the value of the fill mode.</summary>
    KeyValPairFillMode = 113,

    /// <summary>KeyValuePair contains the value of the edge mode.</summary>
    KeyValPairEdgeMode = 114,

    /// <summary>KeyValuePair contains the value of the diameter.</summary>
    KeyValPairDiameter = 115,

    /// <summary>Key contains the value of the title file.</summary>
    KeyValPairTitleFile = 116,

    /// <summary>KeyValuePair contains the value of the border.</summary>
    KeyValPairBorder = 117,

    /// <summary>KeyValuePair contains the value of the viewport.</summary>
    KeyValPairViewport = 118,

    /// <summary>KeyValuePair contains the value use title file flag.</summary>
    KeyValPairUseTitleFile = 119,

    /// <summary>KeyValuePair contains the value of the plotter name.</summary>
    KeyValPairPlotterName = 120,

    /// <summary>KeyValuePair contains the value of the title #1.</summary>
    KeyValPairTitle1 = 121,

    /// <summary>KeyValuePair contains the value of the title #2.</summary>
    KeyValPairTitle2 = 122,

    /// <summary>KeyValuePair contains the value of the plot file.</summary>
    KeyValPairPlotFile = 123,

    /// <summary>KeyValuePair contains the value of the nominal text size.</summary>
    KeyValPairTextSize = 124,

    /// <summary>KeyValuePair contains the value of the sheet code.</summary>
    KeyValPairSheetCode = 125,

    /// <summary>KeyValuePair contains the value of the plot width.</summary>
    KeyValPairWidth = 126,

    /// <summary>KeyValuePair contains the value of the plot height.</summary>
    KeyValPairHeight = 127,

    /// <summary>KeyValuePair contains the value of the plot scale.</summary>
    KeyValPairScale = 128,

    /// <summary>KeyValuePair contains the value of the plot rotation.</summary>
    KeyValPairRotation = 129,

    /// <summary>KeyValuePair contains the value of the plot origin X.</summary>
    KeyValPairOriginX = 130,

    /// <summary>KeyValuePair contains the value of the plot origin Y.</summary>
    KeyValPairOriginY = 131,

    /// <summary>KeyValuePair contains the value of the left margin.</summary>
    KeyValPairLeftMargin = 132,

    /// <summary>KeyValuePair contains the value of the right margin.</summary>
    KeyValPairRightMargin = 133,

    /// <summary>KeyValuePair contains the value of the top margin.</summary>
    KeyValPairTopMargin = 134,

    /// <summary>KeyValuePair contains the value of the bottom margin.</summary>
    KeyValPairBottomMargin = 135,

    /// <summary>KeyValuePair contains the value of the plotter.</summary>
    KeyValPairPlotter = 136,

    /// <summary>KeyValuePair contains the value of the preserve strings flag.</summary>
    KeyValPairPreserveStrings = 137,

    /// <summary>KeyValuePair contains the value of the remove bubbles flag.</summary>
    KeyValPairRemoveBubbles = 138,

    /// <summary>KeyValuePair contains the value of the weed Tin flag.</summary>
    KeyValPairWeedTin = 139,

    /// <summary>KeyValuePair contains the value of the triangle data flag.</summary>
    KeyValPairTriangleData = 140,

    /// <summary>KeyValuePair contains the value of the sort Tin flag.</summary>
    KeyValPairSortTin = 141,

    /// <summary>KeyValuePair contains the value of the cell method.</summary>
    KeyValPairCellMethod = 142,

    /// <summary>KeyValuePair contains the value of the draw mode.</summary>
    KeyValPairDrawMode = 143,

    /// <summary>KeyValuePair contains the value of the spiral type.</summary>
    KeyValPairSpiralType = 144,

    /// <summary>KeyValuePair contains the value of the Spil1.</summary>
    KeyValPairSpil1 = 145,

    /// <summary>KeyValuePair contains the value of the Spil2.</summary>
    KeyValPairSpil2 = 146,

    /// <summary>KeyValuePair contains the value of the parabola type.</summary>
    KeyValPairVipTypeParabola = 147,

    /// <summary>KeyValuePair contains the value of the circle type.</summary>
    KeyValPairVipTypeCircle = 148,

    /// <summary>KeyValuePair contains the value of the length.</summary>
    KeyValPairLength = 149,

    /// <summary>KeyValuePair contains the value of the outfall.</summary>
    KeyValPairOutfall = 150,

    /// <summary>KeyValuePair contains the value of the flow direction.</summary>
    KeyValPairFlowDirection = 151,

    /// <summary>KeyValuePair contains the value of the road name.</summary>
    KeyValPairRoadName = 152,

    /// <summary>KeyValuePair contains the value of the type.</summary>
    KeyValPairType = 153,

    /// <summary>KeyValuePair contains the value of the floating flag.</summary>
    KeyValPairFloating = 154,

    /// <summary>KeyValuePair contains the value of the road chainage.</summary>
    KeyValPairRoadChainage = 155,

    /// <summary>KeyValuePair contains the value of the IP.</summary>
    KeyValPairIp = 156,

    /// <summary>KeyValuePair contains the value of the ratio.</summary>
    KeyValPairRatio = 157,

    /// <summary>KeyValuePair contains the value of the depth.</summary>
    KeyValPairDepth = 158,

    /// <summary>KeyValuePair contains the value of the US level.</summary>
    KeyValPairUsLevel = 159,

    /// <summary>KeyValuePair contains the value of the DS level.</summary>
    KeyValPairDsLevel = 160,

    /// <summary>KeyValuePair contains the value of the US HGL.</summary>
    KeyValPairUsHgl = 161,

    /// <summary>KeyValuePair contains the value of the DS HGL.</summary>
    KeyValPairDsHgl = 162,

    /// <summary>KeyValuePair contains the value of the average HGL.</summary>
    KeyValPairHgl = 163,

    /// <summary>KeyValuePair contains the value of the flow velocity.</summary>
    KeyValPairFlowVelocity = 164,

    /// <summary>KeyValuePair contains the value of the flow volume.</summary>
    KeyValPairFlowVolume = 165,

    /// <summary>KeyValuePair contains the value of the material.</summary>
    KeyValPairMaterial = 166,

    /// <summary>KeyValuePair contains the value of the bush.</summary>
    KeyValPairBush = 167,

    /// <summary>KeyValuePair contains the value of the Hcb.</summary>
    KeyValPairHcb = 168,

    /// <summary>KeyValuePair contains the value of the grade.</summary>
    KeyValPairGrade = 169,

    /// <summary>KeyValuePair contains the value of the level.</summary>
    KeyValPairLevel = 170,

    /// <summary>KeyValuePair contains the value of the start level.</summary>
    KeyValPairStartLevel = 171,

    /// <summary>KeyValuePair contains the value of the adopted level.</summary>
    KeyValPairAdoptedLevel = 172,

    /// <summary>KeyValuePair contains the value of the side.</summary>
    KeyValPairSide = 173,

    /// <summary>KeyValuePair contains the value of the cover.</summary>
    KeyValPairCover = 174,

    /// <summary>KeyValuePair contains the value of the boundary.</summary>
    KeyValPairBoundary = 175,

    /// <summary>KeyValuePair contains the value of the label style.</summary>
    KeyValPairLabelStyle = 176,

    /// <summary>KeyValuePair contains the value of the valid horizontal flag.</summary>
    KeyValPairValidHorizontal = 177,

    /// <summary>KeyValuePair contains the value of the valid vertical flag.</summary>
    KeyValPairValidVertical = 178,

    /// <summary>KeyValuePair contains the value of the sync vertical flag.</summary>
    KeyValPairSyncVertical = 179,

    /// <summary>KeyValuePair contains the value of the design rules.</summary>
    KeyValPairDesignRules = 180,

    /// <summary>KeyValuePair contains the value of the design speed.</summary>
    KeyValPairDesignSpeed = 181,

    /// <summary>KeyValuePair contains the value of the start chainage.</summary>
    KeyValPairStartChainage = 182,

    /// <summary>KeyValuePair contains the value of the chord arc.</summary>
    KeyValPairChordArc = 183,

    /// <summary>KeyValuePair contains the value of the distance.</summary>
    KeyValPairDistance = 184,

    /// <summary>KeyValuePair contains the value of the major flag.</summary>
    KeyValPairMajor = 185,

    /// <summary>KeyValuePair contains the value of the L1.</summary>
    KeyValPairL1 = 186,

    /// <summary>KeyValuePair contains the value of the R1.</summary>
    KeyValPairR1 = 187,

    /// <summary>KeyValuePair contains the value of the A1.</summary>
    KeyValPairA1 = 188,

    /// <summary>KeyValuePair contains the value of the L2.</summary>
    KeyValPairL2 = 189,

    /// <summary>KeyValuePair contains the value of the R2.</summary>
    KeyValPairR2 = 190,

    /// <summary>KeyValuePair contains the value of the A2.</summary>
    KeyValPairA2 = 191,

    /// <summary>KeyValuePair contains the value of the leading flag.</summary>
    KeyValPairLeading = 192,

    /// <summary>KeyValuePair contains the value of the vertex diameter, height (Unit Cube), or height (Section).</summary>
    KeyValPairDiameterValue = 193,

    /// <summary>KeyValuePair contains the value of the segment triangulation flag.</summary>
    KeyValPairSegmentTinableValue = 194,

    /// <summary>KeyValuePair contains the value of the view name.</summary>
    KeyValPairViewName = 195,

    /// <summary>KeyValuePair contains the value of the view size.</summary>
    KeyValPairViewSize = 196,

    /// <summary>KeyValuePair contains the value of the vertex visibility flag.</summary>
    KeyValPairVertexVisibleValue = 197,

    /// <summary>KeyValuePair contains the value of the segment visibility flag.</summary>
    KeyValPairSegmentVisibleValue = 198,

    /// <summary>KeyValuePair contains the value of the vertex triangulation flag.</summary>
    KeyValPairVertexTinableValue = 199,

    /// <summary>KeyValuePair contains the value of the vertex text visibility flag.</summary>
    KeyValPairVertexTextValue = 200,

    /// <summary>KeyValuePair contains the value of the segment text visibility flag.</summary>
    KeyValPairSegmentTextValue = 201,

    /// <summary>AttributeTypeInteger keyword.</summary>
    AttributeTypeInteger = 202,

    /// <summary>AttributeTypeReal keyword.</summary>
    AttributeTypeReal = 203,

    /// <summary>AttributeTypeText keyword.</summary>
    AttributeTypeText = 204,

    /// <summary>AttributeTypeUid keyword.</summary>
    AttributeTypeUid = 205,

    /// <summary>AttributesGroup keyword.</summary>
    AttributesGroup = 206,

    /// <summary>AttributesGroupName keyword.</summary>
    AttributesGroupName = 207,

    /// <summary>AttributeName keyword.</summary>
    AttributeName = 208,

    /// <summary>AttributeValue keyword.</summary>
    AttributeValue = 209
  }
}
