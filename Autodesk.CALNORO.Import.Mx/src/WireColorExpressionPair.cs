/*
 * Pairs a regex with a wire color. The Regex is built once in the constructor, so later changes to
 * ExpressionString leave Expression unchanged, and an invalid pattern throws there.
 */
using System.Drawing;
using System.Text.RegularExpressions;

namespace Autodesk.CALNORO.Import.Mx
{
	public class WireColorExpressionPair
	{
		private readonly Regex _expression;

		public string ExpressionString { get; set; }
		public Color WireColor { get; set; }

		public Regex Expression
		{
			get
			{
				return _expression;
			}
		}

		public WireColorExpressionPair(string expressionString, Color color)
		{
			ExpressionString = expressionString;
			WireColor = color;
			_expression = new Regex(expressionString);
		}
	}
}
