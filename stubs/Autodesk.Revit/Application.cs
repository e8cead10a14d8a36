// Stand-in for the building-design host's API: product start-up, application, opening documents,
// failure processing, progress events and exceptions. Written from the calls of RevitConverter; not the
// host's code. It neither checks nor answers the client id and authorisation given to Product.Init.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit
{
    public class Product : IDisposable
    {
        private Product() { }

        public static Product GetInstalledProduct() { return new Product(); }

        public ApplicationServices.Application Application { get; private set; }

        public void Init(DB.ClientApplicationId id, string authorization)
        {
            Application = new ApplicationServices.Application();
        }

        public void Dispose() { Application = null; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        private static DB.IFailuresProcessor failuresProcessor;

        /// <summary>Builds the model of an opened file; the stand-in's default is SampleModel.Build.</summary>
        public static Func<string, DB.Document> ModelFactory = DB.SampleModel.Build;

        public event EventHandler<DB.Events.ProgressChangedEventArgs> ProgressChanged;

        public static void RegisterFailuresProcessor(DB.IFailuresProcessor processor) { failuresProcessor = processor; }

        /// <summary>
        /// The open options are not read here, so a detach-from-central choice has no effect,
        /// whereas Revit applies them when it opens the file.
        /// </summary>
        public DB.Document OpenDocumentFile(DB.ModelPath modelPath, DB.OpenOptions openOptions)
        {
            var path = modelPath.Path;
            if (!System.IO.File.Exists(path))
                throw new Exceptions.FileNotFoundException("Model file not found: " + path);
            Report(DB.Events.ProgressStage.Started, 0, 0);
            var document = ModelFactory(path);
            document.Application = this;
            var elements = document.Elements.ToList();
            Report(DB.Events.ProgressStage.RangeChanged, 0, elements.Count);
            for (int i = 0; i < elements.Count; i++)
                Report(DB.Events.ProgressStage.PositionChanged, i + 1, elements.Count);
            if (document.OpeningFailures.Count > 0)
            {
                var accessor = new DB.FailuresAccessor(document);
                if (failuresProcessor == null || failuresProcessor.ProcessFailures(accessor) != DB.FailureProcessingResult.Continue
                    || accessor.GetFailureMessages().Any(f => f.GetSeverity() == DB.FailureSeverity.Error))
                    throw new Exceptions.InvalidOperationException("The document could not be opened: unresolved failures.");
            }
            Report(DB.Events.ProgressStage.Finished, elements.Count, elements.Count);
            return document;
        }

        internal void Report(DB.Events.ProgressStage stage, int position, int upper)
        {
            ProgressChanged?.Invoke(this, new DB.Events.ProgressChangedEventArgs(stage, position, upper));
        }
    }
}

namespace Autodesk.Revit.DB
{
    public class ClientApplicationId
    {
        public ClientApplicationId(Guid id, string name, string vendor) { Id = id; Name = name; Vendor = vendor; }
        public Guid Id { get; }
        public string Name { get; }
        public string Vendor { get; }
        public string Version { get; private set; }
        public void SetClientApplicationVer(string version) { Version = version; }
    }

    public enum DetachFromCentralOption { DoNotDetach, DetachAndPreserveWorksets, DetachAndDiscardWorksets }

    public class OpenOptions
    {
        public DetachFromCentralOption DetachFromCentralOption { get; set; }
    }

    public class ModelPath
    {
        protected ModelPath(string path) { Path = path; }
        public string Path { get; }
    }

    public class FilePath : ModelPath
    {
        public FilePath(string path) : base(path) { }
    }

    public enum FailureSeverity { None, Warning, Error }

    public enum FailureProcessingResult { Continue, ProceedWithRollBack, ProceedWithCommit, WaitForUserInput }

    public class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureSeverity severity, string description) { severity_ = severity; Description = description; }
        private readonly FailureSeverity severity_;
        public string Description { get; }
        public FailureSeverity GetSeverity() { return severity_; }
        public string GetDescriptionText() { return Description; }
    }

    public class FailuresAccessor
    {
        private readonly Document document;
        internal FailuresAccessor(Document document) { this.document = document; }
        public Document GetDocument() { return document; }
        public IList<FailureMessageAccessor> GetFailureMessages() { return document.OpeningFailures.ToList(); }
        public void DeleteWarning(FailureMessageAccessor message)
        {
            if (message.GetSeverity() == FailureSeverity.Warning)
                document.OpeningFailures.Remove(message);
        }
        /// <summary>Resolves an error with its default resolution.</summary>
        public void ResolveFailure(FailureMessageAccessor message) { document.OpeningFailures.Remove(message); }
    }

    public interface IFailuresProcessor
    {
        FailureProcessingResult ProcessFailures(FailuresAccessor data);
        void Dismiss(Document document);
    }
}

namespace Autodesk.Revit.DB.Events
{
    public enum ProgressStage { Unchanged, Started, RangeChanged, PositionChanged, CaptionChanged, UserCancelled, Finished }

    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(ProgressStage stage, int position, int upperRange)
        {
            Stage = stage; Position = position; UpperRange = upperRange;
        }
        public ProgressStage Stage { get; }
        public int Position { get; }
        public int UpperRange { get; }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.ApplicationException
    {
        public ApplicationException(string message) : base(message) { }
    }

    public class InvalidOperationException : ApplicationException
    {
        public InvalidOperationException(string message) : base(message) { }
    }

    public class ModificationOutsideTransactionException : InvalidOperationException
    {
        public ModificationOutsideTransactionException() : base("The document is not in a transaction.") { }
    }

    public class InternalException : ApplicationException
    {
        public InternalException(string message) : base(message) { }
    }

    public class FileNotFoundException : ApplicationException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}

// Namespaces the converter names only in using lines; a type makes each exist for the compiler.
namespace Autodesk.Revit.DB.IFC
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.Revit.Creation
{
    internal static class NamespaceMarker { }
}
