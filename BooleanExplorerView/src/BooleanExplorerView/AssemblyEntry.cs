/*
 * Declares an abstract base type with only a public parameterless constructor.
 */
namespace BooleanExplorerView
{
    public abstract class AssemblyEntry
    {
        public AssemblyEntry()
        {
        }
    }
}
