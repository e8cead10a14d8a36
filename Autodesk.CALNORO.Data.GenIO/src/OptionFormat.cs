/*
 * Parses a lower-cased format option statement such as "001,format (2i5,f10.3)" into a list of
 * format nodes and a flattened list of per-field nodes. Initialize checks the keyword and braces
 * through CreateFormatArgument and strips them to an argument. Parse then walks that argument with
 * RecursiveParse, which advances the shared _currentPosition cursor across nested groups. An empty
 * statement or a missing keyword throws GenioException, while other problems leave IsValid false
 * with a localized message in ErrorCondition. Setting FormatStatement clears all earlier results
 * before parsing again, so one instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// This class contains the logic to parse the GENIO format option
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
    public class OptionFormat : IGenioOption
    {
        /// <summary>
        /// Flattened fields: each non-newline node appears RepeatCount times, in order, and the
        /// same node object is repeated rather than copied. This list backs the indexer and
        /// FieldCount.
        /// </summary>
        private readonly List<OptionFormatNode> _formatFields = new List<OptionFormatNode>();
        /// <summary>
        /// Parsed nodes in order, including NewLine nodes, with nested groups already expanded by
        /// their repeat count; GetNodes and Compare read this list.
        /// </summary>
        private readonly List<OptionFormatNode> _formatNodes = new List<OptionFormatNode>();
        private readonly GenioFileOffset _offset = new GenioFileOffset();
        /// <summary>
        /// Read cursor into FormatArgument shared by every level of RecursiveParse; a nested call
        /// leaves it on the closing brace of its group so the caller resumes from there.
        /// </summary>
        private int _currentPosition;
        private string _formatStatement;
        private string _errorCondition;

        private bool _isValid;

        public string FormatStatement
        {
            get { return _formatStatement; }
            set
            {
                // Clearing first matters because Parse appends to the node lists; without it a
                // second statement would add its nodes to those of the first.
                PrepareForReuse();
                Initialize(value);
            }
        }

        /// <summary>
        /// The statement with the keyword, spaces and outer braces removed, e.g. "2i5,f10.3" for
        /// "001,format (2i5,f10.3)".
        /// </summary>
        public string FormatArgument { get; private set; }

        public int NodeCount
        {
            get { return _formatNodes.Count; }
        }

        /// <summary>
        /// One more than the number of NewLine nodes after group expansion; it stays 0 when parsing
        /// fails before the count is made.
        /// </summary>
        public int NumberOfLinesPerRecord { get; private set; }

        public int FieldCount
        {
            get { return _formatFields.Count; }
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
        /// Indexes the flattened fields, not the nodes, so for "2i5,f10.3" index 1 is the second i5
        /// field and index 2 is the f10.3 field.
        /// </summary>
        public OptionFormatNode this[int index]
        {
            get
            {
                if (index >= _formatFields.Count || index < 0)
                {
                    throw new GenioException(Localizer.GetString("ExceptionOptionFormatFieldIndexOutOfBounds"), GenioErrorReason.FormatParser, this);
                }

                return _formatFields[index];
            }
        }

        public OptionFormat()
        {
            // left empty for reuse
        }

        /// <summary>
        /// May throw GenioException for an empty statement or one lacking the format keyword; the
        /// offset is stored first, so it is already filled in on the instance handed to the
        /// exception.
        /// </summary>
        public OptionFormat(string format, long lineNumber, long fileOffset)
        {
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
            Initialize(format);
        }

        private void Initialize(string format)
        {
            // Resetting first means a failure at any later step leaves IsValid false and carries
            // only this statement's message.
            _isValid = false;
            _errorCondition = string.Empty;
            _formatStatement = format;

            // All formats are required.
            if (string.IsNullOrEmpty(format))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionFormatEmptyString"), GenioErrorReason.FormatParser, this);
            }

            // Lower-casing lets the keyword and the type letters be matched against lower-case
            // literals only; an empty result means CreateFormatArgument has already set
            // ErrorCondition.
            FormatArgument = CreateFormatArgument(format.ToLowerInvariant());
            if (string.IsNullOrEmpty(FormatArgument))
            {
                return;
            }

            bool status = Parse();
            if (status)
            {
                _isValid = true;
            }
        }

        public OptionFormatNode[] GetNodes()
        {
            // Null signals an invalid or field-less format. Otherwise a new array is returned, so
            // changes to the array do not reach this instance, but the node objects in it are
            // shared and include the NewLine nodes.
            if (!_isValid || _formatFields.Count == 0)
            {
                return null;
            }

            var nodes = new OptionFormatNode[_formatNodes.Count];
            for (int i = 0; i < _formatNodes.Count; i++)
            {
                nodes[i] = _formatNodes[i];
            }

            return nodes;
        }

        private void PrepareForReuse()
        {
            FormatArgument = string.Empty;
            _formatStatement = string.Empty;
            NumberOfLinesPerRecord = 0;
            _formatNodes.Clear();
            _formatFields.Clear();
        }

        private string CreateFormatArgument(string format)
        {
            // The prefix test runs on the text before spaces are removed, so a space inside the
            // keyword itself, as in "001 format", fails here and throws.
            if (!IsMinorOptionFormatStatement(format))
            {
                throw new GenioException(Localizer.GetString("ExceptionOptionFormatMissingStatement"), GenioErrorReason.FormatParser, this);
            }

            // Counts every '(' and ')' in the whole statement and requires equal counts; their
            // order is not checked here.
            if (!HasValidBraceCount(format))
            {
                _errorCondition = Localizer.GetString("ErrOptionFormatUnbalancedBraces");
                return string.Empty;
            }

            // Condense the string and remove the minor statements keyword
            string condensed = Condense(format);
            if (string.IsNullOrEmpty(condensed))
            {
                _errorCondition = Localizer.GetString("ErrOptionFormatCondensedToZero");
                return string.Empty;
            }

            if (!HasStartAndEndBraces(condensed))
            {
                _errorCondition = Localizer.GetString("ErrOptionFormatBraceMismatch");
                return string.Empty;
            }

            var argument = RemoveStartAndEndBraces(condensed);
            // Stripping "()" leaves nothing, which is reported here rather than passed on to
            // Parse.
            if (string.IsNullOrEmpty(argument))
            {
                _errorCondition = Localizer.GetString("ErrOptionFormatBraceRemovalToZero");
                return string.Empty;
            }

            return argument;
        }

        private static bool IsMinorOptionFormatStatement(string format)
        {
            // Both spellings are accepted, with or without a comma after the "001" code.
            if (format.StartsWith("001format", StringComparison.OrdinalIgnoreCase) ||
                format.StartsWith("001,format", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        private static bool HasValidBraceCount(string format)
        {
            int open = 0;
            int closed = 0;
            foreach (char c in format)
            {
                switch (c)
                {
                    case '(':
                        open++;
                        break;
                    case ')':
                        closed++;
                        break;
                }
            }

            if (open == closed)
            {
                return true;
            }

            return false;
        }

        private static bool HasStartAndEndBraces(string format)
        {
            if (format.StartsWith("(", StringComparison.OrdinalIgnoreCase) &&
                format.EndsWith(")", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        private static string Condense(string format)
        {
            // Spaces are removed before the keyword is cut, and the cut length, 10 for
            // "001,format" or 9 for "001format", is chosen from the original text; the prefix
            // holds no spaces, so both agree. For "001format (i5)" the result is "(i5)".
            return format.Replace(" ", "").Remove(0, format.StartsWith("001,format", StringComparison.OrdinalIgnoreCase) ? 10 : 9);
        }

        private static string RemoveStartAndEndBraces(string format)
        {
            return format.Substring(1, format.Length - 2);
        }

        private bool Parse()
        {
            // Parsing starts at index 0 of FormatArgument; at top level the scan ends at the end
            // of the string rather than at a ')'.
            var nodes = RecursiveParse(0);
            if (nodes.Count != 0)
            {
                _formatNodes.AddRange(nodes);
            }

            // A numeric conversion failure anywhere in the recursion only records a message, so it
            // is checked here once all nodes are collected.
            if (!string.IsNullOrEmpty(_errorCondition))
            {
                return false;
            }

            if (nodes.Count == 0)
            {
                _errorCondition = Localizer.GetString("ErrOptionFormatZeroNodes");
                return false;
            }

            // For "2(i5/a4)" the nodes are i5, NewLine, a4, i5, NewLine, a4, giving feeds 2 and
            // NumberOfLinesPerRecord 3.
            int feeds = 0;
            for (int i = 0; i < _formatNodes.Count; i++)
            {
                if (_formatNodes[i].NodeType == OptionFormatNodeType.Invalid)
                {
                    _errorCondition = Localizer.GetString("ErrOptionFormatHasInvalidNode");
                    return false;
                }

                if (_formatNodes[i].NodeType == OptionFormatNodeType.NewLine)
                {
                    feeds += 1;
                }
            }

            NumberOfLinesPerRecord = feeds + 1;

            // Now get rid of all the carriage feeds and prepare the format nodes to be applied to
            // the record. AKA - Flatten the format.
            for (int i = 0; i < _formatNodes.Count; i++)
            {
                // Continuing that example, flattening yields fields i5, a4, i5, a4, so FieldCount
                // is 4; for "2i5,f10.3" it yields i5, i5, f10.3.
                for (int j = 0; j < _formatNodes[i].RepeatCount; j++)
                {
                    if (_formatNodes[i].NodeType != OptionFormatNodeType.NewLine)
                    {
                        _formatFields.Add(_formatNodes[i]);
                    }
                }
            }

            return true;
        }

        private List<OptionFormatNode> RecursiveParse(int startPosition)
        {
            // Builds a node while scanning: digits before a type letter form the repeat count,
            // digits after it the width, and digits after '.' the decimal places. For "f10.3" the
            // node is SingleFloat with width 10, decimal places 3 and repeat count 1.
            var nodes = new List<OptionFormatNode>();

            // The recursive calls do not pass copies of the string to recurse on
            // (to save memory), so a seek forward is how we determine that we are
            // either done parsing, or the present recursive call has reached the
            // end of the current section and should return to the parent.
            _currentPosition = startPosition;
            // When the start lies at or past the end, as after a '(' that ends the argument, no
            // nodes are returned.
            if (_currentPosition >= FormatArgument.Length)
            {
                return nodes;
            }

            string repeat = string.Empty;
            string width = string.Empty;
            string decimalPlace = string.Empty;
            var mode = OptionFormatParserMode.RepeatCountMode;
            var node = new OptionFormatNode(_currentPosition);

            // The loop index only bounds the number of iterations; _currentPosition is the real
            // cursor and can jump ahead after a nested group, so the check below ends the scan.
            for (int i = _currentPosition; i < FormatArgument.Length; i++)
            {
                if (_currentPosition >= FormatArgument.Length)
                {
                    break;
                }

                char c = FormatArgument[_currentPosition];
                switch (c)
                {
                    // These characters, and any other character with no case here, are skipped
                    // without changing the node or the mode.
                    case '*':
                    case '+':
                    case '-':
                    case 'b':
                    case 'c':
                    case 'g':
                    case 'h':
                        break;
                    case 'd':
                    case 'e':
                        node.NodeType = OptionFormatNodeType.DoubleFloat;
                        mode = OptionFormatParserMode.WidthMode;
                        break;
                    case 'a':
                        node.NodeType = OptionFormatNodeType.Alpha;
                        mode = OptionFormatParserMode.WidthMode;
                        break;
                    case 'f':
                        node.NodeType = OptionFormatNodeType.SingleFloat;
                        mode = OptionFormatParserMode.WidthMode;
                        break;
                    case 'i':
                        node.NodeType = OptionFormatNodeType.Integer;
                        mode = OptionFormatParserMode.WidthMode;
                        break;
                    case 'x':
                        node.NodeType = OptionFormatNodeType.WhiteSpace;
                        mode = OptionFormatParserMode.WidthMode;
                        break;
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        switch (mode)
                        {
                            case OptionFormatParserMode.RepeatCountMode:
                                repeat += c;
                                break;
                            case OptionFormatParserMode.WidthMode:
                                width += c;
                                break;
                            case OptionFormatParserMode.DecimalPlacesMode:
                                decimalPlace += c;
                                break;
                        }
                        break;
                    case '.':
                        mode = OptionFormatParserMode.DecimalPlacesMode;
                        break;
                    case ',':
                        // Only a node whose type is not Invalid is added; each new node's Position
                        // is the index just after the separator.
                        if (node.NodeType != OptionFormatNodeType.Invalid)
                        {
                            NodeStringsToNodeValues(node, repeat, decimalPlace, width);
                            nodes.Add(node);
                        }

                        node = new OptionFormatNode(_currentPosition + 1);
                        mode = OptionFormatParserMode.RepeatCountMode;
                        repeat = string.Empty;
                        width = string.Empty;
                        decimalPlace = string.Empty;
                        break;
                    case '/':
                        if (node.NodeType != OptionFormatNodeType.Invalid)
                        {
                            NodeStringsToNodeValues(node, repeat, decimalPlace, width);
                            nodes.Add(node);
                        }

                        // The slash closes the pending node and also adds a NewLine node of its
                        // own, which counts toward NumberOfLinesPerRecord and is skipped when
                        // flattening.
                        node = new OptionFormatNode(_currentPosition) { NodeType = OptionFormatNodeType.NewLine };
                        nodes.Add(node);
                        node = new OptionFormatNode(_currentPosition + 1);
                        mode = OptionFormatParserMode.RepeatCountMode;
                        repeat = string.Empty;
                        width = string.Empty;
                        decimalPlace = string.Empty;
                        break;
                    case '(':
                        // The nested call parses up to its ')' and leaves _currentPosition on it;
                        // the increment at the end of this loop then steps past that brace. Digits
                        // collected before the '(' are the group's repeat count.
                        var result = RecursiveParse(_currentPosition + 1);
                        if (result.Count != 0)
                        {
                            int count = 0;
                            if (!string.IsNullOrEmpty(repeat))
                            {
                                try
                                {
                                    count = int.Parse(repeat, CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                    _errorCondition = Localizer.GetString("ErrOptionFormatNodeNestedRepeatCountToValue");
                                    // A count that int.Parse rejects, such as one too large for an
                                    // int, stops this level and returns the nodes found so far;
                                    // Parse then fails on the recorded message.
                                    return nodes;
                                }
                            }

                            // A missing or zero repeat count expands the group once, so "(i5)" and
                            // "0(i5)" both give one i5 node; repeated copies share the same node
                            // objects.
                            if (count < 1)
                            {
                                count = 1;
                            }

                            for (int j = 0; j < count; j++)
                            {
                                nodes.AddRange(result);
                            }
                        }

                        node = new OptionFormatNode(_currentPosition + 1);
                        mode = OptionFormatParserMode.RepeatCountMode;
                        repeat = string.Empty;
                        width = string.Empty;
                        decimalPlace = string.Empty;
                        break;
                    case ')':
                        // Closes the current group; _currentPosition stays on this ')' so the
                        // caller's loop steps past it.
                        if (node.NodeType != OptionFormatNodeType.Invalid)
                        {
                            NodeStringsToNodeValues(node, repeat, decimalPlace, width);
                            nodes.Add(node);
                        }

                        // Recursive return
                        return nodes;
                }

                _currentPosition++;
            }

            // The last node has no trailing separator, so it is closed here when the scan runs off
            // the end.
            if (node.NodeType != OptionFormatNodeType.Invalid)
            {
                NodeStringsToNodeValues(node, repeat, decimalPlace, width);
                nodes.Add(node);
            }

            return nodes;
        }

        private void NodeStringsToNodeValues(OptionFormatNode node, string repeatCount, string decimalPlaces, string width)
        {
            // Empty strings leave the node defaults: RepeatCount 1, Width 0 and DecimalPlaces 0. A
            // failed conversion records a message and stops, leaving later values at their
            // defaults; the caller still adds the node, and Parse rejects the result.
            if (!string.IsNullOrEmpty(repeatCount))
            {
                try
                {
                    node.RepeatCount = int.Parse(repeatCount, CultureInfo.InvariantCulture);
                }
                catch
                {
                    _errorCondition = Localizer.GetString("ErrOptionFormatNodeNestedRepeatCountToValue");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(decimalPlaces))
            {
                try
                {
                    node.DecimalPlaces = int.Parse(decimalPlaces, CultureInfo.InvariantCulture);
                }
                catch
                {
                    _errorCondition = Localizer.GetString("ErrOptionFormatNodeDecimalPlacesToValue");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(width))
            {
                try
                {
                    node.Width = int.Parse(width, CultureInfo.InvariantCulture);
                }
                catch
                {
                    _errorCondition = Localizer.GetString("ErrOptionFormatNodeWidthToValue");
                }
            }
        }

        /// <summary>
        /// Compares the other format's nodes, not its flattened fields, one by one with this
        /// instance's nodes; an invalid or field-less other format gives false, as does a different
        /// node count.
        /// </summary>
        public bool Compare(OptionFormat format)
        {
            var nodes = format.GetNodes();
            if (nodes == null || nodes.Length != _formatNodes.Count)
            {
                return false;
            }

            for (int i = 0; i < _formatNodes.Count; i++)
            {
                if (!_formatNodes[i].Compare(nodes[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
