// Stand-in for the building-design host's API: the in-memory model (document, elements, views,
// materials, lights, parameters), its collector and transactions. Written from the calls of
// RevitConverter; not the host's code. Models are built in code (see SampleModel.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override bool Equals(object obj) { return obj is ElementId o && o.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(); }
    }

    public class Category
    {
        public Category(string name) { Name = name; }
        public string Name { get; }
    }

    public class Definition
    {
        public Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public class Parameter
    {
        public Parameter(string name, string value) { Definition = new Definition(name); Value = value; }
        public Definition Definition { get; }
        private string Value { get; }
        public string AsValueString() { return Value; }
        /// <summary>
        /// This stub returns the stored text for any parameter; in Revit, AsString gives null
        /// unless the parameter stores a string, and AsValueString gives the formatted value.
        /// </summary>
        public string AsString() { return Value; }
    }

    public class ParameterSet : IEnumerable<Parameter>
    {
        private readonly List<Parameter> items = new List<Parameter>();
        public int Size { get { return items.Count; } }
        public bool IsEmpty { get { return items.Count == 0; } }
        public bool Insert(Parameter p) { items.Add(p); return true; }
        public IEnumerator<Parameter> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>One placed mesh of an element: polymesh, material and placement.</summary>
    public class GeometryPart
    {
        public GeometryPart(PolymeshTopology mesh, ElementId materialId, Transform transform)
        {
            Mesh = mesh; MaterialId = materialId; Transform = transform ?? Transform.Identity;
        }
        public PolymeshTopology Mesh { get; }
        public ElementId MaterialId { get; }
        public Transform Transform { get; }
    }

    public class Element
    {
        internal Element() { Parameters = new ParameterSet(); Geometry = new List<GeometryPart>(); }

        public ElementId Id { get; internal set; }
        public virtual string Name { get; set; }
        public Document Document { get; internal set; }
        public Category Category { get; set; }
        public ParameterSet Parameters { get; }
        /// <summary>Placed meshes walked by CustomExporter.</summary>
        public IList<GeometryPart> Geometry { get; }
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        public ElementId GetTypeId() { return TypeId; }

        /// <summary>Views and types cannot be hidden; model elements can.</summary>
        public bool CanBeHidden(View view) { return !(this is View) && !(this is ElementType) && !(this is Material); }
    }

    public class ElementType : Element
    {
        public string FamilyName { get; set; }
    }

    public class Material : Element
    {
        public Color Color { get; set; }
        /// <summary>0 (opaque) to 100.</summary>
        public int Transparency { get; set; }
        /// <summary>0 to 128.</summary>
        public int Shininess { get; set; }
        public Visual.Asset AppearanceAsset { get; set; }
    }

    public class LightElement : Element
    {
        public Color LightColor { get; set; }
        /// <summary>Candela.</summary>
        public double Intensity { get; set; }
        /// <summary>Photometric web (IES) text, or null for a plain point light.</summary>
        public string PhotometricWeb { get; set; }
        public Transform Placement { get; set; } = Transform.Identity;
    }

    /// <summary>Photographic content such as a tree or a person: a placement and the content's asset.</summary>
    public class RPCElement : Element
    {
        public Visual.Asset RPCAsset { get; set; }
        public Transform Placement { get; set; } = Transform.Identity;
    }

    public class RevitLinkType : ElementType
    {
        public bool IsLoaded { get; private set; }
        public void Reload() { IsLoaded = true; }
    }

    public partial class Document
    {
        /// <summary>Warnings and errors raised while the file is opened; the failures processor handles them.</summary>
        public IList<FailureMessageAccessor> OpeningFailures { get; } = new List<FailureMessageAccessor>();

        public void AddOpeningFailure(FailureSeverity severity, string description)
        {
            OpeningFailures.Add(new FailureMessageAccessor(severity, description));
        }

        private readonly List<Element> elements = new List<Element>();
        private int nextId = 100;

        /// <summary>
        /// This public constructor lets the stub build documents in code; in Revit a document is
        /// only obtained through the application, for instance by opening or creating a file.
        /// </summary>
        public Document(string pathName)
        {
            PathName = pathName;
            Title = System.IO.Path.GetFileNameWithoutExtension(pathName);
            ActiveProjectLocation = new ProjectLocation();
        }

        public string PathName { get; }
        public string Title { get; }
        public bool IsClosed { get; private set; }
        public ProjectLocation ActiveProjectLocation { get; set; }
        public ApplicationServices.Application Application { get; internal set; }
        internal Transaction OpenTransaction { get; set; }
        public bool IsModifiable { get { return OpenTransaction != null; } }

        /// <summary>Adds an element to the model and gives it an id.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(nextId++);
            element.Document = this;
            elements.Add(element);
            return element;
        }

        internal IEnumerable<Element> Elements { get { return elements; } }

        public Element GetElement(ElementId id)
        {
            // A null id gives null in this stub, unlike Revit, which throws an
            // ArgumentNullException; an id that matches no element gives null in both.
            return id == null ? null : elements.FirstOrDefault(e => e.Id.Equals(id));
        }

        /// <summary>
        /// The save flag is ignored and nothing is written; Revit saves a modified document before
        /// closing when the flag is true.
        /// </summary>
        public bool Close(bool saveModified) { IsClosed = true; return true; }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
                throw new Exceptions.ModificationOutsideTransactionException();
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error }

    public class Transaction : IDisposable
    {
        private readonly Document document;
        public Transaction(Document document) { this.document = document; }
        public TransactionStatus Status { get; private set; }

        public TransactionStatus Start(string name)
        {
            if (document.OpenTransaction != null)
                throw new Exceptions.InvalidOperationException("A transaction is already open.");
            document.OpenTransaction = this;
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() { return End(TransactionStatus.Committed); }
        public TransactionStatus RollBack() { return End(TransactionStatus.RolledBack); }

        private TransactionStatus End(TransactionStatus status)
        {
            if (Status != TransactionStatus.Started)
                throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            document.OpenTransaction = null;
            return Status = status;
        }

        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
                RollBack();
        }
    }

    public class FilteredElementIterator
    {
        private readonly IList<Element> items;
        private int index = -1;
        internal FilteredElementIterator(IList<Element> items) { this.items = items; }
        public bool MoveNext() { return ++index < items.Count; }
        public Element Current { get { return items[index]; } }
        public void Reset() { index = -1; }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> query;

        public FilteredElementCollector(Document document)
        {
            query = document.Elements;
        }

        /// <summary>Elements visible in the view: model elements not hidden there.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            var view = document.GetElement(viewId) as View;
            query = document.Elements.Where(e => !(e is View) && !(e is ElementType) && !(e is Material)
                                                 && (view == null || !view.IsHidden(e.Id)));
        }

        public FilteredElementCollector OfClass(Type type)
        {
            query = query.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(query.ToList()); }
        public IList<Element> ToElements() { return query.ToList(); }
        public IEnumerator<Element> GetEnumerator() { return query.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ProjectPosition
    {
        public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
        {
            EastWest = eastWest; NorthSouth = northSouth; Elevation = elevation; Angle = angle;
        }
        public double EastWest { get; }
        public double NorthSouth { get; }
        public double Elevation { get; }
        /// <summary>Angle from project north to true north, radians.</summary>
        public double Angle { get; }
    }

    public class ProjectLocation
    {
        /// <summary>Angle from project north to true north, radians.</summary>
        public double NorthAngle { get; set; }
        public ProjectPosition GetProjectPosition(XYZ point)
        {
            return new ProjectPosition(point.X, point.Y, point.Z, NorthAngle);
        }
    }
}

namespace Autodesk.Revit.DB.Visual
{
    /// <summary>A rendering appearance asset: a name and named values.</summary>
    public class Asset
    {
        public Asset(string name) { Name = name; Properties = new Dictionary<string, string>(); }
        public string Name { get; }
        public IDictionary<string, string> Properties { get; }
        public int Size { get { return Properties.Count; } }
    }
}
