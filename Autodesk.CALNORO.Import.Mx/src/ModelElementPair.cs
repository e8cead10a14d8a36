/*
 * Holds one MX element together with the model that contains it, as returned by Converter's
 * conversion and error lists.
 */
using Autodesk.CALNORO.Data.Mx;

namespace Autodesk.CALNORO.Import.Mx
{
	public class ModelElementPair
	{
		public MxModel Model { get; set; }
		public MxElement Element { get; set; }

		public ModelElementPair(MxModel model, MxElement element)
		{
			Model = model;
			Element = element;
		}
	}
}
