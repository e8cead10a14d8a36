using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorvara.Utilities.Database
{
	/// <summary>
	/// Represents all the information needed to perform a database search.
	/// </summary>
	public class SearchContext
	{
		public SearchContext(string keywords, string sortBy, int rangeMin, int rangeMax, int idCategory, string strFields, string language)
		{
			// A null language name passes null through, and Set then falls back to "en". An
			// unknown culture name throws when the CultureInfo is created.
			Set(keywords, sortBy, rangeMin, rangeMax, idCategory, strFields, language != null ? new CultureInfo(language) : null);
		}
		public SearchContext(string keywords, string sortBy, int rangeMin, int rangeMax, int idCategory, string strFields, CultureInfo language)
		{
			Set(keywords, sortBy, rangeMin, rangeMax, idCategory, strFields, language);
		}

		/// <summary>
		/// Set the search context.
		/// An empty ordering field is used if it's null.
		/// </summary>
        private void Set(string keywords, string orderBy, int rangeMin, int rangeMax, int idCategory, string strFields, CultureInfo language)
        {
            // Every new context starts ascending; callers set SortDescending afterwards if they
            // need it.
            SortDescending = false;
            Keywords = keywords;
            // Consumers can rely on OrderByField never being null.
            OrderByField = orderBy != null ? orderBy : string.Empty;
            StartIndex = rangeMin;
            EndIndex = rangeMax;
            CategoryId = idCategory;
            Culture = language == null ? new CultureInfo("en") : language;
            Fields = new Dictionary<string, string>();
            // A null or empty strFields leaves Fields as an empty dictionary, never null.
            if (strFields != null && strFields != string.Empty)
            {
                // The expected format is "param:field,param:field". For example
                // "name:title,cat:category_id" gives name -> title and cat -> category_id. Nothing
                // is trimmed, so a space after a comma becomes part of the next key.
                foreach (string strField in strFields.Split(','))
                {
                    string[] array = strField.Split(':');

                    // Only the first two parts are used, so "a:b:c" maps a -> b. A part with no
                    // colon throws with the whole string in the message, and a repeated param name
                    // makes Dictionary.Add throw.
                    if(array.Length > 1)
                        Fields.Add(array[0], array[1]);
                    else
                        throw new ApplicationException(strField + " is not a valid field specifier (in " + strFields + ")");
                }
            }
        }

		/// <summary>
		/// The culture for the search results.
		/// </summary>
		public CultureInfo Culture { get; private set; }

		/// <summary>
		/// If true results are sorted in descending order (i.e. from last to first). Otherwise they are sorted ascending.
		/// </summary>
		public bool SortDescending { get; set; }

		/// <summary>
		/// The keywords for the search.
		/// </summary>
		public string Keywords { get; private set; }

		/// <summary>
		/// The field to be used for ordering the results.
		/// </summary>
		public string OrderByField { get; private set; }

		/// <summary>
		/// The start index used to sub-query the results.
		/// </summary>
		public int StartIndex { get; private set; }

		/// <summary>
		/// The end index used to sub-query the results.
		/// </summary>
		public int EndIndex { get; private set; }

		/// <summary>
		/// The category id.
		/// </summary>
		public int CategoryId { get; private set; }

		/// <summary>
		/// Parameters of the query.
		/// The dictionary entries are keyed as follows: "param name" -> "database field name"
		/// </summary>
		public Dictionary<string, string> Fields { get; private set; }
	}

	/// <summary>
	/// Points to a specific DB table field and contains info about the parameter it must be matched against with.
	/// The culture property is stored too, for localized fields.
	/// </summary>
	public class ParamSpecifier
	{
		public ParamSpecifier() { }
		public ParamSpecifier(string field, string param, CultureInfo culture)
		{
			FieldName = field;
			ParameterName = param;
			Culture = culture;
		}
		public string FieldName { get; set; }
		public string ParameterName { get; set; }
		public CultureInfo Culture { get; set; }
	}
}
