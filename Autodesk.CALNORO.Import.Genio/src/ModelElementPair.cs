/*
 * Pairs a Genio element with a model; the constructor sets both, and both stay settable
 * afterwards.
 */
using Autodesk.CALNORO.Data.GenIO;

namespace Autodesk.CALNORO.Import.Genio
{
	public class ModelElementPair
	{
		public GenioModel Model { get; set; }
		public GenioElement Element { get; set; }

		public ModelElementPair(GenioModel model, GenioElement element)
		{
			Model = model;
			Element = element;
		}
	}
}
