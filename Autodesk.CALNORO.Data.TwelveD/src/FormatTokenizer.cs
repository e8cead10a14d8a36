/*
 * Splits an ASCII file into FormatTokens, working either on the whole text loaded into a string or
 * by seeking in the open stream one character at a time. Start picks the mode and binds four
 * delegates (look-ahead, consume, create token, create sanitized token). Next and its Consume
 * helpers call these delegates, so one scanning logic serves both modes. Each token's start is
 * marked with SavePosition, and the token's text is the span from there to the cursor. Initialize
 * (or the constructor) runs first, then Start before any Next, then Stop. Peek and the Undo
 * methods rewind by restoring the six position fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class FormatTokenizer
    {
        /// <summary>
        /// Look-ahead returns this past the end of the in-memory data, and scans stop on it. In
        /// file mode, a read past the end leaves the one-character buffer at its default '\0',
        /// which gives the same result. A literal NUL in the data is likewise read as end of file.
        /// </summary>
        private const char EndOfFileCharacter = '\0';

        public string FileName { get; private set; }

        /// <summary>
        /// Defaults to in-memory scanning that drops whitespace, line ends and comments. FileName
        /// stays null here, so Initialize must set it before Start can open anything.
        /// </summary>
        public FormatTokenizer()
        {
            _useMemoryTokenizer = true;
            _ignoreWhiteSpace = true;
            _ignoreEndOfLine = true;
            _ignoreComments = true;
        }

        public void Initialize(string fileName, bool useMemory, bool ignoreWhitespace, bool ignoreEndOfLine, bool ignoreComments)
        {
            FileName = fileName;
            _useMemoryTokenizer = useMemory;
            _ignoreWhiteSpace = ignoreWhitespace;
            _ignoreEndOfLine = ignoreEndOfLine;
            _ignoreComments = ignoreComments;
            ResetPosition();
        }

        /// <summary>
        /// Tokenizes only the characters strictly between the two tokens' positions, always in
        /// memory mode. For example, start at 10 and end at 20 gives dataSize 9 and reads offsets
        /// 11 through 19. Positions, lines and columns of the new tokens are counted from that
        /// slice, not from the file.
        /// </summary>
        public void Start(FormatToken start, FormatToken end)
        {
            _undoPositionStack.Clear();
            ResetPosition();

            _createToken = CreateTokenFromMemory;
            _createSanitizedToken = CreateSanitizedTokenFromMemory;
            _lookAhead = LookAheadInMemory;
            _consume = ConsumeFromMemory;

            try
            {
                _streamReader = new StreamReader(FileName, Encoding.ASCII);
            }
            catch (Exception e)
            {
                throw new TwelveDFormatException(String.Format(Localizer.GetString("ExCannotCreateFileStream"), FileName), e, TwelveDFormatExceptionReason.Tokenizer);
            }

            try
            {
                // end.Position must exceed start.Position. Equal positions give a size of -1, the
                // array allocation throws, and the error is reported as a read failure.
                int dataSize = end.Position - start.Position - 1;
                char[] dataBuffer = new char[dataSize];
                // Token positions are used as byte offsets into the stream. They match character
                // offsets because the file is decoded as ASCII, one byte per character.
                _streamReader.BaseStream.Seek(start.Position + 1, SeekOrigin.Begin);
                _streamReader.Read(dataBuffer, 0, dataSize);
                _data = new string(dataBuffer);
                // Memory mode is forced so that Stop clears _data rather than touching the reader
                // that is disposed just below.
                _useMemoryTokenizer = true;
            }
            catch (Exception e)
            {
                throw new TwelveDFormatException(String.Format(Localizer.GetString("ExFailedToReadEntireFile"), FileName), e, TwelveDFormatExceptionReason.Tokenizer);
            }

            _streamReader.Close();
            _streamReader.Dispose();
        }

        /// <summary>
        /// Memory mode reads the file once and closes it. File mode keeps the reader open for
        /// seeking until Stop.
        /// </summary>
        public void Start()
        {
            _undoPositionStack.Clear();
            ResetPosition();

            if (_useMemoryTokenizer)
            {
                _createToken = CreateTokenFromMemory;
                _createSanitizedToken = CreateSanitizedTokenFromMemory;
                _lookAhead = LookAheadInMemory;
                _consume = ConsumeFromMemory;

                try
                {
                    _streamReader = new StreamReader(FileName, Encoding.ASCII);
                }
                catch (Exception e)
                {
                    throw new TwelveDFormatException(String.Format(Localizer.GetString("ExCannotCreateFileStream"), FileName), e, TwelveDFormatExceptionReason.Tokenizer);
                }

                try
                {
                    _data = _streamReader.ReadToEnd();
                }
                catch (Exception e)
                {
                    throw new TwelveDFormatException(String.Format(Localizer.GetString("ExFailedToReadEntireFile"), FileName), e, TwelveDFormatExceptionReason.Tokenizer);
                }

                _streamReader.Close();
                _streamReader.Dispose();
            }
            else
            {
                _createToken = CreateTokenFromFile;
                _createSanitizedToken = CreateSanitizedTokenFromFile;
                _lookAhead = LookAheadInFile;
                _consume = ConsumeFromFile;

                try
                {
                    _streamReader = new StreamReader(FileName, Encoding.ASCII);
                }
                catch (Exception e)
                {
                    throw new TwelveDFormatException(String.Format(Localizer.GetString("ExCannotCreateFileStream"), FileName), e, TwelveDFormatExceptionReason.Tokenizer);
                }
            }
        }

        /// <summary>
        /// Releases only what the active mode holds. In memory mode the reader was already disposed
        /// in Start.
        /// </summary>
        public void Stop() 
        {
            if (_useMemoryTokenizer)
                _data = string.Empty;
            else if(_streamReader != null)
            {
                _streamReader.Close();
                _streamReader.Dispose();
            }

            _undoPositionStack.Clear();
        }

        /// <summary>
        /// Builds a token whose value is supplied by the caller rather than taken from the source,
        /// placed at the last saved position.
        /// </summary>
        private FormatToken CreateCustomToken(FormatTokenKind kind, string value)
        {
            return new FormatToken(kind, value, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateCustomToken(FormatTokenKind kind, FormatTokenKind specificKind, string value)
        {
            return new FormatToken(kind, specificKind, value, _savedLine, _savedColumn, _savedPosition);
        }

        /// <summary>
        /// Used for structural tokens (EOF, whitespace, line ends, braces) whose text is not
        /// needed. Their RawValue stays null.
        /// </summary>
        private FormatToken CreateValuelessToken(FormatTokenKind kind)
        {
            return new FormatToken(kind, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateValuelessToken(FormatTokenKind kind, FormatTokenKind specificKind)
        {
            return new FormatToken(kind, specificKind, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateTokenFromMemory(FormatTokenKind kind)
        {
            // The text runs from the saved start to the cursor. For example, saved 5 and current 9
            // give the four characters at offsets 5 to 8.
            string value = _data.Substring(_savedPosition, _currentPosition - _savedPosition);
            return new FormatToken(kind, value, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateSanitizedTokenFromMemory(FormatTokenKind kind)
        {
            // Unescapes \\, \" and \t, then strips surrounding double quotes and then whitespace.
            // For example, the source text "  Road 1 " becomes Road 1.
            string value = _data.Substring(_savedPosition, _currentPosition - _savedPosition).Replace(@"\\", @"\").Replace(@"\""", @"""").Replace(@"\t", "\t").Trim(new char[]{'"'}).Trim();
            return new FormatToken(kind, value, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateTokenFromFile(FormatTokenKind kind)
        {
            // The stream position is saved first so it can be restored after reading the token's
            // span.
            long curPos = _streamReader.BaseStream.Position;
            _streamReader.BaseStream.Seek(_savedPosition, SeekOrigin.Begin);
            int dataSize = _currentPosition - _savedPosition;
            char[] dataBuffer = new char[dataSize];
            _streamReader.Read(dataBuffer, 0, dataSize);
            // Without discarding, the next Read would return characters buffered from the old
            // position instead of the newly sought one.
            _streamReader.DiscardBufferedData();
            // Returning the stream to where it was keeps the scan cursor unaffected by building
            // the token.
            _streamReader.BaseStream.Seek(curPos, SeekOrigin.Begin);
            string value = new string(dataBuffer);
            return new FormatToken(kind, value, _savedLine, _savedColumn, _savedPosition);
        }

        private FormatToken CreateSanitizedTokenFromFile(FormatTokenKind kind)
        {
            long curPos = _streamReader.BaseStream.Position;
            _streamReader.BaseStream.Seek(_savedPosition, SeekOrigin.Begin);
            int dataSize = _currentPosition - _savedPosition;
            char[] dataBuffer = new char[dataSize];
            _streamReader.Read(dataBuffer, 0, dataSize);
            _streamReader.DiscardBufferedData();
            _streamReader.BaseStream.Seek(curPos, SeekOrigin.Begin);
            string rawValue = new string(dataBuffer);
            // Same unescaping and trimming as the in-memory version, applied to text read back
            // from the file.
            string value = rawValue.Replace(@"\\", @"\").Replace(@"\""", @"""").Replace(@"\t", "\t").Trim(new char[] { '"' }).Trim(); 
            return new FormatToken(kind, value, _savedLine, _savedColumn, _savedPosition);
        }

        private char LookAheadInMemory(int count)
        {
            // count is relative to the cursor, so 0 means the next unread character.
            if (_currentPosition + count < _data.Length)
                return _data[_currentPosition + count];
            return EndOfFileCharacter;
        }

        private char LookAheadInFile(int count)
        {
            long curPos = _streamReader.BaseStream.Position;
            // Seeks relative to the stream position, which ConsumeFromFile keeps equal to
            // _currentPosition.
            _streamReader.BaseStream.Seek(count, SeekOrigin.Current);
            char[] dataBuffer = new char[1];
            _streamReader.Read(dataBuffer, 0, 1);
            _streamReader.DiscardBufferedData();
            // The stream is restored afterwards, so looking ahead never moves the cursor.
            _streamReader.BaseStream.Seek(curPos, SeekOrigin.Begin);
            return dataBuffer[0];
        }

        private void SavePosition()
        {
            // Marks where the next token begins. The Create* helpers take the token's line, column
            // and start offset from these saved fields.
            _savedLine = _currentLine;
            _savedColumn = _currentColumn;
            _savedPosition = _currentPosition;
        }

        private void ResetPosition()
        {
            _undoPositionStack.Clear();
            _savedLine = _currentLine = 1;
            _savedColumn = _currentColumn = 1;
            _savedPosition = _currentPosition = 0;
        }

        public void UndoStart()
        {
            // Snapshots all six position fields. Each UndoNext pops one snapshot, so the calls
            // pair up, and UndoEnd drops every snapshot to keep the progress made. UndoNext with
            // no snapshot left throws from Stack.Pop.
            _undoPositionStack.Push(new int[] { _savedLine, _savedColumn, _savedPosition, _currentLine, _currentColumn, _currentPosition });
        }

        public void UndoEnd()
        {
            _undoPositionStack.Clear();
        }

        public void UndoNext()
        {
            int[] values = _undoPositionStack.Pop();
            _savedLine = values[0];
            _savedColumn = values[1];
            _savedPosition = values[2];
            _currentLine = values[3];
            _currentColumn = values[4];
            _currentPosition = values[5];
            // File mode must also move the stream, because look-ahead and consume read from its
            // current position.
            if (!_useMemoryTokenizer)
                _streamReader.BaseStream.Seek(_currentPosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// Pops every snapshot, leaving the cursor at the oldest one, where the first UndoStart was
        /// called.
        /// </summary>
        public void UndoNextAll()
        {
            // The count is read once because each UndoNext shrinks the stack.
            int stackSize = _undoPositionStack.Count;
            for (int i = 0; i < stackSize; i++)
                UndoNext();
        }

        private char ConsumeFromMemory()
        {
            // There is no bounds check here. Each caller has already seen a non-EOF character
            // through look-ahead. The column also advances for line-end characters, and the line
            // helpers then reset it to 1.
            char ch = _data[_currentPosition];
            _currentPosition++;
            _currentColumn++;
            return ch;
        }

        private char ConsumeFromFile()
        {
            long curPos = _streamReader.BaseStream.Position;
            char[] dataBuffer = new char[1];
            _streamReader.Read(dataBuffer, 0, 1);
            _streamReader.DiscardBufferedData();
            // Reseeks to one past the previous stream position, keeping the stream and
            // _currentPosition in step for the next look-ahead.
            _streamReader.BaseStream.Seek(curPos + 1, SeekOrigin.Begin);
            _currentPosition++;
            _currentColumn++;
            return dataBuffer[0];
        }

        private void ConsumeUptoEnd()
        {
            while (true)
            {
                char ch = _lookAhead(0);
                // Stops before the line end, so Next still sees it and counts the line.
                if (ch == EndOfFileCharacter || ch == '\r' || ch == '\n')
                    break;
                _consume();
            }
        }

        /// <summary>
        /// Consumes a run of spaces and tabs as one token. A tab counts as a single column.
        /// </summary>
        private void ConsumeAllWhitespace()
        {
            SavePosition();
            _consume();
            while (true)
            {
                char ch = _lookAhead(0);
                if (ch != ' ' && ch != '\t')
                    break;
                _consume();
            }
        }

        /// <summary>
        /// Treats \r\n as one line end, and a lone \r also ends a line. Column goes back to 1 for
        /// the next line.
        /// </summary>
        private void ConsumeLineReturn()
        {
            SavePosition();
            _consume();
            char ch = _lookAhead(0);
            if (ch == '\n')
                _consume();
            _currentLine++;
            _currentColumn = 1;
        }

        private void ConsumeNewLine()
        {
            SavePosition();
            _consume();
            _currentLine++;
            _currentColumn = 1;
        }

        /// <summary>
        /// Word characters are letters, digits and underscores. The first character was already
        /// checked by Next.
        /// </summary>
        private void ConsumeWord()
        {
            SavePosition();
            _consume();
            while (true)
            {
                char ch = _lookAhead(0);
                if(!Char.IsLetterOrDigit(ch) && ch != '_')
                    break;
                _consume();
            }
        }

        /// <summary>
        /// Scans digits with at most one decimal point. A second point ends the number without
        /// being consumed.
        /// </summary>
        private void ConsumeNumber()
        {
            bool decimalFound = false;
            SavePosition();
            _consume();
            while (true)
            {
                char ch = _lookAhead(0);
                if (Char.IsDigit(ch))
                {
                    _consume();
                    continue;
                }
                if (ch == '.')
                {
                    if(decimalFound)
                        break;
                    decimalFound = true;
                    _consume();
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Any letter or underscore after the leading digit turns the whole run into a Word, as
        /// with 3D or 12d_model. Runs of digits with one optional point are Numbers. An exponent
        /// form such as 1.5e3 therefore comes back as a Word. 1.2.3 stops at the second point,
        /// giving 1.2 and then .3 as a separate number.
        /// </summary>
        private FormatTokenKind ConsumeNumberOrWordStartingWithDigit()
        {
            bool decimalFound = false;
            bool wordFound = false;
            SavePosition();
            _consume();
            while (true)
            {
                char ch = _lookAhead(0);
                if (Char.IsDigit(ch))
                {
                    _consume();
                    continue;
                }
                if (ch == '.')
                {
                    if(decimalFound)
                        break;
                    decimalFound = true;
                    _consume();
                    continue;
                }
                if(Char.IsLetter(ch) || ch == '_')
                {
                    wordFound = true;
                    _consume();
                    continue;
                }
                break;
            }
            if (!wordFound)
                return FormatTokenKind.Number;
            return FormatTokenKind.Word;
        }

        /// <summary>
        /// Called after Next has consumed the minus sign, so the token's saved start includes it.
        /// -.5 works because the point branch needs no digits before it.
        /// </summary>
        private void ConsumeNegativeNumber()
        {
            bool decimalFound = false;
            while (true)
            {
                char ch = _lookAhead(0);
                if (Char.IsDigit(ch))
                {
                    _consume();
                    continue;
                }
                if (ch == '.')
                {
                    if (decimalFound)
                        break;
                    decimalFound = true;
                    _consume();
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Called after the leading point is consumed, and only digits follow. So .5.5 ends after
        /// the first .5.
        /// </summary>
        private void ConsumeNoLeadingZeroFractionalNumber()
        {
            while (true)
            {
                char ch = _lookAhead(0);
                if (!Char.IsDigit(ch))
                    break;
                _consume();
            }
        }

        /// <summary>
        /// Scans through the closing quote, and the string may span lines. A backslash before a
        /// quote or another backslash keeps that character from ending the string. An unterminated
        /// string runs to end of file.
        /// </summary>
        private void ConsumeQuotedString()
        {
            SavePosition();
            _consume();
            while (true)
            {
                char ch = _lookAhead(0);
                if (ch == EndOfFileCharacter)
                    break;
                if (ch == '\\')
                {
                    // Any other character after a backslash is left for the normal loop, so \t
                    // keeps both characters for the sanitizer to convert.
                    _consume();
                    ch = _lookAhead(0);
                    if (ch == '"' || ch == '\\')
                        _consume();
                    continue;
                }
                if (ch == '\r')
                {
                    _consume();
                    ch = _lookAhead(0);
                    if (ch == '\n')
                        _consume();
                    // Line ends inside the string still advance the line count, so later tokens
                    // get correct positions.
                    _currentLine++;
                    _currentColumn = 1;
                    continue;
                }
                if (ch == '\n')
                {
                    _consume();
                    _currentLine++;
                    _currentColumn = 1;
                    continue;
                }
                if (ch == '"')
                {
                    _consume();
                    break;
                }
                _consume();
            }
        }

        /// <summary>
        /// Loops past ignored whitespace, line ends and comments, and returns the first token that
        /// is kept. At the end nothing is consumed, so every later call returns EOF again. Any
        /// exception is wrapped with the current line and column.
        /// </summary>
        public FormatToken Next()
        {
            try
            {
                while (true)
                {
                    char ch = _lookAhead(0);
                    switch (ch)
                    {
                        case EndOfFileCharacter:
                            return CreateValuelessToken(FormatTokenKind.EOF, FormatTokenKind.EOF);

                        case ' ':
                        case '\t':
                            ConsumeAllWhitespace();
                            if (!_ignoreWhiteSpace)
                                return CreateValuelessToken(FormatTokenKind.WhiteSpace, FormatTokenKind.WhiteSpace);
                            break;

                        case '\n':
                            ConsumeNewLine();
                            if (!_ignoreEndOfLine)
                                return CreateValuelessToken(FormatTokenKind.EOL, FormatTokenKind.EOL);
                            break;

                        case '\r':
                            ConsumeLineReturn();
                            if (!_ignoreEndOfLine)
                                return CreateValuelessToken(FormatTokenKind.EOL, FormatTokenKind.EOL);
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
                            {
                                return _createToken(ConsumeNumberOrWordStartingWithDigit());
                            }

                        // A minus belongs to a number only when a digit, or a point and then a
                        // digit, follows. So -5 and -.5 are Numbers, while - alone or -. gives a
                        // Symbol for the minus.
                        case '-':
                            {
                                SavePosition();
                                _consume();
                                ch = _lookAhead(0);
                                if (Char.IsDigit(ch))
                                {
                                    ConsumeNegativeNumber();
                                    return _createToken(FormatTokenKind.Number);
                                }
                                else if (ch == '.' && Char.IsDigit(_lookAhead(1)))
                                {
                                    ConsumeNegativeNumber();
                                    return _createToken(FormatTokenKind.Number);
                                }
                                return _createToken(FormatTokenKind.Symbol);
                            }

                        // A point followed by a digit starts a number with no leading zero, such
                        // as .75. Otherwise the point is a Symbol.
                        case '.':
                            {
                                SavePosition();
                                _consume();
                                ch = _lookAhead(0);
                                if (!Char.IsDigit(ch))
                                    return _createToken(FormatTokenKind.Symbol);
                                ConsumeNoLeadingZeroFractionalNumber();
                                return _createToken(FormatTokenKind.Number);
                            }

                        // The value is the unescaped content, while the position is that of the
                        // opening quote.
                        case '"':
                            {
                                ConsumeQuotedString();
                                return _createSanitizedToken(FormatTokenKind.QuotedString);
                            }

                        case '{':
                            {
                                SavePosition();
                                _consume();
                                return CreateValuelessToken(FormatTokenKind.DataBlockStart, FormatTokenKind.DataBlockStart);
                            }

                        case '}':
                            {
                                SavePosition();
                                _consume();
                                return CreateValuelessToken(FormatTokenKind.DataBlockEnd, FormatTokenKind.DataBlockEnd);
                            }

                        // A single slash is a Symbol. Two slashes start a comment that runs to the
                        // line end, and its text includes the slashes.
                        case '/':
                            {
                                SavePosition();
                                _consume();
                                if (_lookAhead(0) != '/')
                                    return _createToken(FormatTokenKind.Symbol);
                                ConsumeUptoEnd();
                                if (!_ignoreComments)
                                    return _createToken(FormatTokenKind.Comment);
                                break;
                            }
                            
                        default:
                            {
                                // Char.IsSymbol covers math and currency symbols such as + = $.
                                // Punctuation such as , ; ( falls through to Unknown as
                                // one-character tokens.
                                if (Char.IsLetter(ch) || ch == '_')
                                {
                                    ConsumeWord();
                                    return _createToken(FormatTokenKind.Word);
                                }
                                else if (Char.IsSymbol(ch))
                                {
                                    SavePosition();
                                    _consume();
                                    return _createToken(FormatTokenKind.Symbol);
                                }
                                else
                                {
                                    SavePosition();
                                    _consume();
                                    return _createToken(FormatTokenKind.Unknown);
                                }
                            }
                    }
                }
            }
            catch (Exception e)
            {
                throw new TwelveDFormatException(String.Format(Localizer.GetString("ExCannotGetNextToken"), _currentLine, _currentColumn), e, TwelveDFormatExceptionReason.Tokenizer);
            }
        }

        /// <summary>
        /// Runs Next and then restores the six position fields, so the following Next returns the
        /// same token. The undo stack is not touched.
        /// </summary>
        public FormatToken Peek()
        {
            int savedLine = _savedLine;
            int savedColumn = _savedColumn;
            int savedPosition = _savedPosition;
            int currentLine = _currentLine;
            int currentColumn = _currentColumn;
            int currentPosition = _currentPosition;

            FormatToken result = Next();

            _savedLine = savedLine;
            _savedColumn = savedColumn;
            _savedPosition = savedPosition;

            _currentLine = currentLine;
            _currentColumn = currentColumn;
            _currentPosition = currentPosition;
            if (!_useMemoryTokenizer)
                _streamReader.BaseStream.Seek(_currentPosition, SeekOrigin.Begin);

            return result;
        }

        /// <summary>
        /// Returns the next token outside any brace block, skipping nested blocks whole along with
        /// their braces. For example, for { a { b } } c it returns c. EOF is returned whatever the
        /// depth.
        /// </summary>
        public FormatToken NextWithinDepth()
        {
            int depth = 0;
            while (true)
            {
                FormatToken token = Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.DataBlockStart:
                        depth++;
                        break;
                    case FormatTokenKind.DataBlockEnd:
                        depth--;
                        break;
                    case FormatTokenKind.EOF:
                        return token;
                }
                if (depth != 0 || token.Kind == FormatTokenKind.DataBlockEnd)
                    continue;
                return token;
            }
        }

        /// <summary>
        /// Skips forward to the } that closes the block the cursor is in, passing over nested
        /// blocks, and returns EOF if there is none. For example, from inside { a { b } c } it
        /// returns the final }.
        /// </summary>
        public FormatToken NextDataBlockEnd()
        {
            int dataBlockLevel = 0;
            while (true)
            {
                FormatToken token = Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        return token;

                    case FormatTokenKind.DataBlockStart:
                        dataBlockLevel++;
                        continue;

                    case FormatTokenKind.DataBlockEnd:
                        if (dataBlockLevel == 0)
                            return token;
                        dataBlockLevel--;
                        continue;
                }
            }
        }

        public FormatToken NextDataBlockEnd(int depth)
        {
            FormatToken result = null;
            // Runs depth + 1 times, so 0 closes the current block and 1 also closes its parent. A
            // negative depth skips the loop and returns null.
            for (int i = 0; i < depth + 1; i++)
            {
                result = NextDataBlockEnd();
                if (result.Kind == FormatTokenKind.EOF)
                    return result;
            }
            return result;
        }


        /// <summary>
        /// Start binds these to either the memory or the file implementations.
        /// </summary>
        private delegate char LookAheadDelegate(int count);
        private delegate char ConsumeDelegate();
        private delegate FormatToken CreateTokenDelegate(FormatTokenKind kind);
        private delegate FormatToken CreateSanitizedTokenDelegate(FormatTokenKind kind);

        private CreateTokenDelegate _createToken;
        private CreateSanitizedTokenDelegate _createSanitizedToken;
        private LookAheadDelegate _lookAhead;
        private ConsumeDelegate _consume;

        /// <summary>
        /// In memory mode this holds the whole file, or the slice given to Start(start, end).
        /// </summary>
        private string _data;
        private StreamReader _streamReader;

        private bool _useMemoryTokenizer;
        /// <summary>
        /// Each entry is {savedLine, savedColumn, savedPosition, currentLine, currentColumn,
        /// currentPosition}.
        /// </summary>
        private readonly Stack<int[]> _undoPositionStack = new Stack<int[]>();

        private bool _ignoreWhiteSpace;
        private bool _ignoreEndOfLine;
        private bool _ignoreComments;

        /// <summary>
        /// The current fields are the cursor after the last consumed character, and the saved
        /// fields mark the start of the token being built. Positions start at 0, while lines and
        /// columns start at 1.
        /// </summary>
        private int _currentColumn;
        private int _currentLine;
        private int _currentPosition;
        private int _savedColumn;
        private int _savedLine;
        private int _savedPosition;
    }
}
