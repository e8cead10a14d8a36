using Autodesk.CALNORO.Data.GenIO;

namespace Autodesk.CALNORO.Import.Genio
{
	/// <summary>
	/// An element type with the name shown for it.
	/// </summary>
	public class ElementTypeNamePair
	{
		public GenioElementType ElementType { get; set; }
		public string Name { get; set; }
	}
}
