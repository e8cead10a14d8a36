using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// This class contains the logic to parse the GENIO order option (003 statement).
    ///
    /// Free format only, positional fields as in the string option: "003,ORDR,4=n,f1,f2,...",
    /// where field 4 is the number of points per record and fields 5 on give, for each field of
    /// a point, the 1-based number of the file field that holds it (the layout 016's
    /// GenioFormatter writes: "003,ORDR,4=1,1,2,3,"). Fields not named keep their own place.
    /// </summary>
    public class OptionOrder : IGenioOption
    {
        private const int MaximumOrderedFields = 12;

        private readonly List<int> _order = new List<int>();
        private readonly GenioFileOffset _offset = new GenioFileOffset();
        private string _orderStatement;
        private string _errorCondition;

        private bool _isValid;

        public string OrderStatement
        {
            get { return _orderStatement; }
            set
            {
                PrepareForReuse();
                Initialize(value);
            }
        }

        public int NumPointsPerRecord { get; private set; }

        public bool IsDefaultOrder
        {
            get
            {
                for (int i = 0; i < _order.Count; i++)
                {
                    if (_order[i] != i + 1)
                    {
                        return false;
                    }
                }

                return true;
            }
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

        /// <summary>
        /// Gets the 1-based file field number for the 0-based field of a point.
        /// </summary>
        public int this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new GenioException(Localizer.GetString("ExceptionOptionOrderDimensionOutOfBounds"), GenioErrorReason.OrderParser, this);
                }

                return index < _order.Count ? _order[index] : index + 1;
            }
        }

        public OptionOrder()
        {
            // left empty for reuse
            NumPointsPerRecord = 1;
        }

        /// <summary>
        /// Creates the default order (one point per record, fields in file order), which is valid.
        /// </summary>
        public OptionOrder(bool isDefault)
        {
            NumPointsPerRecord = 1;
            _isValid = isDefault;
        }

        public OptionOrder(string order, long lineNumber, long fileOffset)
        {
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
            NumPointsPerRecord = 1;
            Initialize(order);
        }

        private void PrepareForReuse()
        {
            _orderStatement = string.Empty;
            NumPointsPerRecord = 1;
            _order.Clear();
        }

        private void Initialize(string order)
        {
            _isValid = false;
            _errorCondition = string.Empty;

            if (string.IsNullOrEmpty(order))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionOrderEmptyString"), GenioErrorReason.OrderParser, this);
            }

            _orderStatement = order;
            if (!order.StartsWith("003", StringComparison.OrdinalIgnoreCase))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionOrderMissingStatement"), GenioErrorReason.OrderParser, this);
            }

            string[] fields = OptionString.GetStatementFields(order, 4 + MaximumOrderedFields, "ErrOptionOrder", out _errorCondition);
            if (fields == null)
            {
                return;
            }

            int value;
            if (fields[4].Trim().Length != 0)
            {
                if (!int.TryParse(fields[4].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < 1)
                {
                    _errorCondition = Localizer.GetString("ErrOptionOrderInvalidFreeFormat");
                    return;
                }

                NumPointsPerRecord = value;
            }

            for (int i = 5; i < fields.Length; i++)
            {
                string text = fields[i].Trim();
                if (text.Length == 0)
                {
                    break;
                }

                if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < 1)
                {
                    _errorCondition = Localizer.GetString("ErrOptionOrderInvalidFreeFormat");
                    return;
                }

                if (value > MaximumOrderedFields)
                {
                    _errorCondition = Localizer.GetString("ErrOptionHighDimension");
                    return;
                }

                if (_order.Contains(value))
                {
                    _errorCondition = Localizer.GetString("ErrOptionDuplicateDimensions");
                    return;
                }

                _order.Add(value);
            }

            _isValid = true;
        }
    }
}
