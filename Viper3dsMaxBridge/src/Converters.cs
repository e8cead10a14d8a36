/*
 * Converts values between 3ds Max MaxPlus types and the Viper/MCG types used by the bridge:
 * points, matrices, rays, boxes, colors, bitmaps, meshes and splines. ConvertToViperValue
 * dispatches incoming arguments on their runtime type to the one-way converters below and passes
 * anything unrecognized through unchanged. TriMeshToMaxMesh writes a TriMesh into an existing Max
 * Mesh in place. When it is given the mesh the TriMesh came from, it skips the vertex, index and
 * several data channels that compare equal to the original's. McgSplineToMaxShape and
 * MaxShapeToMcgSpline translate between segment-indexed splines with tangents relative to their
 * vertex and Max Bezier shapes whose knots carry absolute control points.
 */
using Autodesk.Geometry3D;
using Autodesk.Max.MaxPlus;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using Viper3dsMaxBridge.Resources;
using MaxPlus = Autodesk.Max.MaxPlus;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using Ray = Microsoft.Xna.Framework.Ray;

namespace Viper3dsMaxBridge
{
  /// <summary>
  /// All members are static and the class has no fields, so each method is an independent
  /// conversion function with no shared state.
  /// </summary>
  public class Converters
  {
    /// <summary>
    /// Converts args with a corresponding Viper type to that type.
    /// </summary>
    /// <param name="arg">The argument passed in to the bridge function.</param>
    /// <returns>The converted argument.</returns>
    public static object ConvertToViperValue(object arg)
    {
      // Array types are tested before scalar ones. A null arg throws at GetType, so callers must
      // pass a non-null value.
      if (arg.GetType().IsArray)
      {
        // Only these six element types are converted element by element into Viper arrays, in
        // their original order. Any other array type, for example string[], reaches the final else
        // and is returned as is.
        if (arg is bool[])
        {
          return (arg as bool[]).ToIArray();
        }
        else if (arg is int[])
        {
          return (arg as int[]).ToIArray();
        }
        else if (arg is float[])
        {
          return (arg as float[]).ToIArray();
        }
        else if (arg is Mesh[])
        {
          return (arg as Mesh[]).Select(MaxMeshToTriMesh).ToIArray();
        }
        else if (arg is Matrix3[])
        {
          return (arg as Matrix3[]).Select(ToXnaMatrix).ToIArray();
        }
        else if (arg is Point3[])
        {
          return (arg as Point3[]).Select(PointToVector).ToIArray();
        }
        else
        {
          return arg;
        }
      }
      else if (arg is Mesh)
      {
        return MaxMeshToTriMesh(arg as Mesh);
      }
      else if (arg is Matrix3)
      {
        return ToXnaMatrix(arg as Matrix3);
      }
      else if (arg is Point3)
      {
        return PointToVector(arg as Point3);
      }
      else if (arg is MaxPlus.Ray)
      {
        return ToXnaRay(arg as MaxPlus.Ray);
      }
      else if (arg is Box3)
      {
        return ToXnaBoundingBox(arg as Box3);
      }
      else if (arg is BaseMAXScriptOneColList)
      {
        // INodeList is tested before FloatList, and both unwrap to their GetList() result. Any
        // other BaseMAXScriptOneColList subtype is returned unconverted.
        if (arg is INodeList)
        {
          return (arg as INodeList).GetList();
        }
        else if (arg is FloatList)
        {
          return (arg as FloatList).GetList();
        }
        else
        {
          return arg;
        }
      }
      else
      {
        // Scalars with no Viper counterpart, such as int or string, pass through untouched.
        return arg;
      }
    }

    /// <summary>
    /// Converts Vector3 to MaxPlus.Point3.
    /// </summary>
    /// <param name="v">The vector to convert.</param>
    /// <returns>Equivalence of the Vector3 in Point3.</returns>
    public static Point3 VectorToPoint(Vector3 v)
    {
      return new Point3(v.X, v.Y, v.Z);
    }

    /// <summary>
    /// Converts MaxPlus.Point3 to Vector3.
    /// </summary>
    /// <param name="p">The point to convert.</param>
    /// <returns>Equivalence of the Point3 in Vector3.</returns>
    public static Vector3 PointToVector(Point3 p)
    {
      return new Vector3(p.X, p.Y, p.Z);
    }

    /// <summary>
    /// Converts from Max Mesh to an Viper TriMesh.
    /// </summary>
    /// <param name="m">The Max mesh to convert from.</param>
    /// <returns>The TriMesh equivalent of the given Max mesh.</returns>
    public static TriMesh MaxMeshToTriMesh(Mesh m)
    {
      return new TriMesh(new MaxMeshData(m));
    }

    //Converts 64-bit Color to an Xna Vector3
    public static Vector3 PixelToVector3(Color64 c)
    {
      // Each 16-bit channel is divided by 65535, mapping 0..65535 onto 0..1; for example 32768
      // gives about 0.50001. Alpha is not read.
      return new Vector3(c.GetR() / 65535.0f, c.GetG() / 65535.0f, c.GetB() / 65535.0f);
    }

    //Converts an Xna Vector3 to a 64-bit Color
    public static Color64 Vector3ToPixel(Vector3 c)
    {
      // Each component is scaled by 65535 and truncated toward zero by the ushort cast, so 0.5
      // becomes 32767 (from 32767.5) rather than 32768.
      return new Color64((ushort)(c.X * 65535.0f), (ushort)(c.Y * 65535.0f), (ushort)(c.Z * 65535.0f));
    }

    /// <summary>
    /// Converts a Max bitmap to a proper bitmap.
    /// </summary>
    /// <param name="bmp">The bitmap to convert.</param>
    /// <returns>Converted bitmap.</returns>
    public static Bitmap MaxBitmapToBitmap(Autodesk.Max.MaxPlus.Bitmap bmp)
    {
      // The storage is read once, and the .NET bitmap is sized to its width and height.
      BitmapStorage bitmapStorage = bmp.GetStorage();
      int height = bitmapStorage.GetHeight();
      int width = bitmapStorage.GetWidth();
      Bitmap dotNetBitmap = new Bitmap(width, height);

      // The outer loop walks columns (x) and the inner loop walks rows (y). GetPixel and SetPixel
      // both take x first, so pixel (i, j) lands at the same position, one call pair per pixel.
      for (int i = 0; i < width; i++)
      {
        for (int j = 0; j < height; j++)
        {
          Color64 pixel = bitmapStorage.GetPixel(i, j);
          // Every channel, alpha included, is scaled from its 16-bit value by the same constant
          // and truncated by the int cast before Color.FromArgb builds the 8-bit color.
          dotNetBitmap.SetPixel(i, j, Color.FromArgb(
                                (int)(((float)pixel.GetA()) * 0.00389105051176937f),
                                (int)(((float)pixel.GetR()) * 0.00389105051176937f),
                                (int)(((float)pixel.GetG()) * 0.00389105051176937f),
                                (int)(((float)pixel.GetB()) * 0.00389105051176937f))
                                );
        }
      }
      return dotNetBitmap;
    }

    /// <summary>
    /// Writes mesh into maxMesh in place. With originalMesh given, vertices, faces, smoothing
    /// groups, material ids, visible edges and mapping channels that compare equal to the
    /// original's are left as maxMesh already holds them. Selections, vertex channels and the
    /// sub-object level are always rewritten. Passing null forces a full write.
    /// </summary>
    public static void TriMeshToMaxMesh(TriMesh mesh, Mesh maxMesh, TriMesh originalMesh = null)
    {

      // Positions are rewritten only with no original or when the Vertices buffer differs by !=.
      // SetNumVerts runs first so every SetVert index is in range. InvalidateGeomCache then marks
      // cached geometry stale.
      if (originalMesh == null || mesh.Vertices != originalMesh.Vertices)
      {
        if (mesh.NumVertices != maxMesh.NumVertices)
        {
          maxMesh.SetNumVerts(mesh.NumVertices);
        }
        for (int i = 0; i < mesh.Vertices.Count; i++)
        {
          float x = mesh.Vertices[i].X;
          float y = mesh.Vertices[i].Y;
          float z = mesh.Vertices[i].Z;
          maxMesh.SetVert(i, x, y, z);
        }
        maxMesh.InvalidateGeomCache();
      }

      if (originalMesh == null || mesh.Indices != originalMesh.Indices)
      {
        // Every index is checked against NumVertices before any face is touched. A value such as
        // -1 or NumVertices throws before SetNumFaces runs, so no face is changed.
        if (mesh.Indices.Any(x => x < 0 || x >= mesh.NumVertices))
        {
          throw new Exception(string.Format(Resource.MeshIndexOutOfRange));
        }
        if (mesh.NumFaces != maxMesh.NumFaces)
        {
          maxMesh.SetNumFaces(mesh.NumFaces);
        }
        // Indices are flat triples: face i uses Indices[3i], [3i+1] and [3i+2], so face 2 reads
        // entries 6, 7 and 8.
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          int i0 = mesh.Indices[i * 3 + 0];
          int i1 = mesh.Indices[i * 3 + 1];
          int i2 = mesh.Indices[i * 3 + 2];
          maxMesh.SetFaceVertexIndexes(i, i0, i1, i2);
        }
        maxMesh.InvalidateTopologyCache();
      }

      MaxMeshData meshData = new MaxMeshData(mesh.MeshData);
      MaxMeshData originalMeshData = (originalMesh != null) ? new MaxMeshData(originalMesh.MeshData) : null;

      // One BitArray serves the vertex, edge and face selections. Each block resizes it and then
      // either sets every bit from the channel or calls ClearAll, so no bits carry over from the
      // previous selection.
      BitArray bitArray = new BitArray();

      // synch selections
      var vertexSelection = meshData.VertexSelection;
      bitArray.SetSize(mesh.NumVertices);
      if (vertexSelection != null)
      {
        // A selection channel must hold exactly one flag per vertex. A mismatch throws with the
        // channel name, its count and the expected count.
        if (vertexSelection.Data.Count != mesh.NumVertices)
        {
          throw new Exception(string.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              vertexSelection.Name, vertexSelection.Data.Count, mesh.NumVertices));
        }
        for (int i = 0; i < mesh.NumVertices; i++)
        {
          bitArray.Set(i, vertexSelection.Data[i]);
        }
      }
      else
      {
        bitArray.ClearAll();
      }
      maxMesh.SetVertSel(bitArray);

      // Edge selection follows the same pattern, sized by the TriMesh's NumEdges rather than by
      // anything read from maxMesh.
      var edgeSelection = meshData.EdgeSelection;
      bitArray.SetSize(mesh.NumEdges);
      if (edgeSelection != null)
      {
        if (edgeSelection.Data.Count != mesh.NumEdges)
        {
          throw new Exception(string.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              edgeSelection.Name, edgeSelection.Data.Count, mesh.NumEdges));
        }
        for (int i = 0; i < mesh.NumEdges; i++)
        {
          bitArray.Set(i, edgeSelection.Data[i]);
        }
      }
      else
      {
        bitArray.ClearAll();
      }
      maxMesh.SetEdgeSel(bitArray);

      var faceSelection = meshData.FaceSelection;
      bitArray.SetSize(mesh.NumFaces);
      if (faceSelection != null)
      {
        if (faceSelection.Data.Count != mesh.NumFaces)
        {
          throw new Exception(string.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              faceSelection.Name, faceSelection.Data.Count, mesh.NumFaces));
        }
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          bitArray.Set(i, faceSelection.Data[i]);
        }
      }
      else
      {
        bitArray.ClearAll();
      }
      maxMesh.SetFaceSel(bitArray);

      //Synch VChannels
      for (int i = 0; i < 101 /*Number of VChannels In 3dsmax*/; ++i)
      {
        // Every channel slot is visited. A present channel must have one value per vertex and is
        // written value by value. An absent one is freed in maxMesh, so stale channel data from an
        // earlier write does not survive.
        var vChannel = meshData.GetPerVertexDataChannel(i);
        if (vChannel != null)
        {
          if (vChannel.Data.Count != mesh.NumVertices)
          {
            throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
                vChannel.Name, vChannel.Data.Count, mesh.NumVertices));
          }
          for (int v = 0; v < mesh.NumVertices; ++v)
          {
            maxMesh.SetVChannel(i, v, vChannel.Data[v]);
          }
        }
        else
        {
          maxMesh.FreeVChannel(i);
        }
      }

      var smoothingGroups = meshData.SmoothingGroups;
      // Groups are written only when the channel exists and is not the same instance as the
      // original mesh's channel. The original's instance leaves the groups as they are; a missing
      // channel sets group 0 on each face.
      if (smoothingGroups != null && (originalMeshData == null || originalMeshData.SmoothingGroups != smoothingGroups))
      { // Synch SmoothingGroups
        // The count check only runs on the write path; a channel reused from the original is not
        // rechecked.
        if (smoothingGroups.Data.Count != mesh.NumFaces)
        {
          throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              smoothingGroups.Name, smoothingGroups.Data.Count, mesh.NumFaces));
        }
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          maxMesh.SetFaceSmoothGroup(i, smoothingGroups.Data[i]);
        }
      }
      else if (smoothingGroups == null)
      {
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          maxMesh.SetFaceSmoothGroup(i, 0);
        }
      }

      var materialIds = meshData.MaterialIds;
      // This follows the same rule as smoothing groups: when the channel is absent, every face
      // gets material id 0.
      if (materialIds != null && (originalMeshData == null || originalMeshData.MaterialIds != materialIds))
      { // Synch Material Ids
        // As with smoothing groups, a material channel identical to the original's is neither
        // checked nor written.
        if (materialIds.Data.Count != mesh.NumFaces)
        {
          throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              materialIds.Name, materialIds.Data.Count, mesh.NumFaces));
        }
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          maxMesh.SetFaceMatID(i, materialIds.Data[i]);
        }
      }
      else if (materialIds == null)
      {
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          maxMesh.SetFaceMatID(i, 0);
        }
      }

      // Visible edges are read as three flags per face, Data[3i] through Data[3i+2], one for each
      // edge of face i. A channel identical to the original's is skipped.
      var visibleEdges = meshData.VisibleEdges;
      if (visibleEdges != null && (originalMeshData == null || originalMeshData.VisibleEdges != visibleEdges))
      { // Synch Visible Edges
        if (visibleEdges != null && visibleEdges.Data.Count != mesh.NumEdges)
        {
          throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
              visibleEdges.Name, visibleEdges.Data.Count, mesh.NumEdges));
        }
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          maxMesh.SetFaceEdgeVis(i, visibleEdges.Data[3 * i], visibleEdges.Data[3 * i + 1], visibleEdges.Data[3 * i + 2]);
        }
      }
      else if (visibleEdges == null)
      {
        for (int i = 0; i < mesh.NumFaces; i++)
        {
          // When there is no visibility channel, all three edges of every face are made visible.
          maxMesh.SetFaceEdgeVis(i, true, true, true);
        }
      }

      // Alpha, illumination, vertex color and default UVs go through GenerateMaxMappingChannel.
      // That method disables the Max channel when the source is null or empty and leaves it
      // untouched when the source is the original's.
      GenerateMaxMappingChannel(maxMesh.GetAlphaMap(), meshData != null ? meshData.Alpha : null, originalMeshData != null ? originalMeshData.Alpha : null); //alpha
      GenerateMaxMappingChannel(maxMesh.ShadingMap, meshData != null ? meshData.Illumination : null, originalMeshData != null ? originalMeshData.Illumination : null); //shading
      GenerateMaxMappingChannel(maxMesh.ColorPerVertexMap, meshData != null ? meshData.VertexColor : null, originalMeshData != null ? originalMeshData.VertexColor : null); //vertex color
      GenerateMaxMappingChannel(maxMesh.DefaultMap, meshData != null ? meshData.UVs : null, originalMeshData != null ? originalMeshData.UVs : null); //uvmaps
      // The loop index names the mesh-data channel, while the Max custom map slot is i - 2. So
      // data channel 2 fills custom map 0 and channel 99 fills custom map 97.
      for (int i = 2 /*starts at 2*/; i < 100 /*100 UVsets*/; ++i)
      {
        GenerateMaxMappingChannel(maxMesh.GetCustomMap(i - 2), meshData != null ? meshData.GetCustomMapChannel(i) : null, originalMeshData != null ? originalMeshData.GetCustomMapChannel(i) : null);
      }

      // For example, an MCG level of 2 becomes 1 << 2 = 4 through
      // McgMeshSubObjectSelectionLevelToMax.
      maxMesh.SetSelLevel(McgMeshSubObjectSelectionLevelToMax(mesh.MeshData.SubObjectLevel));
    }

    /// <summary>
    /// Converts from MCGSpline to 3dsmax Shape.
    /// </summary>
    public static void McgSplineToMaxShape(Spline s, BezierShape maxShape)
    {
      // The spline is validated before the shape is cleared: one segment type and one material id
      // per segment, and either no tangent indices or exactly two per segment (start and end). A
      // failed check throws before NewShape, leaving maxShape unchanged.
      IArray<int> knotTypes = s.SegmentTypes;
      if (knotTypes.Count != s.SegmentCount)
      {
        throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
            "Segment Types", knotTypes.Count, s.SegmentCount));
      }

      IArray<Vector3> tangents = s.TangentsBuffer;
      IArray<int> tangentIndices = s.SegmentTangentIndices;
      if (!tangentIndices.IsEmpty() && tangentIndices.Count != s.SegmentCount * 2)
      {
        throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
            "Tangents", tangentIndices.Count, s.SegmentCount * 2));
      }

      IArray<int> materialIdentifiers = s.MaterialIDs;
      if (materialIdentifiers.Count != s.SegmentCount)
      {
        throw new Exception(String.Format(Resource.IncorrectNumberOfElementsInDataChannel,
            "Material IDs", materialIdentifiers.Count, s.SegmentCount));
      }

      // Clear this out before creating a Spline structure
      maxShape.NewShape();

      if (s.SegmentCount != 0)
      {
        // Process the Segments
        int iSegment = 0;
        bool bSplineActive = false;
        int iVertexCount = 0;
        Autodesk.Max.MaxPlus.Spline3D spline = null;
        int iSplineStart = 0;
        Vector3 vSplineStart = new Vector3(0.0f, 0.0f, 0.0f);
        int iLastVertex = 0;
        Vector3 vLastVertex = new Vector3(0.0f, 0.0f, 0.0f);
        while (iSegment < s.SegmentCount)
        {
          // Segment type 1 gives a straight line; every other value is treated as a curve.
          SplineKnot.LineType straightLine = (knotTypes[iSegment] == 1) ? SplineKnot.LineType.LineLineType : SplineKnot.LineType.CurveLineType;
          // Material ids are narrowed to ushort for the Max knots.
          ushort materialId = (ushort)materialIdentifiers[iSegment];

          // Pull out the indices to the start and end of the segment
          int indexStart = s.SegmentVertexIndices[iSegment * 2 + 0];
          // Segment k reads its start and end vertex from SegmentVertexIndices[2k] and [2k+1].
          int indexEnd = s.SegmentVertexIndices[iSegment * 2 + 1];
          Vector3 vStart = s.VerticesBuffer[indexStart];
          Vector3 vEnd = s.VerticesBuffer[indexEnd];

          // Default control points to position of the point if there is no access to the control points
          Vector3 controlStart = new Vector3(0.0f, 0.0f, 0.0f);
          Vector3 controlEnd = new Vector3(0.0f, 0.0f, 0.0f);
          // Tangents are offsets from their vertex, not absolute points; the Max control points
          // below are built as vertex plus tangent. With no tangent data both stay zero, which
          // yields corner knots.
          if (!tangentIndices.IsEmpty() && !tangents.IsEmpty())
          {
            controlStart = tangents[tangentIndices[iSegment * 2 + 0]];
            controlEnd = tangents[tangentIndices[iSegment * 2 + 1]];
          }

          // Start a new spline if we just completed a previous spline or if we are starting a new path
          if (bSplineActive && indexStart != iLastVertex)
          {
            // A segment continues the current Max spline only when it starts at the previous
            // segment's end index. Segments (0,1),(1,2) share one spline, while (0,1),(5,6)
            // produce two.
            bSplineActive = false;
          }

          if (!bSplineActive)
          {
            // Set up the new spline
            spline = maxShape.NewSpline();
            iSplineStart = indexStart;
            vSplineStart = vStart;
            // Add Vertices
            SplineKnot.KnotType knotType = SplineKnot.KnotType.BezierKnot;
            if (controlStart.Length() == 0.0f)
            {
              knotType = SplineKnot.KnotType.CornerKnot;
            }

            SplineKnot knot = new SplineKnot(knotType, straightLine, VectorToPoint(vStart), VectorToPoint(vStart), VectorToPoint(controlStart + vStart));
            knot.SetMatID(materialId);
            spline.AddKnot(knot);
            spline.SetLineType(0, straightLine);
            iVertexCount = 1;
            bSplineActive = true;
          }
          else
          {
            // For a continuing spline the last knot already exists, so only its out control,
            // material id and type are updated. A non-zero start tangent promotes it to a Bezier
            // knot; otherwise its type is kept.
            SplineKnot.KnotType prevKnotType = spline.GetKnotType(iVertexCount - 1);
            if (controlStart.Length() > 0.0f)
            {
              prevKnotType = SplineKnot.KnotType.BezierKnot;
            }
            spline.SetKnotType(iVertexCount - 1, prevKnotType);
            spline.SetOutVec(iVertexCount - 1, VectorToPoint(controlStart + vLastVertex));
            spline.SetMatID(iVertexCount - 1, materialId);
          }

          // Check if we are closing the spline
          if (indexEnd == iSplineStart)
          {
            // Trace: segments (0,1),(1,2),(2,0) build knots at vertices 0, 1 and 2 with
            // iVertexCount 3. The third segment ends at 0, the spline's start, so the spline is
            // marked closed and knot 0 receives the in control instead of a duplicate knot.
            if (iVertexCount > 1)
            {
              spline.SetClosed();
              SplineKnot.KnotType prevKnotType = spline.GetKnotType(0);
              if (controlEnd.Length() > 0.0f)
              {
                prevKnotType = SplineKnot.KnotType.BezierKnot;
              }
              spline.SetKnotType(0, prevKnotType);
              spline.SetInVec(0, VectorToPoint(controlEnd + vSplineStart));
              spline.SetLineType(iVertexCount - 1, straightLine);
              spline.SetMatID(iVertexCount - 1, materialId);
            }
            else
            {
              // Zero length spline error case - must add 2 knots with the same position
              Vector3 v = vEnd;
              SplineKnot.KnotType knotType = SplineKnot.KnotType.BezierKnot;
              if (controlEnd.Length() == 0.0f)
              {
                knotType = SplineKnot.KnotType.CornerKnot;
              }

              SplineKnot knot = new SplineKnot(knotType, straightLine, VectorToPoint(v), VectorToPoint(v + controlEnd), VectorToPoint(v));
              spline.AddKnot(knot);
              spline.SetLineType(iVertexCount - 1, straightLine);
            }
            // After either closing branch, the next segment always starts a new Max spline, even
            // if it begins at the same vertex.
            bSplineActive = false;
          }
          else
          {
            // Not closing the path yet, add the knot and keep going
            vLastVertex = vEnd;
            // These record where the next segment must start to continue this spline, and the base
            // point for that segment's out control.
            iLastVertex = indexEnd;
            SplineKnot.KnotType knotType = SplineKnot.KnotType.BezierKnot;
            if (controlEnd.Length() == 0.0f)
            {
              knotType = SplineKnot.KnotType.CornerKnot;
            }

            SplineKnot knot = new SplineKnot(knotType, straightLine, VectorToPoint(vEnd), VectorToPoint(vEnd + controlEnd), VectorToPoint(vEnd));
            spline.AddKnot(knot);
            spline.SetLineType(iVertexCount - 1, straightLine);
            // The id is set on the new knot before the count grows, so the knot carries the id of
            // the segment ending at it until a following segment continuing from it overwrites it.
            spline.SetMatID(iVertexCount, materialId);
            iVertexCount += 1;
          }

          ++iSegment;
        }
      }

      // These run even when SegmentCount is 0, leaving maxShape as a cleared, empty shape.
      maxShape.UpdateSels();
      maxShape.InvalidateGeomCache();
    }

    /// <summary>
    /// Converts shapes to the MCG splines.
    /// </summary>
    /// <param name="maxShape">The MAX shape to convert from.</param>
    public static Spline MaxShapeToMcgSpline(BezierShape maxShape)
    {
      // Count the total number of splines
      int splineCount = maxShape.GetNumSplines();
      // Each Max spline becomes its own MCG Spline with local vertex indices, and
      // Spline.CombineSplines merges them at the end.
      List<Spline> splines = new List<Spline>(splineCount);
      for (int iSpline = 0; iSpline < splineCount; ++iSpline)
      {
        Spline3D maxSpline = maxShape.GetSpline(iSpline);
        int knotCount = maxSpline.KnotCount();
        // Produce the SVertexBuffer from the knots
        List<Vector3> vertices = new List<Vector3>(knotCount);
        // Knot positions become the vertex buffer in order, so vertex k is knot k.
        for (int iKnot = 0; iKnot < knotCount; ++iKnot)
        {
          Vector3 p = PointToVector(maxSpline.GetKnotPoint(iKnot));
          vertices.Add(p);
        }

        List<int> indices = new List<int>(knotCount * 2 - 2);
        List<Vector3> tangents = new List<Vector3>(knotCount * 2 - 2);
        List<int> tangentIndices = new List<int>(knotCount * 2 - 2);
        List<int> types = new List<int>(knotCount - 1);
        List<int> materialIds = new List<int>(knotCount - 1);
        // Segment k joins vertex k and k+1. For three open knots this gives indices [0,1,1,2],
        // four tangents and two types.
        for (int iKnot = 0; iKnot < knotCount; ++iKnot)
        {
          Vector3 p = vertices[iKnot];
          if (iKnot > 0)
          {
            int iSegment = iKnot - 1;

            // We know at this point that what we have is:
            // |-------p1-----p2-----|
            // We need to take p1 and add it to our index buffer, then take p2 and add it to our buffer and save the offsets
            indices.Add(iKnot - 1);
            indices.Add(iKnot);

            // As well as for the tangent offsets
            SplineKnot.KnotType inKnot = maxSpline.GetKnotType(iKnot - 1);
            SplineKnot.KnotType outKnot = maxSpline.GetKnotType(iKnot);

            Vector3 prevOutControl;
            // Tangents are stored relative to their knot (control point minus knot position).
            // Corner knots contribute a zero tangent, which McgSplineToMaxShape turns back into
            // corner knots.
            if (inKnot != SplineKnot.KnotType.CornerKnot)
            {
              prevOutControl = PointToVector(maxSpline.GetOutVec(iKnot - 1)) - vertices[iKnot - 1];
            }
            else
            {
              prevOutControl = new Vector3(0.0f, 0.0f, 0.0f);
            }

            Vector3 currInControl;
            if (outKnot != SplineKnot.KnotType.CornerKnot)
            {
              currInControl = PointToVector(maxSpline.GetInVec(iKnot)) - p;
            }
            else
            {
              currInControl = new Vector3(0.0f, 0.0f, 0.0f);
            }

            // Each segment appends two tangents and two indices pointing at them, so tangent
            // indices run 0, 1, 2, 3, … with no sharing.
            tangentIndices.Add(tangents.Count);
            tangents.Add(prevOutControl);
            tangentIndices.Add(tangents.Count);
            tangents.Add(currInControl);

            SplineKnot.LineType lineType = maxSpline.GetLineType(iSegment);
            // Lines are encoded as 1 and curves as 0, matching the test in McgSplineToMaxShape.
            types.Add((lineType == SplineKnot.LineType.LineLineType) ? 1 : 0);

            materialIds.Add(maxSpline.GetMatID(iSegment));
          }
        }

        // Check to see if we're closed.  If so, add the connecting face
        if (maxSpline.Closed())
        {
          // The closing segment needs at least one existing segment, i.e. at least two knots. It
          // runs from the last knot back to knot 0 and uses the next segment index. For three
          // closed knots it appends [2,0], giving six tangents and three types.
          if (indices.Count > 0)
          {
            int lastSegmentIndex = types.Count;
            // Need to go from the last to the first
            indices.Add(indices.Last());
            indices.Add(indices.First());

            SplineKnot.KnotType inKnot = maxSpline.GetKnotType(knotCount - 1);
            SplineKnot.KnotType outKnot = maxSpline.GetKnotType(0);

            Vector3 prevControl;
            if (inKnot != SplineKnot.KnotType.CornerKnot)
            {
              prevControl = PointToVector(maxSpline.GetOutVec(knotCount - 1)) - vertices[knotCount - 1];
            }
            else
            {
              prevControl = new Vector3(0.0f, 0.0f, 0.0f);
            }

            Vector3 currControl;
            if (outKnot != SplineKnot.KnotType.CornerKnot)
            {
              currControl = PointToVector(maxSpline.GetInVec(0)) - vertices[0];
            }
            else
            {
              currControl = new Vector3(0.0f, 0.0f, 0.0f);
            }

            tangentIndices.Add(tangents.Count);
            tangents.Add(prevControl);
            tangentIndices.Add(tangents.Count);
            tangents.Add(currControl);

            SplineKnot.LineType lineType = maxSpline.GetLineType(lastSegmentIndex);
            types.Add((lineType == SplineKnot.LineType.LineLineType) ? 1 : 0);

            materialIds.Add(maxSpline.GetMatID(lastSegmentIndex));
          }
        }

        Spline spline = new Spline(vertices.ToIArray(), indices.ToIArray(), tangents.ToIArray(), tangentIndices.ToIArray(), types.ToIArray());
        // SetMaterialIDs returns a spline, which is assigned back so the ids are kept.
        spline = spline.SetMaterialIDs(materialIds.ToIArray());
        splines.Add(spline);
      }

      return Spline.CombineSplines(splines.ToIArray());
    }

    /// <summary>
    /// Copies a three-component mapping channel into a Max mapping channel.
    /// </summary>
    private static void GenerateMaxMappingChannel(MappingChannel dest, MeshData.IndirectChannel<Vector3> src, MeshData.IndirectChannel<Vector3> originalSrc = null)
    {
      // A missing or empty source disables the Max channel even when an original is given. This
      // test precedes the identity test, so an empty channel is never skipped.
      if (src == null || src.ChannelDataSize == 0)
      {
        dest.SetEnabled(false);
        return;
      }
      // When the source is the original's channel object, the Max channel is left exactly as it
      // is, including its enabled state.
      if (originalSrc != null && originalSrc == src)
      {
        return;
      }
      dest.SetEnabled(true);
      dest.SetNumTextureVertices(src.Data.Count);
      // Vertices are copied one to one. Faces are read as index triples, so Indices.Count / 3
      // faces are written and leftover indices are ignored; 7 indices give 2 faces.
      for (int i = 0; i < src.Data.Count; i++)
      {
        Vector3 coords = src.Data[i];
        dest.SetTextureVertex(i, coords.X, coords.Y, coords.Z);
      }
      for (int i = 0; i < src.Indices.Count / 3; i++)
      {
        dest.SetTextureFace(i, src.Indices[i * 3], src.Indices[i * 3 + 1], src.Indices[i * 3 + 2]);
      }
    }

    //Special cast for INode
    public static INode GetINodeFromAnimHandle(ulong h)
    {
      // Looks up the animatable by its handle and casts it to INode; the two following methods do
      // the same for Texmap and Mtl.
      return INode._CastFrom(Animatable.GetAnimByHandle(h));
    }

    //Special cast for Texture
    public static Texmap GetTextureMapFromAnimHandle(ulong h)
    {
      return Texmap._CastFrom(Animatable.GetAnimByHandle(h));
    }

    //Special case for Material
    public static MaxPlus.Mtl GetMaterialFromAnimHandle(ulong h)
    {
      return MaxPlus.Mtl._CastFrom(Animatable.GetAnimByHandle(h));
    }

    // Convert the transform from MAX to MCG
    public static Matrix ToXnaMatrix(Matrix3 matrix3)
    {
      // Matrix3 has four rows of three values. Row i fills row i of the XNA matrix with 0
      // appended, and the final element is 1, so the translation row lands in M41..M43.
      return new Matrix(matrix3.GetValue(0, 0), matrix3.GetValue(0, 1), matrix3.GetValue(0,2),0,
                     matrix3.GetValue(1, 0), matrix3.GetValue(1, 1), matrix3.GetValue(1, 2),0,
                        matrix3.GetValue(2, 0), matrix3.GetValue(2, 1), matrix3.GetValue(2, 2),0,
                           matrix3.GetValue(3, 0), matrix3.GetValue(3, 1), matrix3.GetValue(3, 2),1);
    }

    // Convert the transform from MCG to MAX
    public static Matrix3 ToMaxMatrix(Matrix matrix)
    {
      // Only the first three columns of each row are kept. M14, M24, M34 and M44 are dropped, so a
      // projective matrix does not survive a round trip.
      return new Matrix3(
          new Point3(matrix.M11, matrix.M12, matrix.M13),
          new Point3(matrix.M21, matrix.M22, matrix.M23),
          new Point3(matrix.M31, matrix.M32, matrix.M33),
          new Point3(matrix.M41, matrix.M42, matrix.M43)
      );
    }

    // Convert a ray from Max to MCG
    public static Ray ToXnaRay(MaxPlus.Ray maxplusRay)
    {
      // The direction is copied as is, without normalizing.
      return new Ray(PointToVector(maxplusRay.Point), PointToVector(maxplusRay.Direction));
    }

    // Convert a ray from MCG to Max
    public static MaxPlus.Ray ToMaxRay(Ray xnaRay)
    {
      return new MaxPlus.Ray(VectorToPoint(xnaRay.Position), VectorToPoint(xnaRay.Direction));
    }

    // Convert a box from Max to MCG
    public static BoundingBox ToXnaBoundingBox(MaxPlus.Box3 maxplusBox3)
    {
      return new BoundingBox(PointToVector(maxplusBox3.Min), PointToVector(maxplusBox3.Max));
    }

    // Convert a box from MCG to Max
    public static MaxPlus.Box3 ToMaxBox3(BoundingBox xnaBoundingBox)
    {
      return new MaxPlus.Box3(VectorToPoint(xnaBoundingBox.Min), VectorToPoint(xnaBoundingBox.Max));
    }

    /// <summary>
    /// Only exact single flags map: 0x01 to 0, 0x02 to 1, 0x04 to 2 and 0x08 to 3. Any other value,
    /// including 0 or combined flags such as 0x06, returns 0.
    /// </summary>
    public static int MaxMeshSubObjectSelectionLevelToMcg(UInt32 maxMeshSelectionLevel)
    {
      if (maxMeshSelectionLevel == 0x01 /*Object*/) { return 0; }
      if (maxMeshSelectionLevel == 0x02 /*Vertex*/) { return 1; }
      if (maxMeshSelectionLevel == 0x04 /*Edge*/) { return 2; }
      if (maxMeshSelectionLevel == 0x08 /*Face*/) { return 3; }
      return 0;
    }

    public static UInt32 McgMeshSubObjectSelectionLevelToMax(int mcgMeshSelectionLevel)
    {
      //Mesh::SubObjectSelectionLevel::Object 0x01
      //Mesh::SubObjectSelectionLevel::Vertex 0x02
      //Mesh::SubObjectSelectionLevel::Edge 0x04
      //Mesh::SubObjectSelectionLevel::Face 0x08
      if (mcgMeshSelectionLevel < 0 || mcgMeshSelectionLevel > 3) { return 0;/*Object*/ }
      // In range, the MCG level is a bit position: 0 gives 0x01, 1 gives 0x02 and 3 gives 0x08.
      // Values outside 0..3 return 0.
      return (UInt32)(1 << mcgMeshSelectionLevel);
    }

  }
}
