namespace ObreRel.Core.Extensions
{
	/// <summary>
	/// This class represents a single Ini Parameter/Value Pair.
	/// </summary>
	public class IniPair
	{
		/// <summary>
		/// The parameter name.
		/// </summary>
		private string parameterName = string.Empty;

		/// <summary>
		/// The parameter value.
		/// </summary>
		private string parameterValue = string.Empty;

		/// <summary>
		/// Gets or sets the name of the parameter.
		/// </summary>
		/// <value>The name of the parameter.</value>
		public string ParameterName
		{
			get { return this.parameterName; }

			set { this.parameterName = value; }
		}

		/// <summary>
		/// Gets or sets the parameter value.
		/// </summary>
		/// <value>The parameter value.</value>
		public string ParameterValue
		{
			get { return this.parameterValue; }

			set { this.parameterValue = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IniPair"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		public IniPair(string name, string value)
		{
			this.parameterName = name;
			this.parameterValue = value;
		}
	}
}
