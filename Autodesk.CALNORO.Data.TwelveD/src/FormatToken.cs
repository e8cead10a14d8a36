/*
 * Represents one lexical token. It keeps a broad Kind fixed at construction, a settable
 * SpecificKind, the raw text, and where the token began: a line and column counted from 1 and a
 * character offset counted from 0. Numeric and boolean values are not filled in on construction. A
 * caller invokes ConvertToNumericalValue or ConvertToBooleanValue, which parse RawValue and set
 * FailedConversion when the text does not fit.
 */
using System.Diagnostics;
using System.Globalization;

namespace Autodesk.CALNORO.Data.TwelveD
{
    [DebuggerDisplay("Kind={Kind}, SpecificKind={SpecificKind}", Name="{RawValue}")]
    public class FormatToken
    {
        public FormatTokenKind Kind { get; private set; }
        public FormatTokenKind SpecificKind { get; set; }

        public string RawValue { get; set; }
        public double NumericalValue { get; set; }
        public bool BooleanValue { get; set; }

        public int Line { get; private set; }
        public int Column { get; private set; }
        public int Position { get; private set; }

        public bool IsUnexpected { get; set; }

        public bool FailedConversion { get; set; }
        public string ErrorCondition { get; set; }

        /// <summary>
        /// Words, quoted strings and numbers are the kinds whose RawValue carries text. Other kinds
        /// return false even if they hold a raw value, as comments and symbols do.
        /// </summary>
        public bool IsKindStringConvertible
        {
            get { return Kind == FormatTokenKind.Word || Kind == FormatTokenKind.QuotedString || Kind == FormatTokenKind.Number; }
        }

        public bool IsKindStringWord
        {
            get { return Kind == FormatTokenKind.Word || Kind == FormatTokenKind.QuotedString; }
        }

        public FormatToken(FormatTokenKind kind, int line, int column, int position)
        {
            Initialize(kind, FormatTokenKind.Unknown, null, line, column, position);
        }

        public FormatToken(FormatTokenKind kind, FormatTokenKind specificKind, int line, int column, int position)
        {
            Initialize(kind, specificKind, null, line, column, position);
        }

        public FormatToken(FormatTokenKind kind, string rawValue, int line, int column, int position)
        {
            Initialize(kind, FormatTokenKind.Unknown, rawValue, line, column, position);
        }

        public FormatToken(FormatTokenKind kind, FormatTokenKind specificKind, string rawValue, int line, int column, int position)
        {
            Initialize(kind, specificKind, rawValue, line, column, position);
        }

        /// <summary>
        /// All constructors funnel here. Overloads without a specific kind default it to Unknown,
        /// and overloads without a value leave RawValue null.
        /// </summary>
        private void Initialize(FormatTokenKind kind, FormatTokenKind specificKind, string rawValue, int line, int column, int position)
        {
            Kind = kind;
            SpecificKind = specificKind;
            RawValue = rawValue;
            Line = line;
            Column = column;
            Position = position;
        }

        public bool ConvertToNumericalValue()
        {
            double result = 0;
            // A leading sign, decimal point, exponent and thousands separators are accepted under
            // the invariant culture. So "1,234.5" gives 1234.5, and a comma is never read as a
            // decimal point. A null RawValue simply fails, and on failure NumericalValue keeps its
            // previous value.
            if (!double.TryParse(RawValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
            {
                FailedConversion = true;
                return false;
            }
            NumericalValue = result;
            return true;
        }

        public bool ConvertToBooleanValue()
        {
            if(!ConvertToNumericalValue())
                return false;

            // The cast truncates toward zero, so "1.7" gives true and "0.9" gives false. Values
            // such as "2" or "-1" set FailedConversion and return false, as does text that is not
            // numeric at all.
            switch ((int)NumericalValue)
            {
                case 0:
                    BooleanValue = false;
                    return true;
                case 1:
                    BooleanValue = true;
                    return true;
                default:
                    FailedConversion = true;
                    return false;
            }
        }
    }

}
