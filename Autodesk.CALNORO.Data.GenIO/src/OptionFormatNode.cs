/*
 * Holds one parsed format item: its type, its start index in the format argument, its repeat
 * count, its width and its decimal places.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    public class OptionFormatNode
    {
        private int _position = -1;
        /// <summary>
        /// Defaults to 1, so an item written without a count, such as "i5", is used once.
        /// </summary>
        private int _repeatCount = 1;
        private OptionFormatNodeType _nodeType;

        public OptionFormatNodeType NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public int RepeatCount
        {
            get { return _repeatCount; }
            set { _repeatCount = value; }
        }

        public int Width { get; set; }

        public int DecimalPlaces { get; set; }

        public OptionFormatNode()
        {
            // left empty for reuse
        }

        public OptionFormatNode(int position)
        {
            _position = position;
        }

        /// <summary>
        /// Position is not compared, so equal items found at different places in the text compare
        /// equal.
        /// </summary>
        public bool Compare(OptionFormatNode node)
        {
            if (_nodeType != node._nodeType)
            {
                return false;
            }

            if (_repeatCount != node._repeatCount)
            {
                return false;
            }

            if (Width != node.Width)
            {
                return false;
            }

            if (DecimalPlaces != node.DecimalPlaces)
            {
                return false;
            }

            return true;
        }
    }
}
