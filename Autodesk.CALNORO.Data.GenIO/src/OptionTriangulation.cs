/*
 * Parses one GENIO 090 triangulation statement into a name, a triangulation type and a triangle
 * count, and reports the outcome through IsValid and ErrorCondition. Null or empty text, or a
 * statement not starting with 090, throws GenioException. A bad field only sets ErrorCondition and
 * returns with IsValid false. Assigning TriangulationStatement clears the parsed values and parses
 * again, so one instance can be reused. Offset is set only by the constructor that takes a line
 * number and file offset.
 */
using System;
using System.Globalization;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// This class contains the logic to parse the GENIO triangulation option (090 statement).
    ///
    /// Free format only, positional fields as in the string option, in the layout
    /// GenioTriangulation.GetOutputChunk writes: "090,name,class,7709,triangles,minX,minY,maxX,maxY,"
    /// where class is TRIN (normal), ISOS (full isopachyte) or QISO (partial isopachyte).
    /// </summary>
    public class OptionTriangulation : IGenioOption
    {
        private readonly GenioFileOffset _offset = new GenioFileOffset();
        private string _triangulationStatement;
        private string _errorCondition;

        /// <summary>
        /// False until a parse reaches the end of Initialize; every early return and both
        /// exceptions leave it false.
        /// </summary>
        private bool _isValid;

        public string TriangulationStatement
        {
            get { return _triangulationStatement; }
            // Clearing first keeps values from the previous statement from surviving an early
            // return or an exception in Initialize.
            set
            {
                PrepareForReuse();
                Initialize(value);
            }
        }

        public string Name { get; private set; }

        public GenioTriangulationType TriangulationType { get; private set; }

        public int NumTriangles { get; private set; }

        public GenioFileOffset Offset
        {
            get { return _offset; }
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public string ErrorCondition
        {
            get { return _errorCondition; }
        }

        /// <summary>
        /// Leaves IsValid false and ErrorCondition null until a statement is assigned.
        /// </summary>
        public OptionTriangulation()
        {
            // left empty for reuse
            PrepareForReuse();
        }

        public OptionTriangulation(string triangulation, long lineNumber, long fileOffset)
        {
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
            PrepareForReuse();
            Initialize(triangulation);
        }

        /// <summary>
        /// Clears only the parsed values; _isValid and _errorCondition are reset at the start of
        /// Initialize instead.
        /// </summary>
        private void PrepareForReuse()
        {
            _triangulationStatement = string.Empty;
            Name = string.Empty;
            TriangulationType = GenioTriangulationType.Undefined;
            NumTriangles = 0;
        }

        private void Initialize(string triangulation)
        {
            _isValid = false;
            _errorCondition = string.Empty;

            if (string.IsNullOrEmpty(triangulation))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionTriaEmptyString"), GenioErrorReason.TriangulationParser, this);
            }

            // Stored before the 090 check, so a rejected statement can still be read from
            // TriangulationStatement after the exception.
            _triangulationStatement = triangulation;
            if (!triangulation.StartsWith("090", StringComparison.OrdinalIgnoreCase))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionTriaMissingStatement"), GenioErrorReason.TriangulationParser, this);
            }

            // A null result means the statement was rejected, and the out argument has already put
            // the error text in _errorCondition.
            string[] fields = OptionString.GetStatementFields(triangulation, 8, "ErrOptionTria", out _errorCondition);
            if (fields == null)
            {
                return;
            }

            // Each early return below keeps what was parsed before it, so Name stays set when the
            // type or count is rejected.
            Name = fields[1].Trim();
            if (string.IsNullOrEmpty(Name))
            {
                _errorCondition = Localizer.GetString("ErrOptionTriaNoName");
                return;
            }

            // Trimmed and upper-cased, so " qiso " maps to PartialIsoPachyte; field 3 is not
            // examined.
            switch (fields[2].Trim().ToUpperInvariant())
            {
                case "TRIN":
                    TriangulationType = GenioTriangulationType.Normal;
                    break;
                case "ISOS":
                    TriangulationType = GenioTriangulationType.FullIsoPachyte;
                    break;
                case "QISO":
                    TriangulationType = GenioTriangulationType.PartialIsoPachyte;
                    break;
                default:
                    _errorCondition = Localizer.GetString("ErrOptionTriaInvalidType");
                    return;
            }

            int count;
            if (!int.TryParse(fields[4].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out count))
            {
                _errorCondition = Localizer.GetString("ErrOptionTriaInvalidFreeFormat");
                return;
            }

            // Assigned before the range check, so a count of 0 leaves NumTriangles at 0 together
            // with the zero-triangles error.
            NumTriangles = count;
            if (count < 1)
            {
                _errorCondition = Localizer.GetString("ErrOptionTriaZeroTriangles");
                return;
            }

            _isValid = true;
        }
    }
}
