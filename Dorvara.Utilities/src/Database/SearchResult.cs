namespace Dorvara.Utilities.Database {
    /// <summary>
    /// Contains the result of a database search.
    /// This can be either expressed as total results count or as raw result data array
    /// </summary>
    public class SearchResult {
        public SearchResult(string[] fields, string[] strParams) {
            Fields = fields;
            // Fields is read as a flat array holding one value per parameter for each row, so 12
            // fields with 3 params gives 4. An empty strParams throws DivideByZeroException.
            ResultCount = fields.Length / strParams.Length;
        }
        public SearchResult(string[] fields, int numResults) {
            Fields = fields;
            ResultCount = numResults;
        }
        
        public string[] Fields { get; set; }
        public int ResultCount { get; set; }
    }
}
