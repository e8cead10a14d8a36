using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ViperEngine
{
    /// <summary>
    /// A set of operators that graphs are resolved against.
    /// </summary>
    public interface IOperatorContext
    {
        bool HasOp(string identifier);
        ViperOp GetOp(string identifier);
        Dictionary<string, ViperOp> GetAllOps();
        List<ViperCompound> GetAllCompounds();
        void RegisterOp(ViperOp op, bool replaceExisting);
        void ClearAllCompounds();
    }

    /// <summary>
    /// Operators by identifier, optionally on top of a parent context whose operators come
    /// first and cannot be replaced from here.
    /// </summary>
    public class OperatorContext : IOperatorContext
    {
        private readonly IOperatorContext _parent;
        private readonly Dictionary<string, ViperOp> _ops = new Dictionary<string, ViperOp>();

        public OperatorContext(IOperatorContext parent = null)
        {
            _parent = parent;
        }

        public bool HasOp(string identifier)
        {
            return identifier != null && (_ops.ContainsKey(identifier) || _parent != null && _parent.HasOp(identifier));
        }

        public ViperOp GetOp(string identifier)
        {
            if (_parent != null && _parent.HasOp(identifier))
            {
                return _parent.GetOp(identifier);
            }
            ViperOp op;
            if (identifier == null || !_ops.TryGetValue(identifier, out op))
            {
                throw new ViperGraphException(string.Format("Unknown operator '{0}'", identifier));
            }
            return op;
        }

        public Dictionary<string, ViperOp> GetAllOps()
        {
            var result = _parent != null ? _parent.GetAllOps() : new Dictionary<string, ViperOp>();
            foreach (var entry in _ops)
            {
                result[entry.Key] = entry.Value;
            }
            return result;
        }

        public List<ViperCompound> GetAllCompounds()
        {
            return _ops.Values.OfType<ViperCompound>().ToList();
        }

        /// <summary>
        /// Adds the operator; an existing one of the same identifier is replaced only when asked
        /// (ViperGraphException otherwise). An operator of the parent context is never replaced.
        /// </summary>
        public void RegisterOp(ViperOp op, bool replaceExisting)
        {
            if (_parent != null && _parent.HasOp(op.Identifier))
            {
                throw new ViperGraphException(string.Format("'{0}' is a built-in operator and cannot be replaced", op.Identifier));
            }
            if (_ops.ContainsKey(op.Identifier) && !replaceExisting)
            {
                throw new ViperGraphException(string.Format("An operator '{0}' is already registered", op.Identifier));
            }
            _ops[op.Identifier] = op;
        }

        public void ClearAllCompounds()
        {
            foreach (var key in _ops.Where(e => e.Value is ViperCompound).Select(e => e.Key).ToList())
            {
                _ops.Remove(key);
            }
        }
    }

    /// <summary>
    /// Compounds on top of the built-in operators: the global context, and each package's own.
    /// </summary>
    public class CmpndAndOpContext : OperatorContext
    {
        public CmpndAndOpContext(IOperatorContext operators)
            : base(operators)
        {
        }
    }

    public static class ViperContext
    {
        /// <summary>
        /// The built-in operators (engine, geometry, host, extensions).
        /// </summary>
        public static readonly IOperatorContext OpContext = new OperatorContext();

        /// <summary>
        /// The built-in operators plus the compounds loaded from the compound folders.
        /// </summary>
        public static readonly IOperatorContext GlobalContext = new CmpndAndOpContext(OpContext);

        /// <summary>
        /// Reads display names, categories, descriptions, deprecation and argument names from an
        /// operator meta info file (operators/operator with identifier, displayName, category,
        /// description, arg0..argN, deprecated, deprecatedMessage) into the context's operators.
        /// Problems are appended to the error record.
        /// </summary>
        public static void LoadOperatorMetaInfo(string file, IOperatorContext context, StringBuilder errors)
        {
            if (!File.Exists(file))
            {
                errors.AppendLine(string.Format("Operator meta info file not found: {0}", file));
                return;
            }
            XElement root;
            try
            {
                root = XElement.Load(file);
            }
            catch (Exception e)
            {
                errors.AppendLine(string.Format("Failed to read operator meta info file {0}: {1}", file, e.Message));
                return;
            }
            foreach (var element in root.Elements("operator"))
            {
                var identifier = (string)element.Element("identifier");
                if (string.IsNullOrEmpty(identifier) || !context.HasOp(identifier))
                {
                    errors.AppendLine(string.Format("Operator meta info names an unknown operator: {0}", identifier));
                    continue;
                }
                var op = context.GetOp(identifier);
                op.DisplayName = (string)element.Element("displayName") ?? op.DisplayName;
                op.Category = (string)element.Element("category") ?? op.Category;
                op.Description = (string)element.Element("description") ?? op.Description;
                var deprecated = element.Element("deprecated");
                if (deprecated != null)
                {
                    op.Deprecated = bool.Parse(deprecated.Value);
                    op.DeprecationMessage = (string)element.Element("deprecatedMessage") ?? "";
                }
                for (var i = 0; i < op.InputPorts.Length; i++)
                {
                    var arg = element.Element("arg" + i);
                    if (arg != null)
                    {
                        op.InputPorts[i].Name = arg.Value;
                    }
                }
            }
        }
    }
}
