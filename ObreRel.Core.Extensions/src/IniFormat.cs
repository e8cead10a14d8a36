namespace ObreRel.Core.Extensions
{
    /// <summary>
    /// This class defines the characters to remove from Sections, Parameters,
    /// and Values.  It also defines the extension to strip
    /// from the FileName to create the BaseName.
    /// </summary>
    public class IniFormat
    {
        /// <summary>
        /// Illegal characters within Parameter Name lines to be removed.
        /// </summary>
        private char[] illegalParameterChars = null;

        /// <summary>
        /// Illegal characters within Section Name lines to be removed.
        /// </summary>
        private char[] illegalSectionChars = null;

        /// <summary>
        /// Illegal characters within Parameter Value lines to be removed.
        /// </summary>
        private char[] illegalValueChars = null;

        /// <summary>
        /// The text extension to be removed from the file name to create
        /// the base name.
        /// </summary>
        private string stripExtension = null;

        /// <summary>
        /// Gets the illegal parameter chars.
        /// </summary>
        /// <value>The illegal parameter chars.</value>
        public char[] IllegalParameterChars
        {
            // This is null until SetIllegalChars runs. IniFile.RemoveChars iterates it, so reading
            // before that call throws.
            get { return this.illegalParameterChars; }
        }

        /// <summary>
        /// Gets the illegal section chars.
        /// </summary>
        /// <value>The illegal section chars.</value>
        public char[] IllegalSectionChars
        {
            get { return this.illegalSectionChars; }
        }

        /// <summary>
        /// Gets the illegal value chars.
        /// </summary>
        /// <value>The illegal value chars.</value>
        public char[] IllegalValueChars
        {
            get { return this.illegalValueChars; }
        }

        /// <summary>
        /// Gets or sets the strip extension.
        /// </summary>
        /// <value>The strip extension.</value>
        public string StripExtension
        {
            // IniFile.Create calls EndsWith with this value, so it must be set and not null before
            // any IniFile is built or renamed.
            get { return this.stripExtension; }

            set { this.stripExtension = value; }
        }

        /// <summary>
        /// Sets the illegal chars.
        /// </summary>
        /// <param name="sectionChars">The section chars.</param>
        /// <param name="parameterChars">The parameter chars.</param>
        /// <param name="valueChars">The value chars.</param>
        public void SetIllegalChars(string sectionChars, string parameterChars,
            string valueChars)
        {
            // All three strings must be non-null, because ToCharArray on null throws. An empty
            // string means nothing is removed for that kind of line. Each call replaces the
            // previous sets completely.
            this.illegalParameterChars = parameterChars.ToCharArray();
            this.illegalSectionChars = sectionChars.ToCharArray();
            this.illegalValueChars = valueChars.ToCharArray();
        }
    }
}
