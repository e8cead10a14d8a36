using Autodesk.Revit.DB;

namespace RevitConverter
{
    /// <summary>
    /// Handles the warnings and errors the engine raises while a file is opened or upgraded, where no
    /// user can answer them: warnings are dismissed, errors are resolved when resolving is allowed.
    /// </summary>
    public class RevitConverterFailureProcessor : IFailuresProcessor
    {
        private readonly bool resolveErrors;

        public RevitConverterFailureProcessor(bool resolveErrors)
        {
            this.resolveErrors = resolveErrors;
        }

        public FailureProcessingResult ProcessFailures(FailuresAccessor data)
        {
            foreach (var failure in data.GetFailureMessages())
            {
                if (failure.GetSeverity() == FailureSeverity.Warning)
                {
                    Util.Log("Warning dismissed: " + failure.GetDescriptionText());
                    data.DeleteWarning(failure);
                }
                else if (resolveErrors)
                {
                    Util.Log("Error resolved: " + failure.GetDescriptionText());
                    data.ResolveFailure(failure);
                }
            }
            return FailureProcessingResult.Continue;
        }

        public void Dismiss(Document document)
        {
        }
    }
}
