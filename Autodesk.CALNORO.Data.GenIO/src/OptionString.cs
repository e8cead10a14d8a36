using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// This class contains the logic to parse the GENIO string option (080 statement), which
    /// starts every string and names it.
    ///
    /// Only the free format is read: "080," then positional fields separated by commas, where
    /// "n=" moves on to field n (the layout 016's GenioFormatter writes):
    ///   1 label (name), 2 subreference (MX string type code, e.g. MXZ, MXX, MXT),
    ///   3/4 terminator X/Y (default 0), 5/6 origin X/Y written negated,
    ///   7 dimension code (its last two digits are the number of fields per point, default 3),
    ///   8 contour level (default -999).
    /// </summary>
    public class OptionString : IGenioOption
    {
        private string _stringStatement;
        private string _errorCondition;
        private readonly GenioFileOffset _offset = new GenioFileOffset();

        private bool _isValid;

        public string StringStatement
        {
            get { return _stringStatement; }
            set
            {
                PrepareForReuse();
                Initialize(value);
            }
        }

        public string Name { get; private set; }

        public string Subreference { get; private set; }

        public double TerminatorX { get; private set; }

        public double TerminatorY { get; private set; }

        public double OriginX { get; private set; }

        public double OriginY { get; private set; }

        public bool IsUsingOrigin
        {
            get { return OriginX != 0.0 || OriginY != 0.0; }
        }

        /// <summary>
        /// Adds OriginX to the size of an X coordinate and keeps its sign, since breaks are read
        /// from the signs afterwards.
        /// </summary>
        public double ShiftX(double x)
        {
            return x < 0 ? x - OriginX : x + OriginX;
        }

        /// <summary>
        /// Adds OriginY to the size of a Y coordinate and keeps its sign, since breaks are read
        /// from the signs afterwards.
        /// </summary>
        public double ShiftY(double y)
        {
            return y < 0 ? y - OriginY : y + OriginY;
        }

        public int Dimension { get; private set; }

        public double ContourLevel { get; private set; }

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

        public OptionString()
        {
            // left empty for reuse
            PrepareForReuse();
        }

        public OptionString(string statement, long lineNumber, long fileOffset)
        {
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
            PrepareForReuse();
            Initialize(statement);
        }

        private void PrepareForReuse()
        {
            _stringStatement = string.Empty;
            Name = string.Empty;
            Subreference = string.Empty;
            TerminatorX = 0.0;
            TerminatorY = 0.0;
            OriginX = 0.0;
            OriginY = 0.0;
            Dimension = 3;
            ContourLevel = -999.0;
        }

        private void Initialize(string statement)
        {
            _isValid = false;
            _errorCondition = string.Empty;

            if (string.IsNullOrEmpty(statement))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionStringEmptyString"), GenioErrorReason.StringParser, this);
            }

            _stringStatement = statement;
            if (!statement.StartsWith("080", StringComparison.OrdinalIgnoreCase))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionStringMissingStatement"), GenioErrorReason.StringParser, this);
            }

            string[] fields = GetStatementFields(statement, 8, "ErrOptionString", out _errorCondition);
            if (fields == null)
            {
                return;
            }

            Name = fields[1].Trim();
            Subreference = fields[2].Trim();
            if (string.IsNullOrEmpty(Name))
            {
                _errorCondition = Localizer.GetString("ErrOptionStringNoName");
                return;
            }

            double value;
            if (!TryGetDouble(fields[3], 0.0, out value)) return;
            TerminatorX = value;
            if (!TryGetDouble(fields[4], 0.0, out value)) return;
            TerminatorY = value;
            // Origins are written negated (see GenioFormatter.AsStringHeader).
            if (!TryGetDouble(fields[5], 0.0, out value)) return;
            OriginX = -value;
            if (!TryGetDouble(fields[6], 0.0, out value)) return;
            OriginY = -value;
            if (!TryGetDouble(fields[8], -999.0, out value)) return;
            ContourLevel = value;

            string dimension = fields[7].Trim();
            if (dimension.Length != 0)
            {
                int code;
                if (!int.TryParse(dimension, NumberStyles.Integer, CultureInfo.InvariantCulture, out code) || code % 100 < 1)
                {
                    _errorCondition = Localizer.GetString("ErrOptionStringInvalidDimension");
                    return;
                }

                Dimension = code % 100;
            }

            _isValid = true;
        }

        private bool TryGetDouble(string field, double defaultValue, out double value)
        {
            value = defaultValue;
            string text = field.Trim();
            if (text.Length == 0)
            {
                return true;
            }

            if (double.TryParse(text.Replace('D', 'E').Replace('d', 'E'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return true;
            }

            _errorCondition = Localizer.GetString("ErrOptionStringInvalidFreeFormat");
            return false;
        }

        /// <summary>
        /// Splits the free-format argument of a statement "nnn,..." into its fields (see
        /// GetFreeFormatFields). Returns null, with errorCondition set to the text of
        /// errorKeyPrefix + "InvalidFixedFormat", "CondensedToZero" or "InvalidAssignment", when
        /// the statement is not free format, has no argument or has a bad assignment.
        /// </summary>
        internal static string[] GetStatementFields(string statement, int count, string errorKeyPrefix, out string errorCondition)
        {
            errorCondition = string.Empty;
            if (statement.Length < 4 || statement[3] != ',')
            {
                errorCondition = Localizer.GetString(errorKeyPrefix + "InvalidFixedFormat");
                return null;
            }

            string argument = statement.Substring(4);
            if (argument.Trim().Length == 0)
            {
                errorCondition = Localizer.GetString(errorKeyPrefix + "CondensedToZero");
                return null;
            }

            string[] fields = GetFreeFormatFields(argument, count);
            if (fields == null)
            {
                errorCondition = Localizer.GetString(errorKeyPrefix + "InvalidAssignment");
            }

            return fields;
        }

        /// <summary>
        /// Splits a free-format argument into positional fields, 1-based, so that index 0 is
        /// unused. "n=" moves on to field n; fields not given are empty strings. Returns null for
        /// an assignment that is not a number between 1 and count or that moves backwards.
        /// </summary>
        internal static string[] GetFreeFormatFields(string argument, int count)
        {
            var fields = new string[count + 1];
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = string.Empty;
            }

            int position = 1;
            foreach (string part in argument.Split(','))
            {
                string value = part;
                int equals = part.IndexOf('=');
                if (equals != -1)
                {
                    int target;
                    if (!int.TryParse(part.Substring(0, equals).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out target) ||
                        target < position || target > count)
                    {
                        return null;
                    }

                    position = target;
                    value = part.Substring(equals + 1);
                }

                if (position <= count)
                {
                    fields[position] = value;
                }

                position++;
            }

            return fields;
        }
    }
}
