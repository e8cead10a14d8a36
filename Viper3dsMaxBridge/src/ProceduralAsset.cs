using System;
using System.Linq;
using System.IO;
using System.Text;
using Autodesk.Max;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;
using ViperEngine;
using ViperEngine.Util;
using ViperEngine.Math;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Provides a simple, useful data-structure for 3ds Max representation of Viper graph data.
    /// </summary>
    public class ProceduralAsset
    {
        /// <summary>
        /// As specified by the light-weight enum system inherent in MCS, this
        /// is how the compile willl determine what type of op to generate (e.g.
        /// Geometry:, Utility:, ctor_Modifier.)
        /// </summary>
        public enum AssetType
        {
            Unknown = 0,
            Compound,
            Geometry,
            Utility,
            Modifier,
            MAXScriptFunction,
            ControllerFloat,
            ControllerColor,
            ControllerPoint3,
            ControllerPoint4,
            ControllerPosition,
            ControllerRotation,
            ControllerScale,
            ControllerTransform,
            Shape
        };

        /// <summary>
        /// ViperGraph structure
        /// </summary>
        public ViperGraph Graph;

        /// <summary>
        /// The filename of the asset that the graph data was loaded from
        /// </summary>
        public String FileName;
        
        /// <summary>
        /// The graph identifier, xml formatted for MAXScript
        /// </summary>
        public String GraphIdentifier
        {
            // FormatForMaxScript replaces punctuation characters with '_' (e.g. SimpleAdd.0X -> SimpleAdd_0X);
            // This string is used by the Composer in registering new Plugin for the first time to assign the name of the Plugin in Max
            // and also in refreshing the plugin from the registered classdesc defined in C#
            get { return Main.FormatForMaxscript(Graph.Identifier); }
        }
        public String DisplayName
        {
            get
            {
                return Graph.DisplayName;
            }
        }

        public UInt32 ClassIdA    
        {
            get
            {
                // Hashes the first 8 bytes of the content id and masks off the sign bit, so the
                // value always lies in 0 to 0x7FFFFFFF. Identical content ids always give the same
                // class id.
                return (UInt32)((BitConverter.ToUInt64(ContentId.ToByteArray(), 0).GetHashCode()) & 0x7FFFFFFF);
            }
        }
        public UInt32 ClassIdB    
        {
            get
            {
                // Same as ClassIdA but built from bytes 8 to 15, so the two halves of the guid
                // feed the two class ids independently.
                return (UInt32)((BitConverter.ToUInt64(ContentId.ToByteArray(), 8).GetHashCode()) & 0x7FFFFFFF);
            }
        }

        public AssetType Type { get; private set; }
        /// <summary>
        /// Starts as a random guid and is replaced by the graph's content id on Reload, so the
        /// class ids are stable only once a file has been loaded.
        /// </summary>
        public Guid ContentId = Guid.NewGuid();
        public bool IsPackage;

        public ProceduralAsset()
        {
            Type = AssetType.Unknown;
        }

        /// <summary>
        /// Create a Viper proecedural asset from an xml file containing basic data as well as a dependent graph
        /// </summary>
        /// <param name="fileName"></param>
        public ProceduralAsset(String fileName)
        {
            Reload(fileName);
        }

        /// <summary>
        /// Given some Viper graph xml file, extract a simple representation of it in XML
        /// </summary>
        /// <param name="fileName"></param>
        public void Reload(string fileName)
        {
            // Some house-keeping
            FileName = fileName;
            String viperGraphFileExt = Path.GetExtension(fileName);
            // The exact string match is case-sensitive, so a package extension in different letter
            // case is not treated as a package.
            IsPackage = (viperGraphFileExt == ViperFileExtensions.Instance.PackageFileExt);

            // Load the procedural asset: id/name as well as the Viper graph
            Graph = Main.LoadGraphFromFile(fileName);
            // The class ids derive from this value, so the same graph file always maps to the same
            // plugin Id.
            ContentId = Graph.ContentId;

            // Special case (invalid procedural asset!)
            if (Graph.RootNode == null)
            {
                // A graph without a root node stays Unknown, which Validate then rejects.
                Type = AssetType.Unknown;
                return;
            }

            // Determine the type of this graph from the root node
            if (Graph.RootNode.Op is ViperCompoundOutput)
            {
                Type = AssetType.Compound;
            }
            else if (Graph.RootNode.Op is ViperGeometryOutputOp)
            {
                Type = AssetType.Geometry;
            }
            else if (Graph.RootNode.Op is ViperUtilityOutputOp)
            {
                Type = AssetType.Utility;
            }
            else if (Graph.RootNode.Op is ViperModifierOutputOp)
            {
                Type = AssetType.Modifier;
            }
            else if (Graph.RootNode.Op is ViperMAXScriptFunctionOutputOp)
            {
                Type = AssetType.MAXScriptFunction;
            }
            else if (Graph.RootNode.Op is ViperFloatControllerOutputOp)
            {
                Type = AssetType.ControllerFloat;
            }
            else if (Graph.RootNode.Op is ViperColorControllerOutputOp)
            {
                Type = AssetType.ControllerColor;
            }
            else if (Graph.RootNode.Op is ViperPoint3ControllerOutputOp)
            {
                Type = AssetType.ControllerPoint3;
            }
            else if (Graph.RootNode.Op is ViperPoint4ControllerOutputOp)
            {
                Type = AssetType.ControllerPoint4;
            }
            else if (Graph.RootNode.Op is ViperPositionControllerOutputOp)
            {
                Type = AssetType.ControllerPosition;
            }
            else if (Graph.RootNode.Op is ViperRotationControllerOutputOp)
            {
                Type = AssetType.ControllerRotation;
            }
            else if (Graph.RootNode.Op is ViperScaleControllerOutputOp)
            {
                Type = AssetType.ControllerScale;
            }
            else if (Graph.RootNode.Op is ViperTransformControllerOutputOp)
            {
                Type = AssetType.ControllerTransform;
            }
            else if (Graph.RootNode.Op is ViperBezierShapeOutputOp)
            {
                Type = AssetType.Shape;
            }
            else
            {
                Type = AssetType.Unknown;
            }
        }

        #region Validate A Proc Asset

        /// <summary>
        /// Throws if the procedural asset is not valid for its type e.g. unknown type,
        ///  missing graph, unsupported inputs or parameter values out of range.
        /// </summary>
        /// <param name="messageLog"></param>
        public void Validate(StringBuilder messageLog)
        {
            // The type is checked before the graph, so a null graph left by a failed load is
            // reported as an unknown type.
            if (Type == AssetType.Unknown)
            {
                throw new Exception(Resources.Resource.UnknownProceduralAssetType);
            }

            if (Graph == null)
            {
                throw new Exception(Resources.Resource.AssetGraphIsNull);
            }

            // Array parameters are not supported for Utility assets
            if ((Graph.RootNode.GraphInputNodes.Any(n => n.Op is ViperArrayParameterBaseOp)) && (Type == AssetType.Utility))
            {
                throw new Exception(string.Format(Resources.Resource.ValidationFailedForFile, FileName, Resources.Resource.ArrayParametersNotSupported));
            }

            // Utility and MAXScriptFunction assets can't be simulation graphs
            if (Type == AssetType.Utility || Type == AssetType.MAXScriptFunction)
            {
                if (Graph.IsSimulationGraph)
                {
                    throw new Exception(string.Format(Resources.Resource.ValidationFailedForFile, FileName, Resources.Resource.UtilAndMAXFuncTypesNotSupportedForSim));
                }
            }

            // Check the default values of Color and Vector3 parameters
            foreach (var n in Graph.RootNode.GraphInputNodes.Where(n => ((ViperOp)n.Op).Identifier == "Parameter: Color"))
            {
                try
                {
                    Vector3 val = ViperToMAXScript.StringToVector3(n.DefaultValue, default(Vector3));
                    if (val.X < 0
                        || val.X > 1
                        || val.Y < 0
                        || val.Y > 1
                        || val.Z < 0
                        || val.Z > 1)
                    {
                        throw new Exception();
                    }

                }
                catch (Exception)
                {
                    throw new ViperInvalidArgumentException(string.Format(Resources.Resource.InvalidColorParameter, n.Id, n.DefaultValue));
                }
            }
            foreach (var n in Graph.RootNode.GraphInputNodes.Where(n => ((ViperOp)n.Op).Identifier == "Parameter: Vector3"))
            {
                // Missing or unparsable bounds fall back to the default Vector3 limits. Each
                // component is checked against its own bounds, with the limits themselves allowed.
                Vector3 val = ViperToMAXScript.StringToVector3(n.DefaultValue, ViperToMAXScript.DefaultVector3DefValue);
                Vector3 minVal = ViperToMAXScript.StringToVector3(n.MinValue, ViperToMAXScript.DefaultVector3MinValue);
                Vector3 maxVal = ViperToMAXScript.StringToVector3(n.MaxValue, ViperToMAXScript.DefaultVector3MaxValue);

                if (val.X < minVal.X || val.X > maxVal.X || val.Y < minVal.Y || val.Y > maxVal.Y || val.Z < minVal.Z || val.Z > maxVal.Z)
                {
                    throw new ViperInvalidArgumentException(string.Format(Resources.Resource.InvalidVector3Parameter, n.Id, n.DefaultValue, n.MinValue, n.MaxValue));
                }
            }

            // Go through the graph and see if it can be used?
            Graph.Validate(Type == AssetType.Compound);
        }
        #endregion

        #region Other Query Functions
        public bool IsSimulation()
        {
            return Graph.IsSimulationGraph;
        }

        public bool AddGraphEditorRollout()
        {
            // Packages never get the graph editor rollout, whatever the graph requests.
            return !IsPackage && Graph.AddGraphEditorRollout;
        }

        #endregion

        public string TypeDescription()
        {
            switch (Type)
            {
                case AssetType.Unknown:
                    {
                        return Resources.Resource.AssetTypeUnknown;
                    }
                case AssetType.Compound:
                    {
                        return Resources.Resource.AssetTypeCompound;
                    }
                case AssetType.Geometry:
                    {
                        return Resources.Resource.AssetTypeGeometry;
                    }
                case AssetType.Utility:
                    {
                        return Resources.Resource.AssetTypeUtility;
                    }
                case AssetType.Modifier:
                    {
                        return Resources.Resource.AssetTypeModifier;
                    }
                case AssetType.Shape:
                    {
                        return Resources.Resource.AssetTypeShape;
                    }
                case AssetType.ControllerFloat:
                    {
                        return Resources.Resource.AssetTypeControllerFloat;
                    }
                case AssetType.ControllerColor:
                    {
                        return Resources.Resource.AssetTypeControllerColor;
                    }
                case AssetType.ControllerPoint3:
                    {
                        return Resources.Resource.AssetTypeControllerPoint3;
                    }
                case AssetType.ControllerPoint4:
                    {
                        return Resources.Resource.AssetTypeControllerPoint4;
                    }
                case AssetType.ControllerPosition:
                    {
                        return Resources.Resource.AssetTypeControllerPosition;
                    }
                case AssetType.ControllerRotation:
                    {
                        return Resources.Resource.AssetTypeControllerRotation;
                    }
                case AssetType.ControllerScale:
                    {
                        return Resources.Resource.AssetTypeControllerScale;
                    }
                case AssetType.ControllerTransform:
                    {
                        return Resources.Resource.AssetTypeControllerTransform;
                    }
                case AssetType.MAXScriptFunction:
                    {
                        return Resources.Resource.AssetTypeMAXScriptFunction;
                    }
                default:
                    {
                        return Resources.Resource.AssetTypeDefault;
                    }
            }
        }
    }
}
