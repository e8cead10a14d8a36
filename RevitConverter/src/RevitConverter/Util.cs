using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitConverter
{
    /// <summary>
    /// Logging, transactions, mesh placement and the calls into the host's data-exchange library.
    /// </summary>
    public static class Util
    {
        private static readonly object logLock = new object();

        /// <summary>
        /// Writes a time-stamped line to the console and, once the temp folder is known, to
        /// RevitConverter.log in it.
        /// </summary>
        public static void Log(string message)
        {
            var line = DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + message;
            lock (logLock)
            {
                Console.WriteLine(line);
                try
                {
                    if (!string.IsNullOrEmpty(Config.MaxTempFolder) && Directory.Exists(Config.MaxTempFolder))
                        File.AppendAllText(Path.Combine(Config.MaxTempFolder, "RevitConverter.log"), line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }

        public static void LogError(string message)
        {
            Log("Error: " + message);
        }

        public static void LogException(Exception e)
        {
            Log("Exception: " + e);
        }

        /// <summary> "name = value" and a line break, the form of the host's BIM text </summary>
        public static string FormatParameter(string name, string value)
        {
            return name + " = " + value + "\r\n";
        }

        /// <summary>
        /// Returns a copy of the mesh with its points and normals placed by the transform. A mirroring
        /// transform turns the faces inside out, so each face's winding is reversed to keep it facing out.
        /// </summary>
        public static RevitMesh TransformMesh(RevitMesh mesh, Transform transform, bool mirrored)
        {
            var vertices = new double[mesh.VertexArray.Length];
            for (int i = 0; i + 2 < vertices.Length; i += 3)
            {
                var p = transform.OfPoint(new XYZ(mesh.VertexArray[i], mesh.VertexArray[i + 1], mesh.VertexArray[i + 2]));
                vertices[i] = p.X;
                vertices[i + 1] = p.Y;
                vertices[i + 2] = p.Z;
            }
            var normals = new float[mesh.NormalArray.Length];
            for (int i = 0; i + 2 < normals.Length; i += 3)
            {
                var n = transform.OfVector(new XYZ(mesh.NormalArray[i], mesh.NormalArray[i + 1], mesh.NormalArray[i + 2])).Normalize();
                normals[i] = (float)n.X;
                normals[i + 1] = (float)n.Y;
                normals[i + 2] = (float)n.Z;
            }
            var faces = (int[])mesh.FaceIdxArray.Clone();
            var normalFaces = (int[])mesh.NormalFaceIndex?.Clone();
            var uvFaces = (int[])mesh.UvFaceIndex?.Clone();
            if (mirrored)
            {
                ReverseWinding(faces);
                ReverseWinding(normalFaces);
                ReverseWinding(uvFaces);
            }
            return new RevitMesh(mesh.GeoId, mesh.MatId, faces, vertices, normalFaces, (float[])mesh.UvArray.Clone(), uvFaces, normals);
        }

        private static void ReverseWinding(int[] triangles)
        {
            if (triangles == null)
                return;
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                var t = triangles[i + 1];
                triangles[i + 1] = triangles[i + 2];
                triangles[i + 2] = t;
            }
        }

        /// <summary> Runs the action inside a transaction that is committed when it succeeds </summary>
        public static void RunAsTransaction(string name, Document document, Action action)
        {
            using (var transaction = new Transaction(document))
            {
                if (transaction.Start(name) != TransactionStatus.Started)
                    throw new Autodesk.Revit.Exceptions.InvalidOperationException("Transaction '" + name + "' could not be started");
                action();
                transaction.Commit();
            }
        }

        /// <summary> Reloads the linked models so that their geometry is there for the export </summary>
        public static void ReloadLinkedFile(Document document)
        {
            foreach (RevitLinkType link in new FilteredElementCollector(document).OfClass(typeof(RevitLinkType)).ToList())
            {
                try
                {
                    link.Reload();
                }
                catch (Exception e)
                {
                    Log("Could not reload linked file " + link.Name + ": " + e.Message);
                }
            }
        }

        /// <summary>
        /// Ends the process the handle belongs to with the exit code. Only the converter's own process
        /// is ended (as the watchdog does); another handle returns false.
        /// </summary>
        public static bool TerminateProcess(IntPtr processHandle, uint exitCode)
        {
            using (var self = Process.GetCurrentProcess())
            {
                if (self.Handle != processHandle)
                    return false;
            }
            Environment.Exit((int)exitCode);
            return true;
        }

        /// <summary> The transform as 12 numbers: the X, Y and Z basis, then the origin </summary>
        public static double[] ConvertMatrix(Transform transform)
        {
            return new[] { transform.BasisX, transform.BasisY, transform.BasisZ, transform.Origin }.SelectMany(v => new[] { v.X, v.Y, v.Z }).ToArray();
        }

        // The host's data-exchange library
        public static IntPtr IEDB_CreateBimData(string name, string data)
        {
            return IEDB.Exchange.IEDB_CreateBimData(name, data);
        }

        public static IntPtr IEDB_CreateRPC(string name, string referringName, double[] matrix)
        {
            return IEDB.Exchange.IEDB_CreateRPC(name, referringName, matrix);
        }

        public static void IEDB_RPC_SetTypeId(IntPtr rpc, string typeId)
        {
            IEDB.Exchange.IEDB_RPC_SetTypeId(rpc, typeId);
        }

        public static void IEDB_RPC_AddParam(IntPtr rpc, string param)
        {
            IEDB.Exchange.IEDB_RPC_AddParam(rpc, param);
        }

        public static void IEDB_RPC_AddParamBuffer(IntPtr rpc, string buffer)
        {
            IEDB.Exchange.IEDB_RPC_AddParamBuffer(rpc, buffer);
        }

        public static IntPtr IEDB_CreateDayLight(bool createSkylight)
        {
            return IEDB.Exchange.IEDB_CreateDayLight(createSkylight);
        }

        public static void IEDB_DayLight_SetSunPositioner(IntPtr dayLight, float colorScale, float distance, float northAngle,
            int year, int month, int day, int hour, int minute, bool dst, float timeZone, float longitude, float latitude,
            float azimuth, float altitude, bool shadows)
        {
            IEDB.Exchange.IEDB_DayLight_SetSunPositioner(dayLight, colorScale, distance, northAngle, year, month, day, hour, minute,
                dst, timeZone, longitude, latitude, azimuth, altitude, shadows);
        }

        public static void IEDB_DayLight_SetExposureControl(IntPtr dayLight, float fStop, float filmSpeed, float fNumber,
            float highlightBurn, float whiteSaturation, float temperature)
        {
            IEDB.Exchange.IEDB_DayLight_SetExposureControl(dayLight, fStop, filmSpeed, fNumber, highlightBurn, whiteSaturation, temperature);
        }
    }
}
