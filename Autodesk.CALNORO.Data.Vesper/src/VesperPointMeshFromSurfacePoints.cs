using System;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Vesper
{
	// =============================================
	// BEGIN EVENT ARGS
	// =============================================

	/// <summary>
	// Event args sent when creating a mesh from a point cloud begins
	/// </summary>
	public class MeshFromSurfacePointsBeginEventArgs
		: EventArgs
	{
		/// <summary>
		/// Both counts are taken before any processing starts, so later events can be compared
		/// against them.
		/// </summary>
		public MeshFromSurfacePointsBeginEventArgs(int pointCount, int faceCount)
		{ PointCount = pointCount; FaceCount = faceCount; }
		/// <summary>
		// Initial count of 3d points
		/// </summary>
		public int PointCount { get; private set; }
		/// <summary>
		// Initial count of faces
		/// </summary>
		public int FaceCount { get; private set; }
	}

	/// <summary>
	// Event args sent when creating a mesh from a point cloud ends
	/// </summary>
	public class MeshFromSurfacePointsEndEventArgs
		: EventArgs
	{
		/// <summary>
		/// PointCount and FaceCount repeat the starting totals, and the remaining counts give what
		/// is left at the end. The difference between the two is how much was consumed or removed.
		/// </summary>
		public MeshFromSurfacePointsEndEventArgs(int pointCount, int faceCount, int remainingPointCount, int remainingFaceCount)
		{ PointCount = pointCount; FaceCount = faceCount; RemainingPointCount = remainingPointCount; RemainingFaceCount = remainingFaceCount; }
		/// <summary>
		// Initial count of 3d points
		/// </summary>
		public int PointCount { get; private set; }
		/// <summary>
		// Remaining count of 3d points
		/// </summary>
		public int RemainingPointCount { get; private set; }
		/// <summary>
		// Initial count of faces
		/// </summary>
		public int FaceCount { get; private set; }
		/// <summary>
		// Remaining count of faces
		/// </summary>
		public int RemainingFaceCount { get; private set; }
	}

	/// <summary>
	// Event args sent when creating a mesh from a point cloud is in progress
	/// </summary>
	public class MeshFromSurfacePointsProgressEventArgs
		: EventArgs
	{
		/// <summary>
		/// CurrentFaceNumber names the face being processed, while CurrentFaceCount gives how many
		/// faces exist at this moment. The two are different values.
		/// </summary>
		public MeshFromSurfacePointsProgressEventArgs(int pointCount, int faceCount, int currentPointCount, int currentFaceCount, int currentFaceNumber)
		{ PointCount = pointCount; FaceCount = faceCount; CurrentPointCount = currentPointCount; CurrentFaceCount = currentFaceCount; CurrentFaceNumber = currentFaceNumber; }
		/// <summary>
		// Initial count of 3d points
		/// </summary>
		public int PointCount { get; private set; }
		/// <summary>
		// Current count of 3d points
		/// </summary>
		public int CurrentPointCount { get; private set; }
		/// <summary>
		// Initial count of faces
		/// </summary>
		public int FaceCount { get; private set; }
		/// <summary>
		// Current count of faces
		/// </summary>
		public int CurrentFaceCount { get; private set; }
		/// <summary>
		// Current face number that is being processed
		/// </summary>
		public int CurrentFaceNumber { get; private set; }
	}

	// =============================================
	// END EVENT ARGS
	// =============================================

	/// <summary>
	// A class that hold the indices that define a face of a triangle for texture coordinates
	/// </summary>
	public class VesperTextureFace
	{
		/// <summary>
		/// These indices point into texture coordinates, not into the point list used by
		/// VesperTriangleFace.
		/// </summary>
		public int IndexA { get; set; }
		public int IndexB { get; set; }
		public int IndexC { get; set; }

		public VesperTextureFace()
		{ }
		public VesperTextureFace(int indexA, int indexB, int indexC)
		{ IndexA = indexA; IndexB = indexB; IndexC = indexC; }
	}

	/// <summary>
	// A class that hold the indices that define a face of a triangle for a point
	/// </summary>
	public class VesperTriangleFace
	{
		public int IndexA { get; set; }
		public int IndexB { get; set; }
		public int IndexC { get; set; }
		/// <summary>
		/// The parameterless constructor and the three-index constructor both leave MaterialId at
		/// zero.
		/// </summary>
		public int MaterialId { get; set; }

		public VesperTriangleFace()
		{ }
		/// <summary>
		/// This constructor leaves MaterialId at zero.
		/// </summary>
		public VesperTriangleFace(int indexA, int indexB, int indexC)
		{ IndexA = indexA; IndexB = indexB; IndexC = indexC; }
		public VesperTriangleFace(int indexA, int indexB, int indexC, int materialId)
		{ IndexA = indexA; IndexB = indexB; IndexC = indexC; MaterialId = materialId; }
	}

	/// <summary>
	// A class that holds the data for a civil 3d pipe
	/// </summary>
	public class VesperCivil3DPipe
	{
		#region Properties
		/// <summary>
		// The Name property of Civil 3D object
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		// The Object Type of the Civil 3D object
		/// </summary>
		public string DisplayName { get; set; }
		/// <summary>
		// The Description property of Civil 3D object
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		// The Part Description property of Civil 3D object
		/// </summary>
		public string PartDescription { get; set; }
		/// <summary>
		// The Part Size Name property of Civil 3D pipe object
		/// </summary>
		public string PartSizeName { get; set; }
		/// <summary>
		// The Part Sub Type property of Civil 3D pipe object
		/// </summary>
		public string PartSubType { get; set; }
		/// <summary>
		// The Start Structure Handle property of Civil 3D pipe object
		/// </summary>
		public string StartStructureHandle { get; set; }
		/// <summary>
		// The End Structure Handle property of Civil 3D pipe object
		/// </summary>
		public string EndStructureHandle { get; set; }
		/// <summary>
		// The HOR Type property of Civil 3D pipe object
		/// </summary>
		public int HORType { get; set; }
		/// <summary>
		// The PSE Type property of Civil 3D pipe object
		/// </summary>
		public int PSEType { get; set; }
		/// <summary>
		// The Flow Direction property of Civil 3D pipe object
		/// </summary>
		public int FlowDirection { get; set; }
		/// <summary>
		// The Flow Direction Method property of Civil 3D pipe object
		/// </summary>
		public int FlowDirectionMethod { get; set; }
		/// <summary>
		/// Start location
		/// </summary>
		public Vec3D StartPoint { get; set; }
		/// <summary>
		/// End location
		/// </summary>
		public Vec3D EndPoint { get; set; }
		/// <summary>
		// The Bearing property of Civil 3D pipe object
		/// </summary>
		public double Bearing { get; set; }
		/// <summary>
		// The Radius property of Civil 3D pipe object
		/// </summary>
		public double Radius { get; set; }
		/// <summary>
		// The Slope property of Civil 3D pipe object
		/// </summary>
		public double Slope { get; set; }
		/// <summary>
		// The Pipe Cross Sectional Shape property of Civil 3D pipe object
		/// </summary>
		public int CrossSectionalShape { get; set; }
		/// <summary>
		// The Pipe Inner Diameter or Width property of Civil 3D pipe object
		/// </summary>
		public double InnerDiameterOrWidth { get; set; }
		/// <summary>
		// The Pipe Inner Height property of Civil 3D pipe object
		/// </summary>
		public double InnerHeight { get; set; }
		/// <summary>
		// The Pipe Outer Diameter or Width property of Civil 3D pipe object
		/// </summary>
		public double OuterDiameterOrWidth { get; set; }
		/// <summary>
		// The Pipe Outer Height property of Civil 3D pipe object
		/// </summary>
		public double OuterHeight { get; set; }
		/// <summary>
		// The Pipe Minimum Cover property of Civil 3D pipe object
		/// </summary>
		public double MinimumCover { get; set; }
		/// <summary>
		// The Pipe Maximum Cover property of Civil 3D pipe object
		/// </summary>
		public double MaximumCover { get; set; }
		/// <summary>
		// The Pipe 2D length property of Civil 3D pipe object, center to center
		/// </summary>
		public double Length2DCenterToCenter { get; set; }
		/// <summary>
		// The Pipe 3D length property of Civil 3D pipe object, center to center
		/// </summary>
		public double Length3DCenterToCenter { get; set; }
		/// <summary>
		// The Pipe 2D length property of Civil 3D pipe object, end to inside
		/// </summary>
		public double Length2DToInsideEdge { get; set; }
		/// <summary>
		// The Pipe 3D length property of Civil 3D pipe object, end to inside
		/// </summary>
		public double Length3DToInsideEdge { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Every property keeps its type default: strings are null rather than empty, numbers are
		/// zero, and StartPoint and EndPoint hold the default Vec3D.
		/// </summary>
		public VesperCivil3DPipe()
		{ }
		#endregion
	}
}
