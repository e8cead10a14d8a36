using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.TwelveD
{
	public partial class StringCircle : StringElement
	{
		#region Properties

		// --------------------------------------------------------------------
		/// <summary>
		/// The center of the StringCircle.
		/// </summary>
		/// --------------------------------------------------------------------
		public Vec3D Center
		{
			// try to make this lightweight -- just get and set backing fields
			get; set;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Set to true if the raius has been read -- otherwise, if the
		/// interval is set, the arc should be considered to be an interval
		/// arc.
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ReadRadius
		{
			// ReadRadius is set only by Read when a RADIUS value parses; it separates a radius
			// given as zero from one never supplied.
			get; set;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// The radius of the StringCircle.
		/// </summary>
		/// --------------------------------------------------------------------
		public double Radius
		{
			get; set;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Set to true if the interval has been read -- otherwise, if the
		/// radius is set, the arc should be considered to be a radius arc.
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ReadInterval
		{
			// ReadInterval is set only when an INTERVAL value parses. Interval is optional and
			// keeps 0.0 when absent, so check this flag before trusting it.
			get; set;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// The interval of the StringCircle.
		/// </summary>
		/// --------------------------------------------------------------------
		public double Interval
		{
			// try to make this lightweight -- just get and set backing fields
			get; set;
		}

		#endregion

		#region Methods

		// --------------------------------------------------------------------
		/// <summary>
		/// Gets the element type of the string.
		/// </summary>
		/// --------------------------------------------------------------------
		public override StringElementType ElementType
		{
			get { return StringElementType.Circle; }
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Tells interested parties if this StringCircle is supported.
		/// </summary>
		// --------------------------------------------------------------------
		public override bool IsSupported
		{
			get { return true; }
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Returns a 2-dimensional Boundary containing just the center point
		/// of the StringCircle.
		/// </summary>
		/// --------------------------------------------------------------------
		public override Boundary Boundary2D
		{
			get
			{
				// Only the centre is applied, so the boundary is a single point and does not
				// include the radius extent.
				var boundary = new Boundary();
				boundary.Apply(Center);
				return boundary;
			}
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Reads a StringCircle.
		/// </summary>
		/// <param name="reader">The file reader</param>
		/// <param name="buildTarget">The BuildTargetType</param>
		/// <returns>
		/// Returns true if the read operation succeeded, false otherwise
		/// </returns>
		/// --------------------------------------------------------------------
		public override bool Read(FormatReader reader, BuildTargetType buildTarget)
		{
			var parser    = reader.Parser;
			var tokenizer = parser.Tokenizer;

			// Tokenizing is bounded by this element's own start and end tokens, so reading cannot
			// run into the next element.
			tokenizer.Start(DataStartToken, DataEndToken);

			// initialize the center
			double xc = 0.0, yc = 0.0;
			// Z starts at the parser default so a circle without ZCENTRE still gets a height.
			double currentZ = parser.DefaultZValue;

			// Local flags record which mandatory values arrived; the object is left without a
			// Center when any is missing.
			bool readXc = false, readYc = false, readRadius = false;
			FormatToken token = null;
			FormatToken valToken = null;

			while (true)
			{
				// The loop ends only through EOF or the data block end; every other token is
				// consumed or recorded and reading continues.
				token = tokenizer.NextWithinDepth();
				switch (token.Kind)
				{
					case FormatTokenKind.EOF:
						// When the parser keeps a token stream, the terminating token is stored
						// too so the stream stays complete.
						if (parser.IsStoringTokens)
						{
							parser.Tokens.Add(token);
						}
						goto done;

                    case FormatTokenKind.DataBlockEnd:
						if (parser.IsStoringTokens)
						{
							parser.Tokens.Add(token);
						}
						goto done;

                    case FormatTokenKind.DataBlockStart:
						// A nested data block is skipped as a whole; its contents are not
						// interpreted for the circle.
						tokenizer.NextDataBlockEnd();
						break;

					case FormatTokenKind.Word:
						// Keywords match case-insensitively; the bad-token message still shows the
						// raw spelling.
						var word = token.RawValue.ToUpperInvariant();
						switch (word)
						{
							// all may be simple words or key-value pairs
							case "NAME":
							case "MODEL":
							case "TIME_CREATED":
							case "TIME_UPDATED":
							case "CHAINAGE":
							case "WEIGHT":

							case "COLOUR":
							case "STYLE":
							case "ID":
							case "FUNCTION_ID":
							case "BREAKLINE":

							case "DRAWABLES":
							case "ATTRIBUTES":
								// Shared fields are handled by the base element, so the circle
								// reader only needs to know its own keywords.
								ReadBaseToken(token, parser, word);
								break;

							// in the specification, interval and radius come before the center
							case "INTERVAL":
								// A null result means no number could be taken for the keyword;
								// the value and its flag then stay unset and reading goes on.
								valToken = parser.HandOffKeyValPairKeywordNumber(token,
									FormatTokenKind.KeyValPairInterval);
								if (valToken != null)
								{
									Interval = valToken.NumericalValue;
									ReadInterval = true;
								}
								break;

							case "RADIUS":
								valToken = parser.HandOffKeyValPairKeywordNumber(token,
									FormatTokenKind.KeyValPairRadius);
								if (valToken != null)
								{
									Radius = valToken.NumericalValue;
									// Both the property and the local flag are set: the property
									// reports it to callers, the local decides the mandatory
									// check.
									ReadRadius = readRadius = true;
								}
								break;

							// center is always split into 3 values, though Z is optional
							case "XCENTRE":
								valToken = parser.HandOffKeyValPairKeywordNumber(token,
									FormatTokenKind.KeyValPairCenterX);
								if (valToken != null)
								{
									xc = valToken.NumericalValue;
									readXc = true;
								}
								break;

							case "YCENTRE":
								valToken = parser.HandOffKeyValPairKeywordNumber(token,
									FormatTokenKind.KeyValPairCenterY);
								if (valToken != null)
								{
									yc = valToken.NumericalValue;
									readYc = true;
								}
								break;

							// center Z value
							case "ZCENTRE":
								valToken = parser.HandOffKeyValPairKeywordNumber(token,
									FormatTokenKind.KeyValPairCenterZ);
								if (valToken != null)
								{
									// No flag is kept for Z because it is optional and falls back
									// to the default.
									currentZ = valToken.NumericalValue;
								}
								break;

							// handle any unrecognized words (and store them to the bad tokens collection 
							// for further inspection)
							default:
								// Unknown words are marked and stored rather than failing the
								// read, so one odd keyword does not lose the circle.
								token.IsUnexpected = true;
								// The position given is the element's start, not the bad word's,
								// so the message points at the circle as a whole.
								token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
									token.RawValue, DataStartToken.Line, DataStartToken.Column);
								parser.StoreBadToken(token);
								break;
						}
						break;

					// handle unrecognized tokens (hopefully there won't be many of these!)
					default:
						token.IsUnexpected = true;
						token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"), 
							token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
						parser.StoreBadToken(token);
						break;
				}
			}

			done:
			tokenizer.Stop();

			// make sure we read the minimum set of mandatory data
			if (readXc == false || readYc == false || readRadius == false)
			{
				// Missing XCENTRE, YCENTRE or RADIUS fails the read; Center is then not assigned
				// for this read.
				ErrorCondition = Localizer.GetString("ElmErrCircleHasMissingData");
				return false;
			}

			// Center is built only after reading ends, since ZCENTRE may arrive after the X and Y
			// values.
			Center = new Vec3D(xc, yc, currentZ);

			return true;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Indicates whether the StringCircle can be built to the specified target.
		/// </summary>
		/// <param name="target">The target BuildTargetType</param>
		/// <returns>
		/// Returns true if the current string can be built to the specified
		/// target, false otherwise.
		/// </returns>
		/// --------------------------------------------------------------------
		public override bool CanBuild(BuildTargetType target)
		{
			return true;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Writes the contents of the StringCircle to a flat ASCII string.
		/// </summary>
		/// <returns>
		/// The contents of StringCircle as a string.
		/// </returns>
		/// --------------------------------------------------------------------
		public override string AsString()
		{
			var sb = new StringBuilder();

			sb.Append(base.AsString());

			sb.AppendFormat("Radius : {0} (read:{1})\n", Radius, ReadRadius);
			sb.AppendFormat("Interval : {0} (read:{1})\n", Interval, ReadInterval);
			// Center must be assigned before this call; after a failed or absent read it may not
			// be.
			sb.AppendFormat("Center : {0}, {1}, {2}\n", Center.X, Center.Y, Center.Z);

			return sb.ToString();
		}

		#endregion
	}
}
