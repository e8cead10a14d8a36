// Does the host's part for the bridge (025): sets the host root folder, registers the operators
// and compounds, then calls the entry points that the host's scripts call.
//   dotnet run --project examples/MaxBridge -- compile  <root> <tool>
//   dotnet run --project examples/MaxBridge -- validate <root> <graph>
//   dotnet run --project examples/MaxBridge -- package  <root> <tool> <out folder>
//   dotnet run --project examples/MaxBridge -- <evaluate|geometry|modifier|shape|controller|utility> <root> <tool> <time> <value>...
// The values follow the tool's parameters in order: a number, true/false, or x,y,z for a vector.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Viper3dsMaxBridge;
using Bridge = Viper3dsMaxBridge.Main;
using Kind = Viper3dsMaxBridge.ProceduralAsset.AssetType;
using MaxPlus = Autodesk.Max.MaxPlus;
using ViperEngine;
using ViperEngine.Serialization;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: compile|validate|package|evaluate|geometry|modifier|shape|controller|utility <root> <graph file> [out folder | time values...]");
            return 2;
        }
        string root = Path.GetFullPath(args[1]);
        string file = Path.GetFullPath(args[2]);

        // The host's start: its root folder, then the operators (trace output going to the host's
        // listener) and the system compounds.
        Bridge.MaxSysRootDir = root;
        Bridge.RegisterOperatorsWithViper(true);
        Bridge.LoadAndRegisterCompoundsByFolder(Bridge.SystemCompoundsDirectory, ViperContext.GlobalContext, false);

        var log = new StringBuilder();
        switch (args[0])
        {
            case "compile":
            {
                // Generates the plug-in script beside the tool (the log names the file); evaluating
                // it needs the host.
                bool ok = Wrapper.Compile(file, false, log);
                Console.Write(log);
                Console.WriteLine(ok ? "compiled" : "compile failed");
                return ok ? 0 : 1;
            }
            case "validate":
            {
                bool ok = Wrapper.ValidateGraph(file, log);
                Console.Write(log);
                var deps = new StringBuilder();
                Wrapper.ListDependencies(file, ref deps);
                Console.WriteLine(deps);
                return ok ? 0 : 1;
            }
            case "package":
            {
                string outDir = Path.GetFullPath(args.Length > 3 ? args[3] : Path.Combine(root, "out"));
                Directory.CreateDirectory(outDir);
                string package = Path.Combine(outDir, Path.GetFileNameWithoutExtension(file) + Wrapper.GetPackageFileExt());
                if (!Wrapper.PackageAsset(file, package, ref log))
                {
                    Console.Write(log);
                    return 1;
                }
                Console.WriteLine("package: " + package);
                Console.WriteLine("tool in package: " + Wrapper.GetToolNameFromPackage(package, ref log));
                var info = new GraphObjectModel();
                if (Wrapper.PeekPackageMetaInfo(package, info, log))
                    Console.WriteLine("peek: " + info.Identifier + " version " + info.Version);
                // Install validates, copies and compiles; the last step hands the script to the
                // host, which is not here, so it reports the evaluation as failed.
                string installed = Path.Combine(outDir, "installed", Path.GetFileName(package));
                Directory.CreateDirectory(Path.GetDirectoryName(installed));
                bool installOk = Wrapper.InstallPackage(package, installed, log);
                Console.WriteLine("install: " + (installOk ? "ok" : "copied, not evaluated") + " -> " + installed + " (" + File.Exists(installed) + ")");
                bool unpackOk = Wrapper.UnpackPackage(package, log);
                Console.WriteLine("unpack into " + Bridge.UserToolsDirectory + ": " + (unpackOk ? "ok" : "failed"));
                Console.Write(log);
                return 0;
            }
            case "evaluate":
            case "geometry":
            case "modifier":
            case "shape":
            case "controller":
            case "utility":
                return Evaluate(args[0], file, int.Parse(args.Length > 3 ? args[3] : "0", CultureInfo.InvariantCulture), args.Skip(4).ToArray());
        }
        Console.Error.WriteLine("unknown verb " + args[0]);
        return 2;
    }

    /// <summary>
    /// What the tool's generated script does in the host: creates the plug-in instance with the
    /// tool's class id, then makes its evaluation call at the time with the parameters' values;
    /// then prints what the host object holds.
    /// </summary>
    static int Evaluate(string verb, string file, int time, string[] values)
    {
        var asset = new ProceduralAsset(file);
        uint idA = asset.ClassIdA, idB = asset.ClassIdB;
        Console.WriteLine(asset.Type + " " + asset.GraphIdentifier + " (class id 0x" + idA.ToString("X") + ", 0x" + idB.ToString("X") + ") at time " + time);
        // Generated scripts wrap the plug-in itself as the owner; here there is no such object.
        MaxPlus.ReferenceMaker owner = null;
        try
        {
            switch (verb)
            {
                case "evaluate":
                    Console.WriteLine("result: " + MAXScriptFunctionPlugin.CreateInstance(file).Execute(time, Args(asset, values, time, null)));
                    return 0;
                case "geometry":
                case "modifier":
                {
                    // A new host mesh; a modifier gets the mesh of the object below it, here a
                    // filled one.
                    MaxPlus.Mesh mesh = MaxPlus.Factory.CreateNewMesh();
                    var a = Args(asset, values, time, mesh);
                    if (verb == "modifier")
                    {
                        FillQuad(mesh);
                        PrintMesh("mesh before", mesh);
                    }
                    MeshUpdaterPluginInstance plugin = verb == "geometry"
                        ? GeometryPluginInstance.CreateInstance(idA, idB, file, owner)
                        : ModifierPluginInstance.CreateInstance(idA, idB, file, owner);
                    plugin.UpdateMesh(time, mesh, a);
                    PrintMesh("mesh", mesh);
                    return 0;
                }
                case "shape":
                {
                    // The script hands the plug-in's own shape to a wrapper made without one;
                    // here the wrapper starts a new shape.
                    MaxPlus.BezierShape shape = MaxPlus.BezierShape._CreateWrapper(IntPtr.Zero);
                    ShapePluginInstance.CreateInstance(idA, idB, file, owner).UpdateShape(time, shape, Args(asset, values, time, null));
                    PrintShape(shape);
                    return 0;
                }
                case "controller":
                {
                    var a = Args(asset, values, time, null);
                    object value;
                    switch (asset.Type)
                    {
                        case Kind.ControllerFloat: value = FloatControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerColor: value = ColorControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerPoint3: value = Point3ControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerPoint4: value = Point4ControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerPosition: value = PositionControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerRotation: value = RotationControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerScale: value = ScaleControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a); break;
                        case Kind.ControllerTransform: value = Converters.ToXnaMatrix(TransformControllerPlugin.CreateInstance(idA, idB, file, owner).GetValue(time, a)); break;
                        default: throw new ArgumentException(file + " is no controller tool");
                    }
                    Console.WriteLine("value: " + value);
                    return 0;
                }
                case "utility":
                    // Whatever the tool shows goes to the host's listener.
                    UtilityPluginInstance.CreateInstance(file).Execute(time, Args(asset, values, time, null));
                    return 0;
            }
        }
        catch (Exception e)
        {
            // Script functions and controllers report the error, then pass it on to the script.
            Console.WriteLine("evaluation failed: " + e.GetBaseException().Message);
            return 1;
        }
        return 2;
    }

    /// <summary>
    /// The argument array the generated script builds, in the order of the graph's inputs: the
    /// time in ticks for the currentTime input, the plug-in's mesh for a modifier's mesh input,
    /// then the parameters' values (a vector as a host Point3).
    /// </summary>
    static object[] Args(ProceduralAsset asset, string[] values, int time, MaxPlus.Mesh mesh)
    {
        var args = new List<object>();
        var next = 0;
        foreach (var input in asset.Graph.RootNode.GraphInputNodes)
        {
            var implicitOp = input.Op as ViperImplicitParameterBaseOp;
            if (implicitOp != null && implicitOp.VariableName == "currentTime")
            {
                args.Add(time);
                continue;
            }
            if (implicitOp != null && implicitOp.VariableName == "mesh")
            {
                args.Add(mesh);
                continue;
            }
            if (next >= values.Length)
            {
                throw new ArgumentException("no value for " + input.InputName);
            }
            var value = values[next++];
            Console.WriteLine("  " + input.InputName + " = " + value);
            switch (input.InputType.Name)
            {
                case "Single": args.Add(float.Parse(value, CultureInfo.InvariantCulture)); break;
                case "Int32": args.Add(int.Parse(value, CultureInfo.InvariantCulture)); break;
                case "Boolean": args.Add(bool.Parse(value)); break;
                case "Vector3":
                    var xyz = value.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    args.Add(new MaxPlus.Point3(xyz[0], xyz[1], xyz[2]));
                    break;
                default: throw new ArgumentException("the example passes no " + input.InputType.Name + " (" + input.InputName + ")");
            }
        }
        return args.ToArray();
    }

    /// <summary>The mesh a modifier gets: a unit quad of two faces, its first vertex selected.</summary>
    static void FillQuad(MaxPlus.Mesh mesh)
    {
        mesh.SetNumVerts(4);
        mesh.SetVert(0, 0f, 0f, 0f);
        mesh.SetVert(1, 1f, 0f, 0f);
        mesh.SetVert(2, 1f, 1f, 0f);
        mesh.SetVert(3, 0f, 1f, 0f);
        mesh.SetNumFaces(2);
        mesh.SetFaceVertexIndexes(0, 0, 1, 2);
        mesh.SetFaceVertexIndexes(1, 0, 2, 3);
        var selection = new MaxPlus.BitArray();
        selection.SetSize(4);
        selection.Set(0, true);
        mesh.SetVertSel(selection);
        mesh.SetSelLevel(Converters.McgMeshSubObjectSelectionLevelToMax(1));
    }

    static void PrintMesh(string title, MaxPlus.Mesh mesh)
    {
        Console.WriteLine(title + ": " + mesh.NumVertices + " vertices, " + mesh.NumFaces + " faces, selection level " + mesh.GetSelLevel());
        for (int i = 0; i < System.Math.Min(mesh.NumVertices, 8); i++)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  vertex {0}: ({1}, {2}, {3})", i, mesh.GetVertexFloat(i, 0), mesh.GetVertexFloat(i, 1), mesh.GetVertexFloat(i, 2)));
        }
        for (int i = 0; i < System.Math.Min(mesh.NumFaces, 4); i++)
        {
            Console.WriteLine("  face " + i + ": " + mesh.GetFaceVertexIndex(i, 0) + " " + mesh.GetFaceVertexIndex(i, 1) + " " + mesh.GetFaceVertexIndex(i, 2) + ", material id " + mesh.GetFaceMatID(i));
        }
        MaxPlus.BitArray vertexSelection = mesh.VertSel(), faceSelection = mesh.FaceSel();
        Console.WriteLine("  selected vertices: " + string.Join(" ", Enumerable.Range(0, mesh.NumVertices).Where(vertexSelection.__getitem__)));
        Console.WriteLine("  selected faces: " + string.Join(" ", Enumerable.Range(0, mesh.NumFaces).Where(faceSelection.__getitem__)));
    }

    static void PrintShape(MaxPlus.BezierShape shape)
    {
        Console.WriteLine("shape: " + shape.GetNumSplines() + " spline(s)");
        for (int s = 0; s < shape.GetNumSplines(); s++)
        {
            MaxPlus.Spline3D spline = shape.GetSpline(s);
            Console.WriteLine("  spline " + s + ": " + spline.KnotCount() + " knots, " + (spline.Closed() ? "closed" : "open"));
            for (int k = 0; k < spline.KnotCount(); k++)
            {
                MaxPlus.Point3 p = spline.GetKnotPoint(k);
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "    knot {0}: ({1}, {2}, {3}) {4}, {5}", k, p.X, p.Y, p.Z, spline.GetKnotType(k), spline.GetLineType(k)));
            }
        }
    }
}
