namespace ObreRel.Core.Extensions
{
    using System.Collections;


    /// <summary>
    /// This class represents an Ini Section and holds its Pairs.
    /// </summary>
    public class IniSection
    {
        /// <summary>
        /// The name of the section.
        /// </summary>
        private string sectionName = string.Empty;

        /// <summary>
        /// Master list of all the Ini Pairs defined in this Ini Section.
        /// </summary>
        private ArrayList pairs = new ArrayList();

        /// <summary>
        /// Gets the name of the section.
        /// </summary>
        /// <value>The name of the section.</value>
        public string SectionName
        {
            get { return this.sectionName; }
        }

        /// <summary>
        /// Gets the pairs.
        /// </summary>
        /// <value>The pairs.</value>
        public ArrayList Pairs
        {
            get { return this.pairs; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IniSection"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public IniSection(string name)
        {
            this.sectionName = name;
        }
    }
}
