/*
 * Pairs a regex with a material number. The Regex is built once in the constructor, so later
 * changes to ExpressionString don't alter Expression, and an invalid pattern throws there.
 */
using System.Text.RegularExpressions;

namespace Autodesk.CALNORO.Import.Mx
{
	public class MaterialExpressionPair
	{
		private readonly Regex _expression;

		public string ExpressionString { get; set; }
		public int Material { get; set; }

		public Regex Expression
		{
			get
			{
				return _expression;
			}
		}

		public MaterialExpressionPair(string expressionString, int material)
		{
			ExpressionString = expressionString;
			Material = material;
			_expression = new Regex(expressionString);
		}
	}
}
