using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// This class contains the logic to parse the GENIO angle option
    ///
    /// Note: Options are not the typical GENIO statement. Rather, they are
    /// a collection of several statements. In short, they define the data
    /// and/or order in which data is supplied in the IO. A key feature of
    /// an option is that it must be defined prior to data sections it corresponds
    /// to. While they may come after a baseline section or within a layer/section,
    /// it must always be before the data it is supposed to apply to.
    ///
    /// The values that make up an option are strings. They are read from the input file
    /// the basic statement parser class.
    /// </summary>
    public class OptionAngle : IGenioOption
    {
        private string _angleStatement;
        private OptionAngleType _angleType;
        private string _errorCondition;
        private readonly GenioFileOffset _offset = new GenioFileOffset();

        private bool _isValid;

        public string AngleStatement
        {
            get { return _angleStatement; }
            set
            {
                PrepareForReuse();
                Initialize(value);
            }
        }

        public OptionAngleType AngleType
        {
            get { return _angleType; }
        }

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

        public OptionAngle()
        {
            // left empty for reuse
        }

        public OptionAngle(OptionAngleType angleType)
        {
            _angleType = angleType;
            _isValid = true;
        }

        public OptionAngle(string angle, long lineNumber, long fileOffset)
        {
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
            Initialize(angle);
        }

        private void Initialize(string angle)
        {
            _isValid = false;
            _errorCondition = string.Empty;
            _angleStatement = angle;

            // Angles are optional data, but if they are defined they can not be empty
            if (string.IsNullOrEmpty(angle))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionAngleEmptyString"), GenioErrorReason.AngleParser, this);
            }

            var angleArgument = CreateAngleArgument(angle.ToLowerInvariant());
            if (string.IsNullOrEmpty(angleArgument))
            {
                return;
            }

            switch (angleArgument)
            {
                case "norm":
                    _angleType = OptionAngleType.Normal;
                    break;
                case "grad":
                    _angleType = OptionAngleType.Grads;
                    break;
                case "radi":
                    _angleType = OptionAngleType.Radians;
                    break;
                case "degr":
                    _angleType = OptionAngleType.Degrees;
                    break;
                case "dms":
                    _angleType = OptionAngleType.Dms;
                    break;
                case "quad":
                    _angleType = OptionAngleType.Quads;
                    break;
                default:
                    _errorCondition = Localizer.GetString("ErrOptionAngleUnsupported");
                    return;
            }

            _isValid = true;
        }

        private void PrepareForReuse()
        {
            _angleType = OptionAngleType.Radians;
            _angleStatement = string.Empty;
        }

        private string CreateAngleArgument(string angle)
        {
            string condensed = angle.Replace(" ", "");
            if (!IsMinorOptionAngleStatement(condensed))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionAngleMissingStatement"), GenioErrorReason.OrderParser, this);
            }

            var argument = condensed.Remove(0, condensed.StartsWith("017,", StringComparison.OrdinalIgnoreCase) ? 4 : 3);
            if (string.IsNullOrEmpty(argument))
            {
                _errorCondition = Localizer.GetString("ErrOptionAngleCondensedToZero");
                return string.Empty;
            }

            return argument;
        }

        private static bool IsMinorOptionAngleStatement(string angle)
        {
            return angle.StartsWith("017,", StringComparison.OrdinalIgnoreCase) ||
                   angle.StartsWith("017", StringComparison.OrdinalIgnoreCase);
        }
    }
}
