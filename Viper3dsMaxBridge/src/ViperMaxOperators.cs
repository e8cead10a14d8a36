/*
 * Exposes the host scene's time, nodes, render settings, cameras, particles, shapes and meshes as
 * static functions grouped into nested operator classes, along with bitmap helpers, OpenVDB file
 * access and a Bullet physics world. Most node functions first check the wrapper with
 * NodeOps.IsValidNode, then evaluate the node's world state and convert the host object into a
 * Viper value such as TriMesh, Spline or an XNA Matrix. The mesh setters do not edit the TriMesh
 * they receive: each builds a new TriMesh around mesh data with one channel created or replaced,
 * and face extrusion chains many of these setters one after another. The physics classes keep
 * their state in a World object that ties Bullet objects to lists of rigid bodies and constraints.
 * A world must be created and filled with AddRigidBody and AddConstraint before StepSimulation or
 * ResetWorld is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Autodesk.Max.MaxPlus;
using Autodesk.Max;
using System.Diagnostics;
using Autodesk.Geometry3D;
using Autodesk.Sequences;
using Autodesk.ViperGeometry3D;
using ViperEngine;
using Viper3dsMaxBridge.Resources;
using Bitmap = System.Drawing.Bitmap;
using Ray = Microsoft.Xna.Framework.Ray;
using Spline = Autodesk.Geometry3D.Spline;
using Math = System.Math;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Static container whose nested classes group operators by subject. None of them holds static
    /// fields, so all state lives either in the host scene or in World instances that callers
    /// create and pass back in.
    /// </summary>
    public static class ViperMaxOperators
    {
        /// <summary>
        /// Converts between frames, seconds and the host's integer tick time. Conversions between
        /// frames and seconds pass through an int tick count, so any fraction of a tick is dropped
        /// on the way.
        /// </summary>
        public static class TimeOps
        {
            /// <summary>
            /// Goes from frames to ticks to seconds, so truncation happens first: 2.5 frames
            /// becomes (int)(2.5 * ticksPerFrame) ticks, and only that whole tick count is turned
            /// into seconds.
            /// </summary>
            public static float FramesToSeconds(float frames) { return TicksToSeconds(FramesToTicks(frames)); }
            /// <summary>
            /// Multiplies by the scene's current ticks-per-frame value, so the same frame count
            /// gives a different tick count after the frame rate changes. The int cast truncates
            /// toward zero.
            /// </summary>
            public static int FramesToTicks(float frames) { return (int)(Animation.GetTicksPerFrame() * frames); }
            /// <summary>
            /// Rounds through an integer tick count, so a seconds value that falls between two
            /// ticks comes back as the frame position of whichever tick the host conversion picked.
            /// </summary>
            public static float SecondsToFrames(float seconds) { return TicksToFrames(SecondsToTicks(seconds)); }
            public static int SecondsToTicks(float seconds) { return Autodesk.Max.MaxPlus.MaxPlus.SecsToTicks(seconds); }
            public static float TicksToSeconds(int ticks) { return Autodesk.Max.MaxPlus.MaxPlus.TicksToSecs(ticks); }
            /// <summary>
            /// Float division keeps sub-frame precision: a tick count halfway between two frames
            /// comes back with a .5 fraction rather than being snapped to a frame.
            /// </summary>
            public static float TicksToFrames(int ticks) { return ticks / (float)Animation.GetTicksPerFrame(); }

            /// <summary>
            /// Both range queries return tick times, not frame numbers. Pass them through
            /// TicksToFrames before comparing them with frame counts.
            /// </summary>
            public static int AnimationStartTime() { return Animation.GetStartTime(); }
            public static int AnimationPlaybackEnd() { return Animation.GetEndTime(); }
        }

        // ****************************************************************************************************
        // UTILITY
        public static class UtilityOps
        {
            /// <summary>
            /// Returns a soft falloff weight from the distance to a center. Worked example with
            /// falloff 10, bubble 0 and pinch 0: distance 0 gives a = 1 and weight 1; distance 5
            /// gives a = 0.5 and (0 + 0.75 * 1) * 0.5 + 0.5 * 0.25 = 0.5; distance 12 is beyond the
            /// falloff and gives 0.
            /// </summary>
            public static float AffectRegion(float distance, float falloff, float bubble, float pinch)
            {
                if (distance > falloff) return 0f;
                // a is the normalized closeness: 1 at the center and 0 at exactly the falloff
                // distance.
                var a = (falloff - distance) / falloff;
                var asq = a * a;
                var omA = 1f - a;
                // A cubic in a. Bubble scales the 3a(1-a)^2 term, pinch lowers the 3a^2(1-a) term,
                // and a^3 always contributes. At a = 1 both shaped terms are multiplied by zero,
                // so the center weight is 1 whatever bubble and pinch are.
                return (((3f * a * bubble) * omA) + ((3f * asq) * (1f - pinch))) * omA + a * asq;
            }
            /// <summary>
            /// Writes x.ToString() through Core.WriteLine and returns x unchanged, so it can be
            /// placed inside a chain of calls to observe an intermediate value. A null x throws
            /// when ToString is called.
            /// </summary>
            [NotMappable]
            public static T Print<T>(T x) { Core.WriteLine(x.ToString()); return x; }
            /// <summary>
            /// Runs the text as a dynamic script source and returns the raw FPValue. The FPValueTo*
            /// helpers below unpack it, and each of them assumes the value holds the matching type.
            /// </summary>
            public static FPValue EvalMAXScript(string s) { return Core.EvalMAXScript(s, ScriptSource.Type.Dynamic); }

            // Convert an FP return value to an int (assuming the FP value contains an int)
            public static int FPValueToInt(FPValue v) { return v.GetInt(); }
            // Convert an FP return value to a bool (assuming the FP value contains a bool)
            public static bool FPValueToBool(FPValue v) { return v.GetBool(); }
            // Convert an FP return value to a node (assuming the FP value contains a node)
            public static INode FPValueToNode(FPValue v) { return v.GetNode(); }
            // Convert an FP return value to a float (assuming the FP value contains a float)
            public static float FPValueToFloat(FPValue v) { return v.GetFloat(); }
            // Convert an FP return value to a texture (assuming the FP value contains a texture)
            public static Texmap FPValueToTexmap(FPValue v) { return v.GetTexmap(); }
            // Convert an FP return value to a material (assuming the FP value contains a material)
            public static Mtl FPValueToMtl(FPValue v) { return v.GetMtl(); }
            // Convert an FP return value to a Vector3 (assuming the FP value contains a point3)
            public static Vector3 FPValueToVector3(FPValue v) { var p = v.GetPoint3(); return new Vector3(p.X, p.Y, p.Z); }
            // Convert an FP return value to a Xna matrix (assuming the FP value contains a matrix3)
            public static Matrix FPValueToMatrix(FPValue v) { return Converters.ToXnaMatrix(v.GetMatrix3()); }
            // Convert an FP return value to a string (assuming the FP value contains a string)
            public static string FPValueToString(FPValue v) { return v.GetStr().__str__(); }


            // ****************************************************************************************************
            // CONVERTERS
            public static FPValue FPValueFromINode(INode x)
            {
                // Wraps a single node in a new FPValue, the reverse of FPValueToNode. This lets a
                // node be handed back to calls that take FPValue arguments.
                var fpvaluearray = new FPValue();
                fpvaluearray.Set(x);
                return fpvaluearray;
            }
            // ****************************************************************************************************
        }

        // ****************************************************************************************************
        // NODE
        public static class NodeOps
        {
            /// <summary>
            /// Fetched from the host on every call. IsSceneRoot compares underlying pointers with
            /// _IsSamePtr rather than comparing wrapper references.
            /// </summary>
            public static INode SceneRoot() { return Core.GetRootNode(); }
            public static bool IsSceneRoot(INode node) { return IsValidNode(node) && node._IsSamePtr(SceneRoot()); }

            /// <summary>
            /// Returns direct children only. An invalid or null node yields an empty array instead
            /// of throwing, unlike ParentNode.
            /// </summary>
            public static IArray<INode> ChildNodes(INode node)
            {
                if (IsValidNode(node)) return node.Children.ToIArray();
                return ImmutableArray.Create<INode>();
            }

            /// <summary>
            /// Throws for an invalid node instead of returning null. For the scene root it returns
            /// whatever the host reports as its parent.
            /// </summary>
            public static INode ParentNode(INode node)
            {
                if (IsValidNode(node))
                    return node.Parent;

                // Reports the offending parameter through reflection on the current method. The
                // same pattern recurs throughout the class, with a parameter index that selects
                // which argument is named.
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// A node counts as valid only when it is non-null and its wrapper still refers to a
            /// live host object. Nearly every NodeOps member gates on this check before touching
            /// the node.
            /// </summary>
            public static bool IsValidNode(INode node) { return node != null && node._IsValidWrapper(); }

            /// <summary>
            /// Depth-first, post-order walk: each child's whole subtree is yielded before the node
            /// itself. For a root R with children A (which has child A1) and B, the order is A1, A,
            /// B, R. Recursion depth follows tree depth, and no validity check is made.
            /// </summary>
            private static IEnumerable<INode> _NodeTreeGenerator(INode node)
            {
                foreach (var child in node.Children)
                    foreach (var y in _NodeTreeGenerator(child))
                        yield return y;
                yield return node;
            }

            /// <summary>
            /// Materializes the post-order walk, so the node passed in is always the last element
            /// of the result.
            /// </summary>
            public static IArray<INode> NodeTree(INode node) { return _NodeTreeGenerator(node).ToIArray(); }

            /// <summary>
            /// The result includes the scene root itself as its final entry, after every other
            /// node.
            /// </summary>
            public static IArray<INode> AllNodes() { return NodeTree(SceneRoot()); }

            /// <summary>
            /// All six clone helpers share one shape: each forwards to the host create call of the
            /// matching name and throws ViperNullArgumentException when the node is invalid.
            /// </summary>
            public static INode CloneAsInstance(INode node)
            {
                if (IsValidNode(node)) return node.CreateInstance();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            public static INode CloneAsCopy(INode node)
            {
                if (IsValidNode(node)) return node.CreateCopy();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            public static INode CloneAsReference(INode node)
            {
                if (IsValidNode(node)) return node.CreateReference();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            public static INode CloneTreeAsInstance(INode node)
            {
                if (IsValidNode(node)) return node.CreateTreeInstance();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            public static INode CloneTreeAsCopy(INode node)
            {
                if (IsValidNode(node)) return node.CreateTreeCopy();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            public static INode CloneTreeAsReference(INode node)
            {
                if (IsValidNode(node)) return node.CreateTreeReference();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            /// <summary>
            /// Throws only when the child is invalid. An invalid or null parent is silently
            /// skipped, and the child comes back unchanged in that case.
            /// </summary>
            public static INode SetParent(INode child, INode parent)
            {
                if (IsValidNode(child))
                {
                    if (IsValidNode(parent)) child.Parent = parent;
                    return child;
                }
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }
            /// <summary>
            /// An invalid node yields an empty string, so an empty result cannot tell an unnamed
            /// node from a missing one.
            /// </summary>
            public static string NodeName(INode node)
            {
                if (IsValidNode(node)) return node.Name;
                return "";
            }
            /// <summary>
            /// Passes the name straight to the host lookup and returns the result without checking
            /// it. Other NodeOps members apply their own IsValidNode checks when they receive it.
            /// </summary>
            public static INode NodeFromName(string s) { return INode.GetINodeByName(s); }

            /// <summary>
            /// Evaluates the node's world state and asks whether that object can convert to a
            /// triangle mesh. The query returns an int, and any non-zero value counts as yes.
            /// </summary>
            public static bool CanGetMeshFromNode(INode n)
            {
                if (IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper()) return false;
                    return evalObj.CanConvertToType(ClassIds.TriMeshGeometry) != 0;
                }
                return false;
            }

            /// <summary>
            /// Follows the same checks as CanGetMeshFromNode but returns TriMesh.EmptyMesh on every
            /// failure, so callers never receive null from this method.
            /// </summary>
            public static TriMesh MeshFromNode(INode n)
            {

                if (!IsValidNode(n)) return TriMesh.EmptyMesh;
                var evalObj = n.EvalWorldState().Getobj();
                if (!evalObj._IsValidWrapper() || evalObj.CanConvertToType(ClassIds.TriMeshGeometry) == 0) return TriMesh.EmptyMesh;
                // The conversion may return the evaluated object itself or a separate converted
                // tri object. The pointer test below tells the two cases apart.
                var tri_object = evalObj.AsTriObject();
                if (tri_object == null || !tri_object._IsValidWrapper()) return TriMesh.EmptyMesh;
                // The mesh is converted into a TriMesh before any deletion takes place.
                var result = Converters.MaxMeshToTriMesh(tri_object.GetMesh());
                // Deletes the tri object only when it differs from the evaluated object, so a
                // conversion result is cleaned up while the node's own evaluated object is left
                // alone.
                if (!tri_object._IsSamePtr(evalObj)) tri_object.DeleteMe();
                return result;
            }

            /// <summary>
            /// Replaces the scene selection. The old selection is always cleared first, null
            /// entries are skipped, and an empty array leaves nothing selected. The input array is
            /// returned unchanged so calls can be chained.
            /// </summary>
            public static IArray<INode> SelectNodes(IArray<INode> array)
            {
                SelectionManager.ClearNodeSelection();
                var nodeTab = new INodeTab();
                foreach (var node in array.ToEnumerable())
                    if (node != null) nodeTab.Append(node, true);

                // Tests the input count rather than the tab count, so an array holding only nulls
                // still calls SelectNodeTab, with an empty tab.
                if (array.Count > 0) SelectionManager.SelectNodeTab(nodeTab, true);

                return array;
            }

            /// <summary>
            /// Takes a snapshot of the selection at the moment of the call. Later selection changes
            /// do not affect the returned array.
            /// </summary>
            public static IArray<INode> Current_SceneNode_Selection() { return ImmutableArray.Create(SelectionManager.Nodes); }

            /// <summary>
            /// Reports false for invalid nodes and invalid evaluated objects instead of throwing,
            /// and otherwise defers to the object's own shape test.
            /// </summary>
            public static bool CanGetShapeFromNode(INode n)
            {
                if (IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper()) return false;
                    return evalObj.IsShapeObject();
                }
                else { return false; }
            }

            /// <summary>
            /// Unlike the mesh path, failures throw. An invalid object or a non-shape throws with a
            /// formatted message naming the node, while an invalid node or a null AsShapeObject
            /// result throws ViperNullArgumentException.
            /// </summary>
            public static ShapeObject ShapeFromNode(INode n)
            {
                if (IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper())
                    {
                        throw new Exception(string.Format(Resource.NodeHasInvalidObject, n.Name));
                    }
                    if (!evalObj.IsShapeObject())
                    {
                        throw new Exception(string.Format(Resource.UnableToConvertedNodeToShape, n.Name));
                    }

                    var retShape = evalObj.AsShapeObject();
                    if (retShape != null) return retShape;
                }

                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// Same structure as CanGetShapeFromNode, using the object's particle-system test
            /// instead of the shape test.
            /// </summary>
            public static bool CanGetParticlesFromNode(INode n)
            {
                if (IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper()) return false;
                    return evalObj.IsParticleSystem();
                }
                else { return false; }
            }

            /// <summary>
            /// Uses the same checks as ShapeFromNode, then calls Evaluate on the particle object
            /// for the given node and tick time before returning it. The ParticleOps queries
            /// therefore read the state evaluated at that time.
            /// </summary>
            public static ParticleObject ParticlesFromNode(INode n, int time)
            {
                if (IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper())
                    {
                        throw new Exception(string.Format(Resource.NodeHasInvalidObject, n.Name));
                    }
                    if (!evalObj.IsParticleSystem())
                    {
                        throw new Exception(string.Format(Resource.UnableToConvertedNodeToShape, n.Name));
                    }

                    var ret = evalObj.AsParticleObject();
                    if (ret != null)
                    {
                        ret.Evaluate(n, time);
                        return ret;
                    }

                }
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// Makes no type test before the cast. When the evaluated object is not a camera,
            /// _CastFrom yields null and control falls through to the null-argument exception.
            /// </summary>
            public static CameraObject CameraFromNode(INode node)
            {
                if (IsValidNode(node))
                {
                    var evalObj = node.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper())
                    {
                        throw new Exception(string.Format(Resource.NodeHasInvalidObject, node.Name));
                    }

                    var retCamera = CameraObject._CastFrom(evalObj);
                    if (retCamera != null) return retCamera;
                }

                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// An invalid node yields the zero vector rather than an exception.
            /// </summary>
            public static Vector3 ObjectOffsetPosition(INode node)
            {
                if (IsValidNode(node)) return Converters.PointToVector(node.GetObjOffsetPosition());
                return new Vector3();
            }
            /// <summary>
            /// Validates the node before writing. The returned node is the same object, so calls
            /// can be chained.
            /// </summary>
            public static INode SetObjectOffsetPosition(INode node, Vector3 offset)
            {
                if (!IsValidNode(node))
                    throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);

                node.SetObjOffsetPosition(Converters.VectorToPoint(offset));
                return node;
            }

            /// <summary>
            /// Converts the host point to an XNA vector. An invalid node gives the zero vector,
            /// while the setter below throws instead.
            /// </summary>
            public static Vector3 NodePosition(INode node)
            {
                if (IsValidNode(node)) return Converters.PointToVector(node.Position);
                return new Vector3();
            }
            /// <summary>
            /// Writes the converted point into the node's position and returns the same node.
            /// </summary>
            public static INode SetNodePosition(INode node, Vector3 v)
            {
                if (IsValidNode(node))
                {
                    node.Position = Converters.VectorToPoint(v);
                    return node;
                }

                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// An invalid node yields identity instead of throwing, so a result of identity cannot
            /// distinguish a missing node from an untransformed one.
            /// </summary>
            public static Matrix WorldTransform(INode node)
            {
                if (IsValidNode(node)) return Converters.ToXnaMatrix(node.GetWorldTM());
                return Matrix.Identity;
            }
            public static Matrix LocalTransform(INode node)
            {
                if (IsValidNode(node)) return Converters.ToXnaMatrix(node.GetLocalTM());
                return Matrix.Identity;
            }
            /// <summary>
            /// Returns the host object matrix from GetObjTMBeforeWSM. ObjectTransform below uses
            /// GetObjTMAfterWSM, and both give identity for an invalid node.
            /// </summary>
            public static Matrix ObjectTransformBeforeWSM(INode node)
            {
                if (IsValidNode(node)) return Converters.ToXnaMatrix(node.GetObjTMBeforeWSM());
                return Matrix.Identity;
            }
            public static Matrix ObjectTransform(INode node)
            {
                if (IsValidNode(node)) return Converters.ToXnaMatrix(node.GetObjTMAfterWSM());
                return Matrix.Identity;
            }
            /// <summary>
            /// Converts the XNA matrix to a host matrix and assigns it to the node's transform.
            /// Throws for an invalid node.
            /// </summary>
            public static INode SetNodeTransform(INode node, Matrix matrix)
            {
                if (IsValidNode(node))
                {
                    node.Transform = Converters.ToMaxMatrix(matrix);
                    return node;
                }
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// Converts the XNA ray to a host ray, intersects it with the node, and converts the
            /// result back. Item1 is the returned ray; Item2 is true only when that ray's position
            /// lies more than float.Epsilon from the input ray's origin.
            /// </summary>
            public static Tuple<Ray, bool> NodeIntersectsRay(INode node, Ray ray)
            {
                if (IsValidNode(node))
                {
                    var retRay = Converters.ToXnaRay(node.IntersectRay(Converters.ToMaxRay(ray)));
                    var dist = Vector3.Distance(ray.Position, retRay.Position);
                    // If the distance of the point to the original point of the ray is greater than 0, we have an intersection
                    return Tuple.Create(retRay, dist>(float.Epsilon));
                }
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// Casts the maker to a ReferenceTarget and returns its dependent node. A maker that
            /// does not cast raises the null-argument exception naming obj.
            /// </summary>
            public static INode FindDependentNode(ReferenceMaker obj)
            {
                var refTarget = ReferenceTarget._CastFrom(obj);
                if (refTarget != null) return refTarget.FindDependentNode();
                throw new ViperNullArgumentException(MethodBase.GetCurrentMethod(), MethodBase.GetCurrentMethod().GetParameters()[0]);
            }

            /// <summary>
            /// Creates a new tri object, wraps it in a scene node, and then fills that object's
            /// mesh from the TriMesh. The two validity checks throw resource-text exceptions before
            /// any mesh data is written.
            /// </summary>
            public static INode CreateEditableMesh(TriMesh mesh)
            {
                var node = Factory.CreateNewTriObject();
                if (node == null || !node._IsValidWrapper()) throw new Exception(Resource.UnableToCreateEditableMesh);
                var nodeCheck = Factory.CreateNode(node);
                if (nodeCheck == null || !nodeCheck._IsValidWrapper()) throw new Exception(Resource.UnableToCreateNode);
                var maxMesh = node.GetMesh();
                // Writes the TriMesh into the host mesh owned by the new object; the third
                // argument is passed as null.
                Converters.TriMeshToMaxMesh(mesh, maxMesh, null);
                // Sent after the mesh is filled, so the host registers the object's new contents.
                node.NotifyChanged();
                return nodeCheck;
            }

            /// <summary>
            /// Runs func with the host time context set to time, and the finally block always
            /// restores the previous context, whether func succeeds or throws. Any exception is
            /// swallowed and default(T) is returned: null for reference types, 0 for numbers.
            /// </summary>
            public static T AtTimeContext<T>(int time, Func<T> func)
            {
                var originalTime = Core.GetCurrentTimeContext();
                try
                {
                    Core.SetCurrentTimeContext(time);
                    var val = func();
                    // Returning from inside try still runs the finally block, so the original time
                    // context is also restored on success.
                    return val;
                }
                catch (Exception)
                {
                }
                finally
                {
                    Core.SetCurrentTimeContext(originalTime);
                }
                return default(T);
            }

            /// <summary>
            /// Uses the same save, set and restore pattern as AtTimeContext, specialized so that a
            /// failure yields TriMesh.EmptyMesh instead of null.
            /// </summary>
            public static TriMesh MeshFromNodeAtTime(INode n, int time)
            {
                var originalTime = Core.GetCurrentTimeContext();
                try
                {
                    Core.SetCurrentTimeContext(time);
                    var val = NodeOps.MeshFromNode(n);
                    return val;
                }
                catch (Exception)
                {
                }
                finally
                {
                    Core.SetCurrentTimeContext(originalTime);
                }
                return TriMesh.EmptyMesh;
            }

            /// <summary>
            /// An invalid node skips the time switch entirely. Identity is returned for an invalid
            /// node or when the query throws.
            /// </summary>
            public static Matrix WorldTransformAtTime(INode node, int time)
            {
                if (IsValidNode(node))
                {
                    var originalTime = Core.GetCurrentTimeContext();
                    try
                    {
                        Core.SetCurrentTimeContext(time);
                        var val = NodeOps.WorldTransform(node);
                        return val;
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        Core.SetCurrentTimeContext(originalTime);
                    }
                }
                return Matrix.Identity; 
            }
        }
        // ****************************************************************************************************

        // ****************************************************************************************************
        // RENDER SETTINGS
        public static class RenderOps
        {
            /// <summary>
            /// Render width, height and pixel aspect are read fresh from the current render
            /// settings on every call and returned as floats.
            /// </summary>
            public static float RenderSettingsWidth() { return RenderSettings.GetWidth(); }
            public static float RenderSettingsHeight() { return RenderSettings.GetHeight(); }
            public static float RenderSettingsPixelAspectRatio() { return RenderSettings.GetPixelAspectRatio(); }
            /// <summary>
            /// Image aspect is width times pixel aspect over height. For example, 1920 by 1080 with
            /// pixel aspect 1 gives 1.777..., and a pixel aspect of 2 doubles it.
            /// </summary>
            public static float RenderSettingsAspectRatio() { return RenderSettingsWidth() * RenderSettingsPixelAspectRatio() / RenderSettingsHeight(); }
        }
        // ****************************************************************************************************

        // ****************************************************************************************************
        // CAMERA
        public static class CameraOps
        {
            /// <summary>
            /// A null camera yields 0. Otherwise the value is returned as the host's GetFOV reports
            /// it.
            /// </summary>
            public static float FieldOfView(CameraObject camera)
            {
                if (camera != null) return camera.GetFOV();
                return 0;
            }
        }
        // ****************************************************************************************************

        // ****************************************************************************************************
        // PARTICLES
        public static class ParticleOps
        {
            /// <summary>
            /// Any failure, including a null particle object, yields 0 because the catch block
            /// takes every exception.
            /// </summary>
            public static int ParticleCount(ParticleObject particle)
            {
                try
                {
                    return particle.GetNumParticles();
                }
                catch (Exception)
                {
                }
                return 0;
            }

            /// <summary>
            /// Counts live particles, which can be fewer than ParticleCount. Failures give 0 in the
            /// same way.
            /// </summary>
            public static int LiveParticleCount(ParticleObject particle)
            {
                try
                {
                    return particle.GetNumLiveParticles();
                }
                catch (Exception)
                {
                }
                return 0;
            }

            /// <summary>
            /// Builds one vector per particle index, from 0 to the count minus 1, converting each
            /// host point. If an exception is caught here, the result is an empty array.
            /// </summary>
            public static IArray<Vector3> ParticlePositions(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i => Converters.PointToVector(particle.GetParticlePosition(i)));
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Vector3>();
            }

            /// <summary>
            /// Per-particle velocities, indexed like ParticlePositions and falling back to an empty
            /// array in the same way.
            /// </summary>
            public static IArray<Vector3> ParticleVelocities(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i => Converters.PointToVector(particle.GetParticleVelocity(i)));
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Vector3>();
            }

            /// <summary>
            /// Per-particle orientations, converted from host points to vectors in particle index
            /// order.
            /// </summary>
            public static IArray<Vector3> ParticleOrientations(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i => Converters.PointToVector(particle.GetParticleOrientation(i)));
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Vector3>();
            }

            /// <summary>
            /// One XNA matrix per particle, converted from the host's per-particle transform.
            /// </summary>
            public static IArray<Matrix> ParticleTMs(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i => Converters.ToXnaMatrix(particle.GetParticleTM(i)));
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Matrix>();
            }

            /// <summary>
            /// Each entry pairs the spin axis, as a vector, with the spin angle exactly as the host
            /// reports it.
            /// </summary>
            public static IArray<Tuple<Vector3, float>> ParticleSpins(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i =>
                    {
                        var spinInfo = particle.GetParticleSpin(i);
                        return Tuple.Create(Converters.PointToVector(spinInfo.Axis), spinInfo.Angle);
                    });
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Tuple<Vector3, float>>();
            }

            /// <summary>
            /// Enumerable.Range followed by ToIArray forces every per-particle query to run inside
            /// the try. A failure on any particle is written to Trace, and the whole result becomes
            /// empty.
            /// </summary>
            public static IArray<bool> ParticleSelections(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleSelected(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle selection information: " + e.Message);
                }
                return ImmutableArray.Create<bool>();
            }

            /// <summary>
            /// Ages come back as the host's integer values. A failure is written to Trace and
            /// yields an empty array.
            /// </summary>
            public static IArray<int> ParticleAges(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleAge(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle ages: " + e.Message);
                }
                return ImmutableArray.Create<int>();
            }

            /// <summary>
            /// Lifespans use the same materialize-inside-try and trace-on-failure pattern as
            /// ParticleAges.
            /// </summary>
            public static IArray<int> ParticleLifespans(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleLifespan(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle lifespans: " + e.Message);
                }
                return ImmutableArray.Create<int>();
            }

            /// <summary>
            /// Group times use the same pattern: one int per particle, or an empty array after a
            /// traced failure.
            /// </summary>
            public static IArray<int> ParticleGroupTime(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleGroupTime(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle group time: " + e.Message);
                }
                return ImmutableArray.Create<int>();
            }

            /// <summary>
            /// One scalar size per particle. ParticleXYZSizes below gives per-axis sizes instead.
            /// </summary>
            public static IArray<float> ParticleSizes(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleSize(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle sizes: " + e.Message);
                }
                return ImmutableArray.Create<float>();
            }

            /// <summary>
            /// Per-axis particle sizes as vectors, falling back to an empty array without tracing.
            /// </summary>
            public static IArray<Vector3> ParticleXYZSizes(ParticleObject particle)
            {
                try
                {
                    return ImmutableArray.Range(particle.GetNumParticles()).Select(i => Converters.PointToVector(particle.GetParticleXYZSize(i)));
                }
                catch (Exception)
                {
                }
                return ImmutableArray.Create<Vector3>();
            }

            /// <summary>
            /// One tension value per particle. Failures are written to Trace and yield an empty
            /// array.
            /// </summary>
            public static IArray<float> ParticleTension(ParticleObject particle)
            {
                try
                {
                    return Enumerable.Range(0, particle.GetNumParticles()).Select(i => particle.GetParticleTension(i)).ToIArray();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error when getting particle tensions: " + e.Message);
                }
                return ImmutableArray.Create<float>();
            }
        }
        // ****************************************************************************************************

        // ****************************************************************************************************
        // SHAPE
        public static class ShapeOps
        {

            /// <summary>
            /// Samples curve 0 of the shape at amount clamped into [0,1] with normalized
            /// interpolation, so -0.3 becomes 0 and 1.7 becomes 1. A null shape yields the zero
            /// vector.
            /// </summary>
            public static Vector3 LerpOnCurve(ShapeObject shape, float amount)
            {
                if (shape == null) return Vector3.Zero;
                if (amount < 0) amount = 0f;
                if (amount > 1) amount = 1f;
                return Converters.PointToVector(shape.InterpCurve3D(0, amount, Autodesk.Max.MaxPlus.Constants.SplineInterpNormalized));
            }

            /// <summary>
            /// Same clamping as LerpOnCurve, but on the chosen curve. curveIndex is passed to the
            /// host without a range check here.
            /// </summary>
            public static Vector3 LerpACurveInShapeObject(ShapeObject shape, float amount, int curveIndex)
            {
                if (shape == null) return Vector3.Zero;
                if (amount < 0) amount = 0f;
                if (amount > 1) amount = 1f;
                return Converters.PointToVector(shape.InterpCurve3D(curveIndex, amount, Autodesk.Max.MaxPlus.Constants.SplineInterpNormalized));
            }

            /// <summary>
            /// Counts curves at the current time context, so wrapping the call in
            /// NodeOps.AtTimeContext counts them at another time.
            /// </summary>
            public static int CurvesInShape(ShapeObject shape)
            {
                return shape.GetNumberOfCurves(Core.GetCurrentTimeContext());
            }
        }
        // ****************************************************************************************************

        // ****************************************************************************************************
        // GEOMETRY
        public static class GeometryOps
        {
            // ****************************************************************************************************
            // MESH
            public static IArray<Vector3> FaceNormals(TriMesh mesh)
            {
                // Wraps the mesh data in MaxMeshData to reach its typed channels. Unlike the other
                // getters here, a missing channel returns null rather than a default-filled array.
                var data = new MaxMeshData(mesh.MeshData);
                if (data.FaceNormals != null) return data.FaceNormals.Data;
                return null;
            }

            public static IArray<int> MaterialIds(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.MaterialIds != null) return data.MaterialIds.Data;
                // When the channel is absent the result is one zero per face; for example, a
                // 12-face mesh gives twelve zeros.
                return ImmutableArray.Repeat(0, mesh.NumFaces);
            }

            public static IArray<int> SmoothingGroups(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.SmoothingGroups != null) return data.SmoothingGroups.Data;
                // As with material ids, a missing channel gives one zero per face.
                return ImmutableArray.Repeat(0, mesh.NumFaces);
            }

            /// <summary>
            /// Channel ids 0 through 100 inclusive are accepted and all others throw. A missing
            /// channel returns null rather than an empty array.
            /// </summary>
            public static IArray<float> PerVertexData(TriMesh mesh, int id)
            {
                if (id < 0 || id > 100)
                {
                    throw new Exception(Resource.PerVertexDataChannelIDOutOfRange);
                }
                var data = new MaxMeshData(mesh.MeshData);
                if (data.GetPerVertexDataChannel(id) != null)
                {
                    return data.GetPerVertexDataChannel(id).Data;
                }

                return null;
            }

            public static IArray<bool> VisibleEdges(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.VisibleEdges != null) return data.VisibleEdges.Data;
                // When the channel is absent, every edge is reported visible, one entry per edge.
                return ImmutableArray.Repeat(true, mesh.NumEdges);
            }

            public static IArray<bool> VertexSelection(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.VertexSelection != null) return data.VertexSelection.Data;
                // Absent selection channels default to all false, sized by vertex, edge or face
                // count respectively.
                return ImmutableArray.Repeat(false, mesh.NumVertices);
            }

            public static IArray<bool> EdgeSelection(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.EdgeSelection != null) return data.EdgeSelection.Data;
                return ImmutableArray.Repeat(false, mesh.NumEdges);
            }

            public static IArray<bool> FaceSelection(TriMesh mesh)
            {
                var data = new MaxMeshData(mesh.MeshData);
                if (data.FaceSelection != null) return data.FaceSelection.Data;
                return ImmutableArray.Repeat(false, mesh.NumFaces);
            }

            /// <summary>
            /// Returns a new TriMesh whose data has the "Material ID" topology channel created or
            /// replaced. The array length is not checked against the face count here.
            /// </summary>
            public static TriMesh SetMaterialIds(TriMesh mesh, IArray<int> materialIds)
            {
                return new TriMesh(
                    mesh.MeshData.CreateAndAssignChannel("Material ID", MeshData.ChannelType.Topology, materialIds));
            }

            /// <summary>
            /// Smoothing groups are stored as a topology channel, like material ids, one entry per
            /// face.
            /// </summary>
            public static TriMesh SetSmoothingGroups(TriMesh mesh, IArray<int> smoothingGroups)
            {
                return new TriMesh(
                    mesh.MeshData.CreateAndAssignChannel("Smoothing group", MeshData.ChannelType.Topology,
                        smoothingGroups));
            }

            /// <summary>
            /// Uses the same 0 to 100 id range as PerVertexData and takes the channel name from
            /// MaxMeshData, so the two methods address the same channel.
            /// </summary>
            public static TriMesh SetPerVertexData(TriMesh mesh, int id, IArray<float> data)
            {
                if (id < 0 || id > 100)
                {
                    throw new Exception(Resource.PerVertexDataChannelIDOutOfRange);
                }
                return new TriMesh(
                    mesh.MeshData.CreateAndAssignChannel(MaxMeshData.GetPerVertexDataChannelName(id), MeshData.ChannelType.PerVertex, data));
            }
            
            /// <summary>
            /// Stores the flags as a per-edge channel. Mesh_Hide_Edges_by_Corner_Angle and Extrude
            /// both produce three flags per face for it.
            /// </summary>
            public static TriMesh SetVisibleEdges(TriMesh mesh, IArray<bool> edgeVisibility)
            {
                return new TriMesh(mesh.MeshData.CreateAndAssignChannel("Visible edge", MeshData.ChannelType.PerEdge,
                    edgeVisibility));
            }

            /// <summary>
            /// Delegates to Mesh_Hide_Edges_by_Corner_Angle with a fixed threshold in radians.
            /// </summary>
            public static TriMesh Mesh_Hide_Diagonal_Edges(TriMesh mesh)
            {
                return Mesh_Hide_Edges_by_Corner_Angle(mesh, 1.5697963f);
            }

            /// <summary>
            /// Rebuilds the visible-edge channel from corner angles. An edge is hidden only when
            /// both of its end corners are sharper than radians. An empty mesh is returned as is.
            /// </summary>
            public static TriMesh Mesh_Hide_Edges_by_Corner_Angle(TriMesh mesh, float radians)
            {
                if (Autodesk.ViperGeometry3D.ViperGeometryOps.TriMeshOps.Mesh_Is_Empty(mesh)) return mesh;

                // Produces three flags per face in face order, matching edge id faceId * 3 + k,
                // where edge k runs from corner k to corner (k + 1) mod 3.
                var visibleEdges = Enumerable.Range(0, mesh.NumFaces).SelectMany(faceId =>
                {
                    var face = mesh.GetFace(faceId);

                    var angleOfCorner = Enumerable.Range(0, 3).Select(i => face.AngleOfCorner(i)).ToArray();

                    return new[] { new[] { angleOfCorner[0], angleOfCorner[1] },
                                   new[] { angleOfCorner[1], angleOfCorner[2] },
                                   new[] { angleOfCorner[2], angleOfCorner[0] } }.Select(eV => 
                    {
                        // Worked example with threshold 1.0 and corner angles 1.57, 0.79, 0.79:
                        // edge 0 (corners 0 and 1) stays visible, edge 1 (corners 1 and 2) is
                        // hidden, and edge 2 (corners 2 and 0) stays visible.
                        var isVisible = !(eV[0] < radians) || !(eV[1] < radians);
                        return isVisible;
                    });
                });

                var visCore = visibleEdges.ToIArray();

                return SetVisibleEdges(mesh, visCore);
            }

            /// <summary>
            /// Vertex selection is stored as a per-vertex channel, so it must hold one flag per
            /// vertex.
            /// </summary>
            public static TriMesh SetVertexSelection(TriMesh mesh, IArray<bool> vertexSelection)
            {
                return new TriMesh(mesh.MeshData.CreateAndAssignChannel("Vertex selection", MeshData.ChannelType.PerVertex,
                    vertexSelection));
            }

            public static TriMesh SetEdgeSelection(TriMesh mesh, IArray<bool> edgeSelection)
            {
                return new TriMesh(mesh.MeshData.CreateAndAssignChannel("Edge selection", MeshData.ChannelType.PerEdge,
                    edgeSelection));
            }

            /// <summary>
            /// Face selection is stored as a topology channel, like material ids and smoothing
            /// groups.
            /// </summary>
            public static TriMesh SetFaceSelection(TriMesh mesh, IArray<bool> faceSelection)
            {
                return new TriMesh(mesh.MeshData.CreateAndAssignChannel("Face selection", MeshData.ChannelType.Topology,
                    faceSelection));
            }

            /// <summary>
            /// Returns the channel's buffer of values, which the index buffer below addresses.
            /// </summary>
            public static IArray<Vector3> MapChannelVertexBuffer(MapChannel channel)
            {
                return channel.Channel.Data;
            }
            public static IArray<int> MapChannelIndexBuffer(MapChannel channel)
            {
                return channel.Channel.Indices;
            }
            /// <summary>
            /// Expands the indexed channel into one value per index. For example, data [a, b] with
            /// indices [1, 0, 1] gives [b, a, b].
            /// </summary>
            public static IArray<Vector3> MapChannelVertices(MapChannel channel)
            {
                return channel.Channel.Indices.Select(x => channel.Channel.Data[x]);
            }

            public static string GetMapChannelName(int id)
            {
                return MaxMeshData.GetMapChannelName(id);
            }

            /// <summary>
            /// Accepts ids -2 through 99. Out-of-range ids, and channels that are absent or are not
            /// indirect Vector3 channels, yield null rather than throwing.
            /// </summary>
            public static MapChannel GetMapChannel(TriMesh mesh, int id)
            {
                if (id < -2 || id > 99) return null;

                var mcName = GetMapChannelName(id);               
                var mcMesh = mesh.MeshData.GetChannel(mcName);
                if (!(mcMesh is MeshData.IndirectChannel<Vector3>))
                {
                    return null;
                }
                return new MapChannel(mcMesh as MeshData.IndirectChannel<Vector3>);
            }

            public static string MapChannelName(MapChannel mapchannel)
            {
                return mapchannel.Channel.Name;
            }

            /// <summary>
            /// Passes buffer.Indices() to SetMapChannel as the index buffer, so the caller supplies
            /// values only.
            /// </summary>
            public static TriMesh SetMapChannelWithoutIndices(TriMesh mesh, int id, IArray<Vector3> buffer)
            {
                return SetMapChannel(mesh, id, buffer, buffer.Indices());
            }

            /// <summary>
            /// Validates the id and throws outside -2 to 99, picks a channel name, builds an
            /// indirect map channel, and assigns it over any existing channel of that name.
            /// </summary>
            public static TriMesh SetMapChannel(TriMesh mesh, int id, IArray<Vector3> buffer, IArray<int> indices)
            {
                if (id < -2 || id > 99)
                {
                    throw new Exception(Resource.MapChannelIDOutOfRange);
                }

                var name = MaxMeshData.GetMapChannelName(id);
                // Ids -2, -1, 0 and 1 override the looked-up name with fixed names. Every other id
                // keeps the name from MaxMeshData.GetMapChannelName.
                switch (id)
                {
                    case -2: name = "Alpha"; break;
                    case -1: name = "Illumination"; break;
                    case 0: name = "Vertex color"; break;
                    case 1: name = "UV"; break;
                }
                var channel = MaxMeshData.CreateMapChannel(name, buffer, indices);
                return new TriMesh(mesh.MeshData.AssignChannel(channel));
            }

            /// <summary>
            /// The four named setters fix the id: alpha -2, illumination -1, vertex color 0 and UV
            /// 1. Each sets the channel without an explicit index buffer.
            /// </summary>
            public static TriMesh SetAlphaMapChannel(TriMesh mesh, IArray<Vector3> buffer)
            {
                return SetMapChannelWithoutIndices(mesh, -2, buffer);
            }

            public static TriMesh SetIlluminationMapChannel(TriMesh mesh, IArray<Vector3> buffer)
            {
                return SetMapChannelWithoutIndices(mesh, -1, buffer);
            }

            public static TriMesh SetVertexColorMapChannel(TriMesh mesh, IArray<Vector3> buffer)
            {
                return SetMapChannelWithoutIndices(mesh, 0, buffer);
            }

            public static TriMesh SetUVMapChannel(TriMesh mesh, IArray<Vector3> buffer)
            {
                return SetMapChannelWithoutIndices(mesh, 1, buffer);
            }

            /// <summary>
            /// The four named getters use the same ids as the named setters and return null when
            /// the channel is missing.
            /// </summary>
            public static MapChannel VertexColorChannel(TriMesh mesh)
            {
                return GetMapChannel(mesh, 0);
            }

            public static MapChannel UVChannel(TriMesh mesh)
            {
                return GetMapChannel(mesh, 1);
            }

            public static MapChannel AlphaChannel(TriMesh mesh)
            {
                return GetMapChannel(mesh, -2);
            }

            public static MapChannel IlluminationChannel(TriMesh mesh)
            {
                return GetMapChannel(mesh, -1);
            }

            /// <summary>
            /// Exposes the mesh's topology through an explicit conversion to MapChannel.
            /// </summary>
            public static MapChannel TopologyChannel(TriMesh mesh)
            {
                return (MapChannel)mesh.Topology;
            }

            /// <summary>
            /// Swaps source for target inside a new TriMesh; the channel objects are taken from
            /// both MapChannel wrappers.
            /// </summary>
            public static TriMesh ReplaceChannel(TriMesh mesh, MapChannel source, MapChannel target)
            {
                return new TriMesh(mesh.MeshData.ReplaceChannel(source.Channel, target.Channel));
            }

            /// <summary>
            /// Removes channels by name and returns a new TriMesh.
            /// </summary>
            public static TriMesh DeleteChannel(TriMesh mesh, string name)
            {
                return new TriMesh(mesh.MeshData.RemoveChannels(name));
            }

            public static IArray<string> AvailableChannelNames(TriMesh mesh)
            {
                return mesh.MeshData.Channels.Keys.ToIArray();
            }

            /// <summary>
            /// Lists the ids of corner-type channels, skipping the entry keyed "Topology". Each id
            /// is parsed back from the channel name, and the order follows the channel dictionary's
            /// enumeration.
            /// </summary>
            public static IArray<int> Mesh_Available_MapChannel_Ids(TriMesh mesh)
            {
                var channelIds = mesh.MeshData.Channels.Where(c => c.Key != "Topology").Select(c => c.Value)
                    .Where(c => c.ChannelType == MeshData.ChannelType.Corner)
                    .Select(c => MaxMeshData.GetMapChannelIdFromName(c.Name));

                return channelIds.ToIArray();
            }

            /// <summary>
            /// Only per-vertex channels whose names start with the per-vertex data prefix count, so
            /// other per-vertex channels, such as "Vertex selection", are left out.
            /// </summary>
            public static IArray<int> Mesh_Available_Per_Vertex_Data_Channel_Ids(TriMesh mesh)
            {
                var channelIds = mesh.MeshData.Channels.Where(c => c.Key != "Topology").Select(c => c.Value)
                    .Where(c => c.ChannelType == MeshData.ChannelType.PerVertex && c.Name.StartsWith("per-vertex data channel "))
                    .Select(c => MaxMeshData.GetPerVertexDataChannelIdFromName(c.Name));

                return channelIds.ToIArray();
            }

            /// <summary>
            /// Parses the id back from the channel name, the reverse of the name lookup used by
            /// GetMapChannel.
            /// </summary>
            public static int MapChannel_Id(MapChannel mapchannel)
            {
                return MaxMeshData.GetMapChannelIdFromName(mapchannel.Channel.Name);
            }

            /// <summary>
            /// Rebuilds the full id list on every call, so repeated checks inside a loop rescan all
            /// channels each time.
            /// </summary>
            public static bool Mesh_Has_MapChannel(TriMesh mesh, int mapchannelId)
            {
                return Mesh_Available_MapChannel_Ids(mesh).Contains(mapchannelId);
            }

            public static bool Mesh_Has_Per_Vertex_Data_Channel(TriMesh mesh, int pvdId)
            {
                return Mesh_Available_Per_Vertex_Data_Channel_Ids(mesh).Contains(pvdId);
            }

            /// <summary>
            /// Defers to the mesh data's IsChannelSupported test for the given name.
            /// </summary>
            public static bool IsChannelAvailable(TriMesh mesh, string name)
            {
                return mesh.MeshData.IsChannelSupported(name);
            }

            /// <summary>
            /// Returns one mesh per polygon id computed from the visible edges. An empty mesh
            /// yields an empty array.
            /// </summary>
            public static IArray<TriMesh> SplitMeshIntoPolygons(TriMesh mesh)
            {
                if (Autodesk.ViperGeometry3D.ViperGeometryOps.TriMeshOps.Mesh_Is_Empty(mesh)) return ImmutableArray.Create<TriMesh>();
                return mesh.MeshElements(Mesh_Face_Polygon_Ids(mesh));
            }

            /// <summary>
            /// Passes the visible-edge flags, which default to all visible when the channel is
            /// missing, to GetFacePolygonIds.
            /// </summary>
            public static IArray<int> Mesh_Face_Polygon_Ids(TriMesh mesh)
            {
                return mesh.GetFacePolygonIds(VisibleEdges(mesh));
            }

            public static int Mesh_SubObject_Level(TriMesh mesh)
            {
                return mesh.MeshData.SubObjectLevel;
            }

            /// <summary>
            /// Levels outside 0 to 3 return the input mesh unchanged.
            /// </summary>
            public static TriMesh Mesh_Set_SubObject_Level(TriMesh mesh, int subObjectLevel)
            {
                if (subObjectLevel < 0 || subObjectLevel > 3) return mesh;
                // Rebuilds the mesh data from the same channel values with the new level.
                return new TriMesh(new MaxMeshData(mesh.MeshData.Channels.Values, subObjectLevel));
            }

            // Extrude
            public static TriMesh Mesh_Extrude_Faces(TriMesh mesh, 
                                                     IArray<int> faceIds, 
                                                     bool keepAttached,
                                                     float amount,
                                                     float inset,
                                                     int newFaceMaterialId,
                                                     int newFaceSmoothingGroup)
            {
                // Splits the chosen faces into islands, which are connected patches when
                // keepAttached is true and single faces otherwise. It then extrudes each island in
                // turn, feeding each result into the next. Face ids stay valid between steps
                // because extrusion only appends vertices and faces and rewrites the cap faces'
                // indices in place.
                var islands = _Face_Islands(faceIds, mesh.Indices, keepAttached);
                var extrudedMesh = islands.Aggregate(mesh, (_mesh, island) => island.Extrude(_mesh, amount, inset, newFaceMaterialId, newFaceSmoothingGroup));
                return extrudedMesh;
            }

            /// <summary>
            /// Always groups faces by connectivity and exposes each island as its face ids in
            /// HashSet enumeration order.
            /// </summary>
            public static IArray<IArray<int>> Face_Islands(IArray<int> faceIds, IArray<int> indexBuffer)
            {
                return _Face_Islands(faceIds, indexBuffer, true).Select(i => i.ToIArray()).ToIArray();
            }

            /// <summary>
            /// Collects the faces of one island with their directed edges, each edge encoded as a
            /// Cantor pair of its two vertex indices. A directed edge whose reverse is absent lies
            /// on the island boundary, and those boundary edges drive extrusion.
            /// </summary>
            private class FaceIsland
            {
                /// <summary>
                /// Face ids of the island; a face added twice is kept once.
                /// </summary>
                private readonly HashSet<int> faceIds = new HashSet<int>();

                // Each cantor edge has a value of { index of face in faceIds, index of edge in face_Edge_Indices(faceId) }
                private readonly HashSet<ulong> cantorEdges = new HashSet<ulong>();
                /// <summary>
                /// Maps each directed edge code to {faceId, corner} for the face that added it
                /// last, so a boundary edge can be traced back to its face and its position within
                /// that face.
                /// </summary>
                private readonly Dictionary<ulong, int[]> cantorEdgeToFaceId = new Dictionary<ulong, int[]>();

                /// <summary>
                /// Encodes the ordered pair (from, to). Order matters, so a-&gt;b and b-&gt;a get
                /// different codes.
                /// </summary>
                private static ulong _Cantor_Edge_from_Face_Edge(int[] faceEdge)
                {
                    return _Cantor_Pair(faceEdge[0], faceEdge[1]);
                }

                public void Add(int faceId, int[][] faceEdges)
                {
                    faceIds.Add(faceId);
                    var ce = faceEdges.Select(_Cantor_Edge_from_Face_Edge).ToList();
                    for (var i = 0; i < ce.Count; ++i)
                    {
                        var c = ce[i];
                        // Corner i names the edge from face index i to index i+1, in the order
                        // _Face_Edge_Indices produces. If an edge code repeats, the later face
                        // overwrites the earlier mapping.
                        cantorEdgeToFaceId[c] = new[] { faceId, i };
                    }
                    cantorEdges.UnionWith(ce);
                }

                public int Count => faceIds.Count;

                public IArray<int> ToIArray() { return faceIds.ToIArray(); }

                /// <summary>
                /// True when the candidate face has an edge whose reverse is already in the island,
                /// meaning the two faces share an edge with opposite winding. For example, island
                /// face (0,1,2) holds 1-&gt;2 and candidate (2,1,3) holds 2-&gt;1, so the candidate
                /// joins.
                /// </summary>
                public bool ContainsReversedEdge(int[][] faceEdges)
                {
                    return faceEdges.Any(e => cantorEdges.Contains(_Cantor_Pair(e[1], e[0])));
                }

                /// <summary>
                /// Boundary edges are those whose reverse is not in the island. For faces (0,1,2)
                /// and (2,1,3), the edges 1-&gt;2 and 2-&gt;1 cancel, and the contour is 0-&gt;1,
                /// 2-&gt;0, 1-&gt;3, 3-&gt;2.
                /// </summary>
                public IEnumerable<ulong> ContourCantorEdges()
                {
                    var oppositeEdges = cantorEdges.Select(i =>
                    {
                        int x, y;
                        // Decodes each code back to (x, y) and re-encodes it as (y, x), so that
                        // Except removes every edge whose partner is present.
                        _Cantor_Pair_Inverse(i, out x, out y);
                        return _Cantor_Pair(y, x);
                    });
                    return cantorEdges.Except(oppositeEdges);
                }

                /// <summary>
                /// Generic over T so the same routine extrudes both the position buffer and any
                /// map-channel buffer. It appends copies of the contour vertices, points the cap
                /// faces at those copies, appends two wall triangles per contour edge, and returns
                /// maps from new to old vertex and edge ids.
                /// </summary>
                private void _Extrude_Buffers<T>(IEnumerable<ulong> contourCantorEdges,
                    IArray<T> vertexBuffer,
                    IArray<int> indexBuffer,
                    out IArray<T> newVertexBuffer,
                    out IArray<int> newIndexBuffer,
                    out List<int> newFaceIds,
                    out Func<int, int> newToOldVertexIndexFunc,
                    out Func<int, int> newToOldEdgeIndexFunc)
                {
                    // The face count assumes exactly three indices per face in indexBuffer.
                    var oldNumberOfVertices = vertexBuffer.Count;
                    var oldNumberOfFaces = indexBuffer.Count / 3;

                    var newVertexBufferList = vertexBuffer.ToList();
                    var newIndexBufferList = indexBuffer.ToList();
                    // Contour edges are located by face and corner rather than by vertex values,
                    // and their vertex indices are then read from this buffer's own index buffer.
                    // That lets one contour drive map channels whose indices differ from the
                    // position indices.
                    var contourCantorEdgesList = contourCantorEdges.Select(e =>
                    {
                        // Get the face index and face edge index from the cantor edge value
                        var kv = cantorEdgeToFaceId[e];
                        var faceId = kv[0];
                        var faceEdgeIndex = kv[1];

                        // Convert these values into the mesh-level edge index
                        var edgeIndex = faceId * 3 + faceEdgeIndex;

                        // Use the face index to get the pair of edges in absolute index space.
                        // Example: given a face with indices: [10, 20, 30], edges will be [[10,20], [20,30], [30,10]]
                        var faceEdges = _Face_Edge_Indices(faceId, indexBuffer)[faceEdgeIndex];
                        // Each entry carries the original edge id together with its two vertex
                        // indices in this buffer.
                        return new { edgeIndex, faceEdges };
                    }).ToList();

                    // Distinct set of all contour edge vertices
                    var contourVertexIndices = new HashSet<int>(contourCantorEdgesList
                        .SelectMany(a => a.faceEdges))
                        .ToList();

                    // Copies are appended in the order of contourVertexIndices, so the i-th
                    // contour vertex becomes index oldNumberOfVertices + i. For example, 40
                    // vertices and contour {10, 20, 30} give copies at 40, 41 and 42.
                    var contourVertexBuffer = contourVertexIndices.Select(i => vertexBuffer[i]);

                    newVertexBufferList.AddRange(contourVertexBuffer);
                    // Both maps cover contour vertices only. The lookup functions below pass every
                    // other index through unchanged.
                    var oldToNew = new Dictionary<int, int>();
                    var newToOld = new Dictionary<int, int>();
                    for (var i = 0; i < contourVertexIndices.Count; ++i)
                    {
                        var oldIndex = contourVertexIndices[i];
                        var newIndex = oldNumberOfVertices + i;
                        oldToNew[oldIndex] = newIndex;
                        newToOld[newIndex] = oldIndex;
                    }

                    // Redirect the cap faces to the duplicated contour vertices.
                    var oldVertexIndicesToExtrude = faceIds.SelectMany(_Face_Indices_from_Face_Id).ToList();
                    // Vertices not on the contour map to themselves, so interior cap vertices are
                    // not duplicated; only boundary vertices are split between the cap and the
                    // walls.
                    Func<int, int> oldToNewVertexIndexFunc = vertexIndex => oldToNew.ContainsKey(vertexIndex) ? oldToNew[vertexIndex] : vertexIndex;
                    newToOldVertexIndexFunc = vertexIndex => newToOld.ContainsKey(vertexIndex) ? newToOld[vertexIndex] : vertexIndex;
                    foreach (var oldIndex in oldVertexIndicesToExtrude)
                    {
                        // Rewrites only the cap faces. Neighboring faces keep the original contour
                        // vertices, which opens the seam that the wall triangles fill.
                        newIndexBufferList[oldIndex] = oldToNewVertexIndexFunc(indexBuffer[oldIndex]);
                    }

                    // Create set of edges between new and old vertices. These are wound to go:
                    // old1 -> old2 -> new2 -> new1 -> old1, so the cross products go down into the mesh.
                    var rowMajorFaces = contourCantorEdgesList.SelectMany(fe =>
                    {
                        var oldFaceEdges = fe.faceEdges;
                        var newFaceEdges = oldFaceEdges.Select(oldToNewVertexIndexFunc).ToArray();
                        return _Row_Edges_to_Quad_Face_Indices(oldFaceEdges, newFaceEdges);
                    }).ToList();
                    // Wall faces are appended after all existing faces, so existing face ids are
                    // unchanged.
                    newIndexBufferList.AddRange(rowMajorFaces);

                    // These values represent the actual faces being added at the end of the existing data buffers.
                    var newNumberOfFaces = rowMajorFaces.Count() / 3;
                    // New faces are numbered after the old ones: with 10 old faces and 3 contour
                    // edges, the new ids are 10 through 15.
                    newFaceIds = Enumerable.Range(oldNumberOfFaces, newNumberOfFaces).ToList();
                    var addedFaceIds = newFaceIds;

                    // Set up the edge lookup dictionary. Pairs of row edges are organized one to one with the contourCantorEdgesList.
                    var newEdgeToOldEdge = new Dictionary<int, int>();
                    // Wall faces 2i and 2i+1 belong to contour edge i. Their index-buffer offsets
                    // double as edge ids (faceId * 3 + corner), so all six new edges map to that
                    // contour edge's original id.
                    for (var i = 0; i < contourCantorEdgesList.Count; ++i)
                    {
                        var freshEdgeId = contourCantorEdgesList[i].edgeIndex;
                        var freshFaceIds = Enumerable.Range(i * 2, 2)
                            .SelectMany(j => _Face_Indices_from_Face_Id(addedFaceIds[j]));
                        foreach (var newEdgeId in freshFaceIds) newEdgeToOldEdge[newEdgeId] = freshEdgeId;
                    }
                    // After constructing all the new geometry, return a function that resolves a new edge id to an old edge id.
                    newToOldEdgeIndexFunc = edgeIndex => newEdgeToOldEdge.ContainsKey(edgeIndex) ? newEdgeToOldEdge[edgeIndex] : edgeIndex;

                    // Outputs are built from copied lists, so the input buffers are not written
                    // to.
                    newVertexBuffer = newVertexBufferList.ToIArray();
                    newIndexBuffer = newIndexBufferList.ToIArray();
                }

                /// <summary>
                /// Two triangles cover the quad between an old edge e0 and its copy e1. The
                /// diagonal e1[1]-e0[0] is the third edge of both triangles, which is why the
                /// visible-edge step marks each new face {true, true, false}.
                /// </summary>
                private static IEnumerable<int> _Row_Edges_to_Quad_Face_Indices(IReadOnlyList<int> e0, IReadOnlyList<int> e1)
                {
                    return new[] { e0[0], e0[1], e1[1], e1[1], e1[0], e0[0] };
                }

                /// <summary>
                /// Builds the extruded mesh in stages: positions and indices first, then map
                /// channels, visible edges, material ids, smoothing groups, per-vertex data, and
                /// selections with the sub-object level. An empty mesh, or an island with no
                /// boundary edges, comes back unchanged.
                /// </summary>
                public TriMesh Extrude(TriMesh mesh, float distance, float inset, int newFaceMaterialId, int newFaceSmoothingGroup)
                {
                    if (Autodesk.ViperGeometry3D.ViperGeometryOps.TriMeshOps.Mesh_Is_Empty(mesh)) return mesh;

                    var contourCantorEdges = ContourCantorEdges().ToList();
                    if(contourCantorEdges.Count == 0) return mesh;

                    // Kept because mesh is reassigned at each stage, while every stage must read
                    // channel data whose lengths match the pre-extrusion mesh before appending the
                    // new entries.
                    var ORIGINAL_MESH = mesh;

                    // Create buffers to represent the extruded mesh
                    IArray<Vector3> newVertexBuffer;
                    IArray<int> newIndexBuffer;
                    List<int> newFaceIds;
                    Func<int, int> newToOldVertexIndexFunc;
                    Func<int, int> newToOldEdgeIds;
                    _Extrude_Buffers(contourCantorEdges, 
                                     ORIGINAL_MESH.Vertices, 
                                     ORIGINAL_MESH.Indices,
                                     out newVertexBuffer, 
                                     out newIndexBuffer, 
                                     out newFaceIds, 
                                     out newToOldVertexIndexFunc, 
                                     out newToOldEdgeIds);

                    // Snapshot of the island's faces, whose index-buffer slots now point at the
                    // duplicated contour vertices.
                    var capFaceIds = this.faceIds.ToList();
                    var numNewFaces = newFaceIds.Count;
                    // Three edge ids per new face, matching the faceId * 3 + corner layout.
                    var numNewEdges = numNewFaces * 3;
                    // Equals the number of distinct contour vertices copied by _Extrude_Buffers.
                    var numNewVertices = newVertexBuffer.Count - ORIGINAL_MESH.Vertices.Count;

                    // Moves every vertex referenced by a cap face in the given buffer: first
                    // toward the cap centroid by the fraction inset, then along the average cap
                    // normal by _translateAmt. The same lambda serves positions, with distance,
                    // and the UV channel, with zero translation.
                    Func<float, float, IArray<Vector3>, IArray<int>, IArray<Vector3>> insetAndTranslate = (_insetAmt, _translateAmt, _vb, _ib) =>
                    {
                        // Works on a list copy of the buffer and returns a new array. The cap
                        // vertex set below is found through the supplied index buffer, so map
                        // channels resolve to their own vertices.
                        var vertexBuffer = _vb.ToList();
                        var indexBuffer = _ib;

                        // Move cap points closer together...
                        var vertexIndicesToTransform = new HashSet<int>(capFaceIds.SelectMany(_Face_Indices_from_Face_Id).Select(i => indexBuffer[i])).ToList();

                        // Inset Bounds Epsilon
                        var insetBoundsEpsilon = 0.00001f;
                        // Inset Transform
                        Func<Vector3, Vector3> insetTransform = new Func<bool, Func<Vector3, Vector3>>(insetIsZero =>
                        {
                            // The enclosing Func<bool, ...> is invoked immediately with "inset is
                            // near zero", giving identity when the inset magnitude is below
                            // 0.00001.
                            if (insetIsZero) return v => v;
                            var masterVertices = vertexIndicesToTransform.Select(i => vertexBuffer[i]).ToList();
                            // The centroid is the plain mean of the distinct cap vertices, taken
                            // before any of them move.
                            var center = masterVertices.Aggregate(Vector3.Add) / masterVertices.Count;
                            Func<Vector3, Vector3> localFunc = v =>
                            {
                                var dir = center - v;
                                // Moves each vertex the fraction inset of the way to the centroid.
                                // Inset 0.25 moves (4,0,0) toward a centroid at (0,0,0), ending at
                                // (3,0,0); inset 1 collapses the cap onto the centroid.
                                dir *= inset;
                                var tv = v + dir;
                                return tv;
                            };
                            return localFunc;
                        })(Math.Abs(_insetAmt) < insetBoundsEpsilon);

                        // Translate Transform
                        Func<Vector3, Vector3> translateTransform = new Func<bool, Func<Vector3, Vector3>>(translateIsZero =>
                        {
                            // A near-zero translation skips building the normals at all.
                            if (translateIsZero) return v => v;

                            // Rebuilds each cap face as a Face3 from the buffer values to get its
                            // normal. No vertex has moved yet at this point, so the normals come
                            // from the unmoved positions.
                            var faces = capFaceIds.Select(faceId =>
                            {
                                var faceIndices = _Face_Indices_from_Face_Id(faceId);
                                var face3D = new Face3(Enumerable.Range(0, faceIndices.Count())
                                    .Select(i => vertexBuffer[indexBuffer[faceIndices[i]]])
                                    .ToIArray());
                                return face3D;
                            }).ToList();
                            var normals = faces.Select(f => f.Normal);
                            // Faces whose normal has a NaN component are skipped. If none remain,
                            // no translation is applied.
                            var validNormals = normals.Where(n => !float.IsNaN(n.X) && !float.IsNaN(n.Y) && !float.IsNaN(n.Z)).ToList();
                            if (validNormals.Count == 0) return v => v;
                            // Mean of the face normals, then renormalized. Normals (0,0,1) and
                            // (0,1,0) average to (0,0.5,0.5), which normalizes to about
                            // (0,0.707,0.707).
                            var averageNormal = validNormals.Aggregate(Vector3.Add) / validNormals.Count;
                            averageNormal.Normalize();
                            var translation = averageNormal * _translateAmt;
                            Func<Vector3, Vector3> localFunc = v => v + translation;
                            return localFunc;
                        })(Math.Abs(_translateAmt) < insetBoundsEpsilon);

                        foreach (var vertexIndexToTransform in vertexIndicesToTransform)
                        {
                            // Inset is applied first and translation second, once per distinct
                            // vertex.
                            vertexBuffer[vertexIndexToTransform] = translateTransform(insetTransform(vertexBuffer[vertexIndexToTransform]));
                        }

                        return vertexBuffer.ToIArray();
                    };

                    // Extends every map channel present on the original mesh, trying ids -2
                    // through 99, with the same contour, so map faces stay aligned with the new
                    // geometry faces.
                    Func<TriMesh, TriMesh> extrude_MapChannel_Func = m =>
                    {
                        // find all exiting channels
                        var availableMapChannelIds = Enumerable.Range(-2, 102).Where(id => Mesh_Has_MapChannel(ORIGINAL_MESH, id)).ToList();

                        // A mesh with no map channels skips this stage.
                        if (!availableMapChannelIds.Any())
                        {
                            return m;
                        }

                        // Only the UV channel is inset
                        var uvChannelId = 1;
                        foreach (var mapChannelId in availableMapChannelIds)
                        {
                            var mapChannel = GetMapChannel(ORIGINAL_MESH, mapChannelId);

                            IArray<Vector3> newBuffer;
                            IArray<int> newIndices;
                            List<int> mapNewFaceIds;
                            Func<int, int> mapNewToOldVertexIndex;
                            Func<int, int> mapNewToOldEdgeIndex;
                            // Uses the map channel's own vertex and index buffers, so its copies
                            // and wall faces come out in the same face order as the position
                            // buffer's.
                            _Extrude_Buffers(contourCantorEdges,
                                             MapChannelVertexBuffer(mapChannel),
                                             MapChannelIndexBuffer(mapChannel),
                                             out newBuffer,
                                             out newIndices,
                                             out mapNewFaceIds,
                                             out mapNewToOldVertexIndex,
                                             out mapNewToOldEdgeIndex);

                            if (mapChannelId == uvChannelId)
                            {
                                // UV values are inset by the same fraction as positions but never
                                // translated, so the cap's mapping shrinks along with its
                                // geometry.
                                newBuffer = insetAndTranslate(inset, 0, newBuffer, newIndices);
                            }

                            // Writes onto m, the mesh being built, while the source channel is
                            // always read from ORIGINAL_MESH.
                            m = SetMapChannel(m, mapChannelId, newBuffer, newIndices);

                        }
                        return m;
                    };
                    
                    // Extends each per-vertex data channel (ids 0 through 99) by giving every new
                    // vertex the value of the original vertex it copies.
                    Func<TriMesh, TriMesh> add_per_vertex_data_Func = m =>
                    {
                        // find all exiting channels
                        var availablePerVertexDataIds = Enumerable.Range(0, 100).Where(id => Mesh_Has_Per_Vertex_Data_Channel(ORIGINAL_MESH, id)).ToList();

                        if (!availablePerVertexDataIds.Any())
                        {
                            return m;
                        }

                        foreach (var pvdChannelId in availablePerVertexDataIds)
                        {
                            var pvd = PerVertexData(ORIGINAL_MESH, pvdChannelId);
                            // Example: with 40 original vertices and copy 41 made from vertex 20,
                            // the appended value at index 41 is pvd[20].
                            pvd = pvd.Concat(ImmutableArray.Range(ORIGINAL_MESH.Vertices.Count, numNewVertices)
                                .Select(i => pvd[newToOldVertexIndexFunc(i)]));

                            m = SetPerVertexData(m, pvdChannelId, pvd);
                        }
                        return m;
                    };

                    // New faces start unselected. New edges and vertices inherit the selection
                    // flag of the edge or vertex they came from, and the sub-object level is
                    // copied from the original mesh.
                    Func<TriMesh, TriMesh> addMetaData_Func = m =>
                    {
                        // Append new face Selection
                        var faceSelection = FaceSelection(ORIGINAL_MESH).Concat(ImmutableArray.Repeat(false, numNewFaces));
                        m = SetFaceSelection(m, faceSelection);

                        // Append new edge selection
                        var edgeSelection = EdgeSelection(ORIGINAL_MESH);
                        // New edge ids start at the old edge count. With 30 old edges, edge 30
                        // looks up newToOldEdgeIds(30) and copies that edge's flag.
                        var newEdgeSelection = edgeSelection.Concat(ImmutableArray.Range(edgeSelection.Count, numNewEdges).Select(i => edgeSelection[newToOldEdgeIds(i)]));
                        m = SetEdgeSelection(m, newEdgeSelection);

                        // Append new vertex selection
                        var vertexSelection = VertexSelection(ORIGINAL_MESH);
                        var newVertexSelection = vertexSelection.Concat(ImmutableArray.Range(vertexSelection.Count, numNewVertices).Select(i => vertexSelection[newToOldVertexIndexFunc(i)]));
                        m = SetVertexSelection(m, newVertexSelection);

                        // Set sub-object
                        m = Mesh_Set_SubObject_Level(m, Mesh_SubObject_Level(ORIGINAL_MESH));

                        return m;
                    };

                    Func<TriMesh, TriMesh> setVisibleEdges_Func = m =>
                    {
                        // Each new wall triangle shows its first two edges and hides the third,
                        // which is the quad's diagonal.
                        var visibleEdges = VisibleEdges(ORIGINAL_MESH).Concat(
                            Enumerable.Repeat(new[] { true, true, false }, numNewFaces).SelectMany(a => a).ToIArray()
                            );

                        return SetVisibleEdges(m, visibleEdges);
                    };

                    Func<TriMesh, TriMesh> setSmoothingGroups_Func = m =>
                    {
                        // Every new face gets the caller's smoothing group, appended after the
                        // original values.
                        var newSmoothingGroups = SmoothingGroups(ORIGINAL_MESH).Concat(ImmutableArray.Repeat(newFaceSmoothingGroup, numNewFaces));
                        return SetSmoothingGroups(m, newSmoothingGroups);
                    };

                    Func<TriMesh, TriMesh> setMaterialIds_Func = m =>
                    {
                        // Every new face gets the caller's material id, appended after the
                        // original ids.
                        var newMaterialIds = MaterialIds(ORIGINAL_MESH).Concat(ImmutableArray.Repeat(newFaceMaterialId, numNewFaces));
                        return SetMaterialIds(m, newMaterialIds);
                    };

                    // Create new data channels for the extruded mesh
                    mesh = new TriMesh(insetAndTranslate(inset, distance, newVertexBuffer, newIndexBuffer), newIndexBuffer);
                    mesh = extrude_MapChannel_Func(mesh); // Set map channel data first
                    // Each later stage sets its own channel on the mesh built so far, reading
                    // lengths and values from ORIGINAL_MESH.
                    mesh = setVisibleEdges_Func(mesh);
                    mesh = setMaterialIds_Func(mesh);
                    mesh = setSmoothingGroups_Func(mesh);
                    mesh = add_per_vertex_data_Func(mesh);
                    mesh = addMetaData_Func(mesh);
                    return mesh;
                }
            }

            /// <summary>
            /// Groups faces into islands. With keepAttached false each face is its own island;
            /// otherwise faces are flood-filled by shared, oppositely wound edges. Empty face ids
            /// or an empty index buffer give no islands.
            /// </summary>
            private static IEnumerable<FaceIsland> _Face_Islands(IArray<int> faceIds, IArray<int> indexBuffer, bool keepAttached)
            {
                var islands = new List<FaceIsland>();

                if (faceIds.IsEmpty() || indexBuffer.IsEmpty()) return islands;

                var remainingFaces = faceIds.ToList();

                // Make each face its own island
                if (!keepAttached)
                {
                    // Duplicate ids in faceIds give duplicate single-face islands in this branch.
                    foreach(var f in remainingFaces)
                    {
                        var fe = _Face_Edge_Indices(f, indexBuffer);
                        var fi = new FaceIsland();
                        fi.Add(f, fe);
                        islands.Add(fi);
                    }
                    return islands;
                }

                // Each outer pass seeds a new island from the first remaining face and grows it
                // until it stops growing.
                while (remainingFaces.Count != 0)
                {
                    var currentIsland = new FaceIsland();
                    // Adding a face also removes it from remainingFaces, which is what ends the
                    // outer loop.
                    Func<int, int[][], bool> addToIsland = (faceId, faceEdges) =>
                    {
                        currentIsland.Add(faceId, faceEdges);
                        remainingFaces.Remove(faceId);
                        return true;
                    };

                    Func<bool, int> addContourFacesToIsland = _ =>
                    {
                        // Iterates over a snapshot array because addToIsland removes entries from
                        // remainingFaces during the scan.
                        foreach (var candicateFaceId in remainingFaces.ToArray())
                        {
                            var candidateFaceEdges = _Face_Edge_Indices(candicateFaceId, indexBuffer);
                            if (currentIsland.ContainsReversedEdge(candidateFaceEdges))
                                addToIsland(candicateFaceId, candidateFaceEdges);
                        }
                        // Returns the island size so the caller can detect when a pass added
                        // nothing.
                        return currentIsland.Count;
                    };

                    // Create a single island and add contour faces until all faces are in an island
                    var remainingFace = remainingFaces[0];
                    // Seeds the island with the first remaining face and its edges.
                    addToIsland(remainingFace, _Face_Edge_Indices(remainingFace, indexBuffer));
                    var previousCount = currentIsland.Count;
                    var newCount = previousCount;
                    // Repeats passes until a full pass adds nothing. A face can join in a later
                    // pass once a neighbor has been added, so a strip listed in reverse order
                    // still ends up in one island. The worst case is quadratic in the face count.
                    do
                    {
                        previousCount = newCount;
                        newCount = addContourFacesToIsland(true);
                    } while (newCount != previousCount);

                    islands.Add(currentIsland);
                }

                return islands;
            }

            /// <summary>
            /// Public wrapper that converts the edge pairs into nested IArray values.
            /// </summary>
            public static IArray<IArray<int>> Face_Edge_Indices(int faceId, IArray<int> indexBuffer)
            {
                var faceEdgesIndices = _Face_Edge_Indices(faceId, indexBuffer);
                var returnValue = faceEdgesIndices.Select(e => e.ToIArray()).ToIArray();
                return returnValue;
            }

            /// <summary>
            /// Edges are returned as vertex pairs: a face with indices [10,20,30] gives
            /// [[10,20],[20,30],[30,10]].
            /// </summary>
            private static int[][] _Face_Edge_Indices(int faceId, IArray<int> indexBuffer)
            {
                var faceEdges = _Face_Edges_from_Face_Id(faceId);
                var edgeIndices = faceEdges.Select(e => new[] { indexBuffer[e[0]], indexBuffer[e[1]] }).ToArray();
                return edgeIndices;
            }

            /// <summary>
            /// Returns index-buffer offset pairs: face 2 gives [[6,7],[7,8],[8,6]].
            /// </summary>
            private static int[][] _Face_Edges_from_Face_Id(int faceId)
            {
                var faceIndices = _Face_Indices_from_Face_Id(faceId);
                var _0 = faceIndices[0];
                var _1 = faceIndices[1];
                var _2 = faceIndices[2];
                return new[] { new[] { _0, _1 }, new[] { _1, _2 }, new[] { _2, _0 } };
            }

            // Return the row-major offsets in the index buffer for a given face index. Offsets are shifted by 3.
            public static IArray<int> Face_Indices_from_Face_Id(int faceId)
            {
                return _Face_Indices_from_Face_Id(faceId).ToIArray();
            }

            /// <summary>
            /// Face f occupies offsets 3f, 3f+1 and 3f+2, so face 4 gives 12, 13 and 14.
            /// </summary>
            private static int[] _Face_Indices_from_Face_Id(int faceId)
            {
                var _0 = faceId * 3;
                var _1 = _0 + 1;
                var _2 = _1 + 1;
                return new[] { _0, _1, _2 };
            }

            /// <summary>
            /// https://en.wikipedia.org/wiki/Pairing_function
            /// </summary>
            private static ulong _Cantor_Pair(int x, int y)
            {
                // Worked example: (1,2) gives (3 * 4) / 2 + 2 = 8, while (2,1) gives 6 + 1 = 7, so
                // edge direction is preserved.
                var ux = (ulong)x;
                var uy = (ulong)y;
                return ((ux + uy) * (ux + uy + 1)) / 2 + uy;
            }

            /// <summary>
            /// https://en.wikipedia.org/wiki/Pairing_function#Inverting_the_pairing_function
            /// </summary>
            private static void _Cantor_Pair_Inverse(ulong z, out int x, out int y)
            {
                // Worked example for z = 8: w = floor((sqrt(65) - 1) / 2) = 3, t = 6, y = 2, x =
                // 1, which recovers the pair (1,2).
                var w = (ulong)Math.Floor((Math.Sqrt(8 * z + 1) - 1) / 2);
                var t = ((w * w) + w) / 2;
                var ty = z - t;
                var tx = w - ty;
                x = (int)tx;
                y = (int)ty;
            }
            // ****************************************************************************************************
        }
        
        /// <summary>
        /// A non-static class holding only static members, which reads and creates spline-shape
        /// nodes.
        /// </summary>
        public class SplineShapeOps
        {
            public static bool CanGetSplineFromNode(INode n)
            {
                if (NodeOps.IsValidNode(n))
                {
                    var evalObj = n.EvalWorldState().Getobj();
                    if (!evalObj._IsValidWrapper()) return false;
                    // Requires the conversion query to return exactly 1, whereas the mesh test
                    // accepts any non-zero value.
                    return evalObj.CanConvertToType(SplineShape.GetClassID()) == 1;
                }
                else { return false; }
            }

            /// <summary>
            /// Returns an empty Spline on any failure, including an invalid node or an object with
            /// no spline shape. The bare throw only routes the null case to the catch block.
            /// </summary>
            public static Spline SplineFromNode(INode node)
            {
                SplineShape ss = null;
                Autodesk.Max.MaxPlus.Object evalObj = null;
                try
                {
                    evalObj = node.EvalWorldState().Getobj();
                    ss = evalObj.AsSplineShape();
                    if (ss == null) throw new Exception();
                    return Converters.MaxShapeToMcgSpline(ss.GetShape());
                }
                catch (Exception)
                {
                    //ignore
                }
                finally
                {
                    // Deletes the spline shape only when it is a separate object from the
                    // evaluated one. The finally block runs after the converted spline has been
                    // built.
                    if (ss != null && evalObj != null && !evalObj._IsSamePtr(ss)) ss.DeleteMe();
                }
                return new Spline();
            }

            /// <summary>
            /// Creates a spline-shape object and a node for it, then reads the shape back through
            /// the node's evaluated world state and writes the converted spline into it. Each
            /// failure throws a plain Exception.
            /// </summary>
            public static INode CreateEditableSpline(Spline s)
            {
                var node = Factory.CreateShapeObject(SplineShape.GetClassID());
                if (node == null || !node._IsValidWrapper()) throw new Exception("Unable to create Editable Spline.");
                var nodeCheck = Factory.CreateNode(node);
                if (nodeCheck == null || !nodeCheck._IsValidWrapper()) throw new Exception("Unable to create a node");
                var splineShape = nodeCheck.EvalWorldState().Getobj().AsSplineShape();
                if (splineShape == null) throw new Exception("Unable to create Editable Spline.");
                var maxShape = splineShape.GetShape();
                Converters.McgSplineToMaxShape(s, maxShape);
                return nodeCheck;
            }
        }

        #region Map Operators
        public static class MapOps
        {
            public static bool IsValidTexmap(Texmap texmap)
            {
                // A texmap is usable only when it is non-null and its wrapper is still live.
                return texmap != null && texmap._IsValidWrapper();
            }

            /// <summary>
            /// Renders a texmap into a new host bitmap of the given size and returns it as a
            /// System.Drawing bitmap. An invalid texmap throws ViperNullArgumentException, and a
            /// width or height below 1 throws ArgumentOutOfRangeException.
            /// </summary>
            public static Bitmap RenderToBitmap(Texmap texmap, int width, int height)
            {
                if (!IsValidTexmap(texmap))
                {
                    throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                }

                // Map files are loaded before the size checks, so a call with a bad size still
                // loads them.
                texmap.LoadMapFiles();
                if (width < 1) throw new ArgumentOutOfRangeException(MethodInfo.GetCurrentMethod().GetParameters()[0].Name);
                if (height < 1) throw new ArgumentOutOfRangeException(MethodInfo.GetCurrentMethod().GetParameters()[1].Name);

                var bitmap = Factory.CreateBitmap();
                // The storage receives the width and height, cast to ushort, and a gamma of 2.2
                // before it is allocated and attached to the bitmap.
                var bitmapStorage = Factory.CreateStorage(6u);
                var bitmapInfo = bitmapStorage.GetBitmapInfo();
                bitmapInfo.SetWidth((ushort)width);
                bitmapInfo.SetHeight((ushort)height);
                bitmapInfo.SetGamma(2.2f);
                bitmapStorage.Allocate(bitmapInfo, 2);
                bitmap.SetStorage(bitmapStorage);
                texmap.RenderBitmap(bitmap);
                // Converted to a System.Drawing bitmap first; the host bitmap is released
                // afterwards.
                var renderedBitmap = Converters.MaxBitmapToBitmap(bitmap);
                bitmap.DeleteThis();
                return renderedBitmap;
            }
            #endregion

            #region Image Operators
            /// <summary>
            ///     Returns a Bitmap object.
            /// </summary>
            /// <param name="width">Width of the bitmap</param>
            /// <param name="height">Height of the bitmap</param>
            /// <returns></returns>
            public static Bitmap CreateBitmap(int width, int height)
            {
                // Sizes below 1 throw. The new bitmap uses the System.Drawing default pixel format
                // for that constructor.
                if (width < 1) throw new ArgumentOutOfRangeException(MethodInfo.GetCurrentMethod().GetParameters()[0].Name);
                if (height < 1) throw new ArgumentOutOfRangeException(MethodInfo.GetCurrentMethod().GetParameters()[1].Name);
                var bitmap = new Bitmap(width, height);
                return bitmap;
            }

            /// <summary>
            ///     Returns an IArray<IArray<Vector3>> containing the pixel information of a bitmap, where each pixel consists of a vector3 containing normalized triplets for RGB values.
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <returns></returns>
            public static IArray<IArray<Vector3>> GetPixels(Bitmap bitmap)
            {
                if (bitmap == null)
                {
                    throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                }
                // The outer array holds rows (y from 0 to Height - 1) and each inner array holds
                // columns. Every channel is divided by 255, so 255 maps to 1 and 128 to about
                // 0.502; alpha is dropped.
                return ImmutableArray.Range(bitmap.Height).Select(h =>
                    ImmutableArray.Range(bitmap.Width).Select(w =>
                    {
                    var color = bitmap.GetPixel(w, h);
                    var r = color.R / 255.0f;
                    var g = color.G / 255.0f;
                    var b = color.B / 255.0f;
                    return new Vector3(r, g, b);
                })
                );
            }


            /// <summary>
            ///     Sets the pixel of a bitmap at the given pixel coordinate and return the bitmap
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <param name="pixelCoordArray">IArray of 2D vectors containing pixel coordinates.</param>
            /// <param name="colorArray">IArray of 3D vectors containing normalized RGB values. The array should have the same length as pixelCoordArray. If the arrays are of different size, only the minimum of the two are used.</param>
            /// <returns></returns>
            public static Bitmap Bitmap_Set_Pixels(Bitmap bitmap, IArray<Tuple<int, int>> pixelCoordArray,
                IArray<Vector3> colorArray)
            {
                if (bitmap == null)
                    throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(),
                        MethodInfo.GetCurrentMethod().GetParameters()[0]);
                // Only the shorter of the two arrays' lengths is used, so extra coordinates or
                // colors are ignored.
                var arrSize = Math.Min(pixelCoordArray.Count, colorArray.Count);
                // Works on a copy, so the input bitmap is left unchanged and the copy is returned.
                var _bitmap = new Bitmap(bitmap);

                for (var count = 0; count < arrSize; count++)
                {
                    var pixelCoordinate = pixelCoordArray[count];
                    var color = colorArray[count];
                    var Round_x = pixelCoordinate.Item1;
                    var Round_y = pixelCoordinate.Item2;

                    // only set pixel if it's within range
                    if ((Round_x >= 0) && (Round_x < bitmap.Width) && (Round_y >= 0) && (Round_y < bitmap.Height))
                    {
                        // Components are truncated, not rounded, so 0.5 becomes 127. Values
                        // outside [0,1] give components outside 0 to 255, which Color.FromArgb
                        // rejects with an ArgumentException.
                        var R = (int) (color.X * 255);
                        var G = (int) (color.Y * 255);
                        var B = (int) (color.Z * 255);
                        _bitmap.SetPixel(Round_x, Round_y, System.Drawing.Color.FromArgb(R, G, B));
                    }
                }
                return _bitmap;
            }

            /// <summary>
            ///     Return the width of a bitmap
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <returns></returns>
            public static int BitmapWidth(Bitmap bitmap)
            {
                // A null bitmap reports width 0, and BitmapHeight below does the same.
                if (bitmap == null) return 0;
                return bitmap.Width;
            }

            /// <summary>
            ///     Return the height of a bitmap
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <returns></returns>
            public static int BitmapHeight(Bitmap bitmap)
            {
                if (bitmap == null) return 0;
                return bitmap.Height;
            }

            /// <summary>
            ///     Returns the pixel color at the given pixel (x, y) coordinate of a bitmap
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <param name="x">x-coordinate</param>
            /// <param name="y">y-coordinate</param>
            /// <returns></returns>
            public static Vector3 GetPixel(Bitmap bitmap, int x, int y)
            {
                // A null bitmap and any coordinate outside the bitmap both return the zero vector,
                // which is black.
                if (bitmap == null) return default(Vector3);

                // coordinates outside the bitmap return black
                if ((x < 0) || (x >= bitmap.Width)) return default(Vector3);
                if ((y < 0) || (y >= bitmap.Height)) return default(Vector3);

                var color = bitmap.GetPixel(x, y);
                var r = color.R / 255.0f;
                var g = color.G / 255.0f;
                var b = color.B / 255.0f;
                return new Vector3(r, g, b);
            }

            /// <summary>
            ///     Sets the pixel color at the given pixel (x, y) coordinate of a bitmap.
            /// </summary>
            /// <param name="bitmap">Bitmap</param>
            /// <param name="x">x-coordinate</param>
            /// <param name="y">y-coordinate</param>
            /// <param name="value">Vector3 containing normalized RGB values</param>
            /// <returns></returns>
            public static Bitmap SetPixel(Bitmap bitmap, int x, int y, Vector3 value)
            {
                if (bitmap == null)
                    throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(),
                        MethodInfo.GetCurrentMethod().GetParameters()[0]);

                // An out-of-range coordinate returns the original bitmap object, while a valid
                // write returns a new copy, so callers must use the return value.
                if ((x < 0) || (x >= bitmap.Width)) return bitmap;
                if ((y < 0) || (y >= bitmap.Height)) return bitmap;

                var _bitmap = new Bitmap(bitmap);
                var R = (int) (value.X * 255f);
                var G = (int) (value.Y * 255f);
                var B = (int) (value.Z * 255f);
                _bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(R, G, B));
                return _bitmap;
            }

            /// <summary>
            ///     Returns a Bitmap containing pixel information provided by an array of arrays.
            /// </summary>
            /// <param name="rowMajorPixels">
            ///     An ImmutableArray of rows, each row itself containing normalized RGB Vector3 at each pixel
            ///     position.</param>
            /// <returns></returns>
                public static Bitmap ConstructBitmap(IArray<IArray<Vector3>> rowMajorPixels)
                {
                    // Requires at least one row, a non-empty first row and equal row lengths. The
                    // bitmap width is the column count and its height is the row count.
                    if (rowMajorPixels.Count <= 0)
                        throw new ArgumentOutOfRangeException("ConstructBitmap exception: " +
                                                              MethodInfo.GetCurrentMethod().GetParameters()[0].Name +
                                                              " must contain at least one row.");
                    var numRows = rowMajorPixels.Count;
                    var numCols = rowMajorPixels[0].Count;
                    if (numCols <= 0)
                        throw new ArgumentOutOfRangeException("ConstructBitmap exception: " +
                                                              MethodInfo.GetCurrentMethod().GetParameters()[0].Name +
                                                              " must contain at least one column.");

                    // Converted to a list once so the length check and fill loop index it
                    // directly.
                    var colorPerRow = ImmutableArray.ToList(rowMajorPixels);
                    var bitmap = new Bitmap(numCols, numRows);

                    // Check if all rows have same number of columns
                    foreach (var row in colorPerRow)
                        if (row.Count != numCols)
                            throw new ArgumentOutOfRangeException(
                                "ConstructBitmap exception: the rows of " + 
                                MethodInfo.GetCurrentMethod().GetParameters()[0].Name + 
                                " must all be the same length. First row was " + 
                                numCols + 
                                ", got " + 
                                row.Count);

                    // Fill pixels
                    for (var col = 0; col < numCols; col++)
                        for (var row = 0; row < numRows; row++)
                        {
                            // rowMajorPixels[row][col] lands at pixel (x = col, y = row), the same
                            // layout GetPixels produces, with the same truncation as
                            // Bitmap_Set_Pixels.
                            var pixelColor = colorPerRow[row][col];
                            bitmap.SetPixel(col, row, System.Drawing.Color.FromArgb((int)(pixelColor.X * 255), (int)(pixelColor.Y * 255), (int)(pixelColor.Z * 255)));
                        }
                    return bitmap;
                }


                /// <summary>
                /// Loads a bitmap from file.
                /// </summary>
                /// <param name="filename">String, a relative or absolute path to the file.</param>
                /// <returns></returns>
                public static Bitmap LoadBitmapFromFile(String filename)
                {
                    // Any load failure is written to Trace and rethrown as
                    // ViperInvalidArgumentException naming filename. A Bitmap built from a file
                    // keeps that file open while the Bitmap lives.
                    try
                    {
                        var bitmap = new Bitmap(filename);
                        return bitmap;
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("LoadBitmapFromFile exception: " + e.Message + ": filename = " + filename);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    }
                }

                /// <summary>
                /// Saves a bitmap to a file using the file extension to specify the format.
                /// </summary>
                /// <param name="bitmap">Bitmap to save.</param>
                /// <param name="filename">String specifying where to save the file on disk.</param>
                /// <returns></returns>
                public static Bitmap SaveBitmapToFile(Bitmap bitmap, String filename)
                {
                    // Determine imageformat from extension
                    ImageFormat imageFormat;
                    // The extension is compared in upper case, so "out.png" and "OUT.PNG" both
                    // give PNG. ".jpeg", ".tif" and a missing extension fall to the PNG default.
                    var extension = System.IO.Path.GetExtension(filename);
                    switch (extension?.ToUpper())
                    {
                        case ".BMP":
                            imageFormat = ImageFormat.Bmp;
                            break;
                        case ".GIF":
                            imageFormat = ImageFormat.Gif;
                            break;
                        case ".JPG":
                            imageFormat = ImageFormat.Jpeg;
                            break;
                        case ".PNG":
                            imageFormat = ImageFormat.Png;
                            break;
                        case ".TIFF":
                            imageFormat = ImageFormat.Tiff;
                            break;
                        default:
                            imageFormat = ImageFormat.Png;
                            break;
                    }

                    System.IO.FileStream fs = null;
                    try
                    {
                        // File.Create creates or overwrites the file. A failure while creating or
                        // writing, or an unwritable stream, is written to Trace and rethrown as
                        // ViperInvalidArgumentException naming filename, and the stream is closed
                        // in finally.
                        fs = System.IO.File.Create(filename);
                        if (fs.CanWrite)
                        {
                            bitmap.Save(fs, imageFormat);
                        }
                        else
                            throw new System.IO.IOException("SaveBitmapToFile exception: Cannot write to file:" + filename);
                    }
                    catch (Exception e)
                    { 
                        Trace.WriteLine("SaveBitmapToFile exception: " + e.Message + ": filename = " + filename);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[1]);
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }

                    // Returns the same bitmap that was saved, so the call can sit in a chain.
                    return bitmap;
                }
            }
            #endregion

            #region OpenVDB Operators
            /// <summary>
            /// Reads and writes OpenVDB grids, opening a new ManagedFile on every call. Readers
            /// swallow every error and return an empty result or 0, while file creation, writing
            /// and grid insertion write to Trace and rethrow as ViperInvalidArgumentException.
            /// </summary>
            public static class OpenVDBOps
            {
                private static IArray<Vector3> FloatToVector3Array(IArray<float> fArray)
                {
                    // Uses three floats per vector: [1,2,3,4,5,6] gives (1,2,3) and (4,5,6). A
                    // length that is not a multiple of 3, such as 7, gives an empty result rather
                    // than a partial one.
                    if (fArray.Count % 3 == 0)
                    {
                        return ImmutableArray.Range(fArray.Count / 3).Select(i => new Vector3(fArray[i * 3], fArray[i * 3 + 1], fArray[i * 3 + 2]));
                    }
                    return ImmutableArray.Nil<Vector3>();
                }

                private static IArray<Vector3> FloatToVector3Array(List<Single> fList)
                {
                    return FloatToVector3Array(fList.ToIArray());
                }


                private static List<Single> Vector3ArrayToFloat(IArray<Vector3> vArray)
                {
                    // i / 3 picks the vector and i % 3 the component, so two vectors flatten to
                    // X0, Y0, Z0, X1, Y1, Z1.
                    return ImmutableArray.Range(vArray.Count * 3).Select(i => i % 3 == 0 ? vArray[i / 3].X : (i % 3 == 1 ? vArray[i / 3].Y : vArray[i / 3].Z)).ToList();
                }

                private static List<float> Vector3ToFloat(Vector3 v)
                {
                    return new List<float> { v.X, v.Y, v.Z };
                }
                
                private static List<float> MatrixToFloat(Matrix m)
                {
                    // Flattens the matrix row by row from M11 to M44, sixteen floats in all.
                    return new List<float> {
                        m.M11, m.M12, m.M13, m.M14,
                        m.M21, m.M22, m.M23, m.M24,
                        m.M31, m.M32, m.M33, m.M34,
                        m.M41, m.M42, m.M43, m.M44
                    };
                }

                private static openvdb.v3_0_0.io.ManagedFile GetManagedFile(string filename)
                {
                    return new openvdb.v3_0_0.io.ManagedFile(filename);
                }

                public static IArray<string> GetGridNames(string filename)
                {
                    try
                    {
                        return GetManagedFile(filename).readGridNames().ToIArray();
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<string>();
                }

                public static IArray<string> GetGridTypes(string filename)
                {
                    try
                    {
                        return GetManagedFile(filename).readGridTypes().ToIArray();
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<string>();
                }

                public static IArray<string> GetGridValueTypes(string filename)
                {
                    try
                    {
                        return GetManagedFile(filename).readGridValueTypes().ToIArray();
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<string>();
                }

                public static IArray<Vector3> GetGridVertices(string filename, string gridname, int minDepth, int maxDepth)
                {
                    try
                    {
                        // The native call returns a flat float list, which is regrouped into
                        // vectors; a list whose length is not a multiple of 3 gives an empty
                        // array.
                        return FloatToVector3Array(GetManagedFile(filename).gridVertices3List(gridname, minDepth, maxDepth));
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<Vector3>();
                }

                public static IArray<float> GetGridAsFloatArray(string filename, string gridname, int minDepth, int maxDepth)
                {
                    try
                    {
                        return GetManagedFile(filename).gridToFloatList(gridname, minDepth, maxDepth).ToIArray();
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<float>();
                }

                public static IArray<float> GetGridAsSampledFloatArray(string filename, string gridname, IArray<Vector3> vertices)
                {
                    try
                    {
                        // Sample positions are flattened to xyz triples for the native call, and
                        // the result has one float per sample as the native call returns it.
                        return GetManagedFile(filename).gridToFloatListSamples(gridname, Vector3ArrayToFloat(vertices)).ToIArray();
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<float>();
                }

                public static IArray<Vector3> GetGridAsVector3Array(string filename, string gridname, int minDepth, int maxDepth)
                {
                    try
                    {
                        // Vector grids come back flat and are regrouped three floats at a time
                        // like GetGridVertices.
                        return FloatToVector3Array(GetManagedFile(filename).gridToVector3List(gridname, minDepth, maxDepth));
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<Vector3>();
                }

                public static IArray<Vector3> GetGridAsSampledVector3Array(string filename, string gridname, IArray<Vector3> vertices)
                {
                    try
                    {
                        return FloatToVector3Array(GetManagedFile(filename).gridToVector3ListSamples(gridname, Vector3ArrayToFloat(vertices)));
                    }
                    catch (Exception)
                    {
                    }
                    return ImmutableArray.Create<Vector3>();
                }

                public static bool CreateNewOpenVDBFile(string filename)
                {
                    try
                    {
                        var file = GetManagedFile(filename);
                        // Short-circuits, so write runs only when createNew returns true.
                        return file.createNew() && file.write();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("CreateNewFile exception: " + e.Message);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    }
                }

                public static bool WriteOpenVDBFile(string filename)
                {
                    try
                    {
                        return GetManagedFile(filename).write();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("WriteFile exception: " + e.Message);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    }
                }

                public static bool PutFloatArrayAsGrid(string filename, string gridname, Matrix gridTransform, IArray<Vector3> vertices, IArray<float> floatarray, float defaultValue)
                {
                    try
                    {
                        var file = GetManagedFile(filename);
                        // Adds the grid and writes the file in one call; a false result from
                        // addFloatGrid skips the write and is returned.
                        return file.addFloatGrid(gridname, MatrixToFloat(gridTransform), Vector3ArrayToFloat(vertices), floatarray.ToList(), defaultValue) && file.write();
                    }
                    catch(Exception e)
                    {
                        Trace.WriteLine("PutFloatArrayAsGrid exception: " + e.Message);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    }
                }

                public static bool PutVector3ArrayAsGrid(string filename, string gridname, Matrix gridTransform, IArray<Vector3> vertices, IArray<Vector3> vector3Array, Vector3 defaultValue)
                {
                    try
                    {
                        var file = GetManagedFile(filename);
                        // Positions, values and the default value are all flattened to float lists
                        // before the native call, and the write runs only when adding the grid
                        // succeeds.
                        return file.addVector3Grid(gridname, MatrixToFloat(gridTransform), Vector3ArrayToFloat(vertices), Vector3ArrayToFloat(vector3Array), Vector3ToFloat(defaultValue)) && file.write();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("PutVector3ArrayAsGrid exception: " + e.Message);
                        throw new ViperInvalidArgumentException(MethodInfo.GetCurrentMethod(),
                            MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    }
                }

                public static int GetGridDepth(string filename, string gridname)
                {
                    try
                    {
                        // Failures yield depth 0, so 0 cannot tell an empty grid from a missing
                        // file or grid name.
                        return GetManagedFile(filename).gridDepth(gridname);
                    }
                    catch(Exception)
                    {
                    }
                    return 0;
                }
            }
            #endregion

            // ****************************************************************************************************
            // BULLET PHYSICS 
            // ****************************************************************************************************

            public static class BulletPhysicsOps
            {
                /// <summary>
                /// Copies field by field with the same M11 to M44 layout on both sides, so no
                /// transposition happens; BulletToXnaMatrix below reverses it exactly.
                /// </summary>
                private static BulletSharp.Matrix XnaToBulletMatrix(Matrix mat) => new BulletSharp.Matrix() { M11 = mat.M11, M12 = mat.M12, M13 = mat.M13, M21 = mat.M21, M22 = mat.M22, M23 = mat.M23, M31 = mat.M31, M32 = mat.M32, M33 = mat.M33, M41 = mat.M41, M42 = mat.M42, M43 = mat.M43, M14 = mat.M14, M24 = mat.M24, M34 = mat.M34, M44 = mat.M44 };
                private static Matrix BulletToXnaMatrix(BulletSharp.Matrix bsMat) => new Matrix(bsMat.M11, bsMat.M12, bsMat.M13, bsMat.M14, bsMat.M21, bsMat.M22, bsMat.M23, bsMat.M24, bsMat.M31, bsMat.M32, bsMat.M33, bsMat.M34, bsMat.M41, bsMat.M42, bsMat.M43, bsMat.M44);
                private static BulletSharp.Vector3 XnaToBulletVector3(Vector3 v) => new BulletSharp.Vector3(v.X, v.Y, v.Z);

                /// <summary>
                /// Creates a new Bullet pipeline in dependency order: collision configuration, a
                /// dispatcher built from it, pair cache, broadphase over that cache, solver, and
                /// finally the dynamics world from all of them. CreateWorld calls it once, and
                /// ResetWorld calls it again to replace the whole pipeline.
                /// </summary>
                private static void ddWorldInit(World world)
                {
                    world.CollisionConf = new BulletSharp.DefaultCollisionConfiguration();
                    world.Dispatcher = new BulletSharp.CollisionDispatcher(world.CollisionConf);
                    world.PairCache = new BulletSharp.HashedOverlappingPairCache();
                    world.Broadphase = new BulletSharp.DbvtBroadphase(world.PairCache);
                    world.Solver = new BulletSharp.SequentialImpulseConstraintSolver();

                    world.DDWorld = new BulletSharp.DiscreteDynamicsWorld(world.Dispatcher, world.Broadphase, world.Solver, world.CollisionConf);
                }

                /// <summary>
                /// Builds an empty world with both times set to initialTime. Gravity is not set
                /// here; SetGravity stores it on the World so that ResetWorld can apply it again.
                /// </summary>
                public static World CreateWorld(int initialTime)
                {
                    var world = new World();
                    ddWorldInit(world);
                    world.InitialTime = world.CurrentTime = initialTime;
                    world.RigidBodies = new List<RigidBody>();
                    world.Constraints = new List<Constraint>();
                    return world;
                }
                /// <summary>
                /// Rebuilds the Bullet side from the stored lists: a new pipeline, gravity, each
                /// rigid body from its creation data and initial transform, and then each
                /// constraint with its stored limits and dynamics. The simulation time rewinds to
                /// InitialTime. Throws when the world or its Bullet world is missing.
                /// </summary>
                public static World ResetWorld(World world)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);

                    ddWorldInit(world);

                    // Applies the stored Gravity again; it keeps its default value unless
                    // SetGravity has been called.
                    world.DDWorld.Gravity = world.Gravity;

                    // Each body is recreated from InitialTransform and its stored dynamics,
                    // discarding poses and velocities from earlier steps. Its hull shape, inertia
                    // and geometry offset are reused.
                    foreach (var rb in world.RigidBodies)
                    {
                        var bsMotionState = new BulletSharp.DefaultMotionState(rb.InitialTransform, rb.BsGeomOffsetTransform);
                        var bsRBCInfo = new BulletSharp.RigidBodyConstructionInfo(rb.Rbd.Mass, bsMotionState, rb.ChShape, rb.BsInertia);
                        bsRBCInfo.Friction = rb.Rbd.Friction;
                        bsRBCInfo.RollingFriction = rb.Rbd.RollingFriction;
                        bsRBCInfo.Restitution = rb.Rbd.Restitution;
                        bsRBCInfo.LinearDamping = rb.Rbd.LinearDamping;
                        bsRBCInfo.AngularDamping = rb.Rbd.AngularDamping;
                        rb.BsRigidBody = new BulletSharp.RigidBody(bsRBCInfo);
                        rb.BsRbcInfo = bsRBCInfo;
                        rb.BsMotionState = bsMotionState;

                        // Kinematic bodies are flagged again and kept awake, as in
                        // CreateRigidBody.
                        if (rb.IsKinematic)
                        {
                            rb.BsRigidBody.CollisionFlags |= BulletSharp.CollisionFlags.KinematicObject;
                            rb.BsRigidBody.ActivationState = BulletSharp.ActivationState.DisableDeactivation;
                        }

                        // Uses the same collision filter groups as AddRigidBody.
                        world.DDWorld.AddRigidBody(rb.BsRigidBody, BulletSharp.CollisionFilterGroups.ObstacleFilter, BulletSharp.CollisionFilterGroups.AllFilter);
                    }

                    // Constraints are rebuilt after the bodies because they must refer to the
                    // newly created Bullet rigid bodies.
                    foreach (var cn in world.Constraints)
                    {
                        if(cn.ConstraintType == Constraint.Type.Generic6Dof)
                        {
                            // Uses the stored, already offset-converted frames and casts the
                            // stored rotation order to Bullet's RotateOrder.
                            var cnG6 = new BulletSharp.Generic6DofSpring2Constraint(cn.Rb1.BsRigidBody, cn.Rb2.BsRigidBody, XnaToBulletMatrix(cn.Frame1), XnaToBulletMatrix(cn.Frame2), (BulletSharp.RotateOrder)cn.RotationOrder);

                            if (cn.Limits != null)
                            {
                                if (cn.Limits.LinearLimitActive)
                                {
                                    cnG6.SetLinearLowerLimit(XnaToBulletVector3(cn.Limits.LinearLimitLo));
                                    cnG6.SetLinearUpperLimit(XnaToBulletVector3(cn.Limits.LinearLimitHi));
                                }
                                if (cn.Limits.AngularLimitActive)
                                {
                                    if(cn.Limits.AngularLimitReversed)
                                    {
                                        cnG6.SetAngularLowerLimitReversed(XnaToBulletVector3(cn.Limits.AngularLimitLo));
                                        cnG6.SetAngularUpperLimitReversed(XnaToBulletVector3(cn.Limits.AngularLimitHi));
                                    }
                                    else
                                    {
                                        cnG6.SetAngularLowerLimit(XnaToBulletVector3(cn.Limits.AngularLimitLo));
                                        cnG6.SetAngularUpperLimit(XnaToBulletVector3(cn.Limits.AngularLimitHi));
                                    }
                                   
                                }
                            }

                            if (cn.Dynamics != null)
                            {
                                if (cn.Dynamics.LinearSpringActive)
                                {
                                    // Degrees of freedom 0 to 2 are the linear axes and 3 to 5 the
                                    // angular axes in Generic6DofSpring2 indexing.
                                    // SetEquilibriumPoint makes the current offset the spring's
                                    // rest position.
                                    for (int dof = 0; dof < 3; ++dof)
                                    {
                                        cnG6.SetDamping(dof, XnaToBulletVector3(cn.Dynamics.LinearDamping)[dof]);
                                        cnG6.SetBounce(dof, XnaToBulletVector3(cn.Dynamics.LinearBounce)[dof]);
                                        cnG6.SetStiffness(dof, XnaToBulletVector3(cn.Dynamics.LinearStiffness)[dof]);
                                        cnG6.EnableSpring(dof, true);
                                        cnG6.SetEquilibriumPoint(dof);
                                    }
                                }
                                if (cn.Dynamics.AngularSpringActive)
                                {
                                    for (int dof = 0; dof < 3; ++dof)
                                    {
                                        cnG6.SetDamping(dof+3, XnaToBulletVector3(cn.Dynamics.AngularDamping)[dof]);
                                        cnG6.SetBounce(dof+3, XnaToBulletVector3(cn.Dynamics.AngularBounce)[dof]);
                                        cnG6.SetStiffness(dof+3, XnaToBulletVector3(cn.Dynamics.AngularStiffness)[dof]);

                                        cnG6.EnableSpring(dof+3, true);
                                        cnG6.SetEquilibriumPoint(dof+3);
                                    }
                                }
                            }

                            cn.BsConstraint = cnG6;
                        } else if(cn.ConstraintType == Constraint.Type.Point2Point)
                        {
                            BulletSharp.Point2PointConstraint cnP2P = null;
                            // With one body, Rb1 is pinned at Pivot1 in its local frame; with two
                            // bodies, Pivot1 on Rb1 is joined to Pivot2 on Rb2.
                            if (cn.NumBodies == 1)
                            {
                                cnP2P = new BulletSharp.Point2PointConstraint(cn.Rb1.BsRigidBody, XnaToBulletVector3(cn.Pivot1));
                            }
                            else if (cn.NumBodies == 2)
                            {
                                cnP2P = new BulletSharp.Point2PointConstraint(cn.Rb1.BsRigidBody, cn.Rb2.BsRigidBody, XnaToBulletVector3(cn.Pivot1), XnaToBulletVector3(cn.Pivot2));
                            }
                            if (cnP2P != null)
                            {
                                cnP2P.Setting.Tau = cn.Tau;
                                cnP2P.Setting.Damping = cn.Damping;
                                cn.BsConstraint = cnP2P;
                            }
                        }

                        // Every rebuilt constraint is added back to the new Bullet world.
                        world.DDWorld.AddConstraint(cn.BsConstraint);
                    }

                // Rewinds the clock so that GetSimulationTime matches the restored poses.
                world.CurrentTime = world.InitialTime;

                return world;
                }

                /// <summary>
                /// Stores gravity both on the World and in the Bullet world, so it survives
                /// ResetWorld.
                /// </summary>
                public static World SetGravity(World world, Vector3 gravity)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);

                    world.Gravity = world.DDWorld.Gravity = new BulletSharp.Vector3(gravity.X, gravity.Y, gravity.Z);
                    return world;
                }

                public static RigidBodyDynamics CreateRigidBodyDynamics(float mass, float friction, float rollingFriction, float restitution, float linearDamping, float angularDamping)
                {
                    // A plain bag of material values; it is copied into Bullet construction info
                    // at creation and again on every reset.
                    return new RigidBodyDynamics { Mass = mass, Friction = friction, RollingFriction = rollingFriction, Restitution = restitution, LinearDamping = linearDamping, AngularDamping = angularDamping };
                }

                /// <summary>
                /// Builds a Bullet rigid body from a convex hull mesh. The hull is shifted by
                /// offset, the geometry offset transform and its inverse are recorded, and the
                /// result is wrapped with everything ResetWorld needs to rebuild it. The body is
                /// not in any world until AddRigidBody is called.
                /// </summary>
                public static RigidBody CreateRigidBody(Matrix xform, Vector3 offset, TriMesh convexHull, RigidBodyDynamics rigidBodyDynamics, Vector3 localInertia, bool isKinematic)
                {
                    var initialTransform = XnaToBulletMatrix(xform);
                    BulletSharp.ConvexHullShape chShape = null;
                    var bsInertia = new BulletSharp.Vector3(0, 0, 0);
                    var bsCenterOfMass = new BulletSharp.Vector3(0, 0, 0);
                    var bsOffset = XnaToBulletVector3(offset);

                    // A null hull leaves the shape null and the inertia at zero.
                    if (convexHull != null)
                    {
                        var bsVertices = new BulletSharp.AlignedVector3Array();
                        foreach (var vert in convexHull.Vertices.ToArray())
                        {
                            bsVertices.Add(new BulletSharp.Vector3(vert.X, vert.Y, vert.Z));
                        }

                        chShape = new BulletSharp.ConvexHullShape(bsVertices);

                        // A zero-length localInertia asks Bullet to derive inertia from the hull
                        // and mass; any other value is used as given. Inertia is computed before
                        // the hull points are shifted.
                        if (localInertia.Length() == 0f)
                            bsInertia = chShape.CalculateLocalInertia(rigidBodyDynamics.Mass);
                        else
                            bsInertia = XnaToBulletVector3(localInertia);

                        // Changes the hull shape such that the local graphics origin is offset by "offset"
                        for (int i = 0; i < chShape.NumPoints; i++)
                        {
                            // Shifts every hull point by offset, so with offset (0,0,1) a point at
                            // (1,0,0) ends at (1,0,1).
                            chShape.UnscaledPoints[i] += bsOffset; // careful: this also moves mass center.
                        }

                        BulletSharp.Vector3 aabbMax, aabbMin;
                        // Computes the shifted hull's box in its own frame and stores half of its
                        // extent in BsLocalCenterOfMass; a box from (-1,-1,0) to (1,1,2) stores
                        // (1,1,1).
                        chShape.GetNonvirtualAabb(BulletSharp.Matrix.Identity, out aabbMin, out aabbMax, 0f);
                        bsCenterOfMass = BulletSharp.Vector3.Multiply(aabbMax - aabbMin, 0.5f);
                    }

                    // Identity translated by -offset, passed to DefaultMotionState as its
                    // center-of-mass offset to pair with the hull shift above. Its inverse is kept
                    // for converting constraint frames.
                    var zeroOffsetTransform = BulletSharp.Matrix.Identity;
                    zeroOffsetTransform.Origin = -bsOffset;
                    var zeroOffsetTransformInv = BulletSharp.Matrix.Invert(zeroOffsetTransform);
                    var bsMotionState = new BulletSharp.DefaultMotionState(initialTransform, zeroOffsetTransform);
                    var bsRBCInfo = new BulletSharp.RigidBodyConstructionInfo(rigidBodyDynamics.Mass, bsMotionState, chShape, bsInertia);
                    bsRBCInfo.Friction = rigidBodyDynamics.Friction;
                    bsRBCInfo.RollingFriction = rigidBodyDynamics.RollingFriction;
                    bsRBCInfo.Restitution = rigidBodyDynamics.Restitution;
                    bsRBCInfo.LinearDamping = rigidBodyDynamics.LinearDamping;
                    bsRBCInfo.AngularDamping = rigidBodyDynamics.AngularDamping;
                    var bsRb = new BulletSharp.RigidBody(bsRBCInfo);

                    // Kinematic bodies get the kinematic flag and never deactivate, so Bullet
                    // keeps taking their pose from the motion state on every step.
                    if (isKinematic)
                    {
                        bsRb.CollisionFlags |= BulletSharp.CollisionFlags.KinematicObject;
                        bsRb.ActivationState = BulletSharp.ActivationState.DisableDeactivation;
                    }

                    // WorldIndex starts at -1 and World stays unset until AddRigidBody records
                    // them.
                    return new RigidBody { BsRbcInfo = bsRBCInfo, BsRigidBody = bsRb, BsMotionState = bsMotionState,
                        InitialTransform = initialTransform, Transform = initialTransform,
                        ChShape = chShape, IsKinematic = isKinematic,
                        WorldIndex = -1, BsInertia = bsInertia, BsLocalCenterOfMass = bsCenterOfMass, BsGeomOffsetTransform = zeroOffsetTransform, BsGeomOffsetTransformInv = zeroOffsetTransformInv, ConvexHull = convexHull, Rbd = rigidBodyDynamics };
                }

                /// <summary>
                /// Records the body's list position as WorldIndex and links it to the world before
                /// adding it to Bullet. ResetWorld later rebuilds bodies from this list in that
                /// order.
                /// </summary>
                public static World AddRigidBody(World world, RigidBody rigidBody)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    if (rigidBody == null || rigidBody.BsRigidBody == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[1]);

                    rigidBody.WorldIndex = world.RigidBodies.Count;
                    rigidBody.World = world;
                    world.RigidBodies.Add(rigidBody);

                    world.DDWorld.AddRigidBody(rigidBody.BsRigidBody, BulletSharp.CollisionFilterGroups.ObstacleFilter, BulletSharp.CollisionFilterGroups.AllFilter);
                    return world;
                }

                public static RigidBody GetRigidBodyByIndex(World world, int index)
                {
                    // The index is not checked here; an out-of-range index throws from the list.
                    return world.RigidBodies[index];
                }

                public static int GetNumberOfRigidBodies(World world)
                {
                    return world.RigidBodies.Count;
                }

                public static TriMesh GetRigidBodyConvexHull(RigidBody rb)
                {
                    return rb.ConvexHull;
                }

                /// <summary>
                /// Sets the velocity on the current Bullet body only. It is not stored, so
                /// ResetWorld's rebuilt body starts without it.
                /// </summary>
                public static RigidBody SetRigidBodyVelocity(RigidBody rb, Vector3 linear, Vector3 angular)
                {
                    rb.BsRigidBody.LinearVelocity = XnaToBulletVector3(linear);
                    rb.BsRigidBody.AngularVelocity = XnaToBulletVector3(angular);
                    return rb;
                }

                public static bool IsRigidBodyKinematic(RigidBody rb)
                {
                    return rb.IsKinematic;
                }

                /// <summary>
                /// Creates the constraint and its Bullet object without adding it to a world;
                /// AddConstraint does that.
                /// </summary>
                public static Constraint CreatePointConstraint(RigidBody rigidBody, Vector3 pivot, float tau, float damping)
                {
                    var cn = new Constraint { ConstraintType = Constraint.Type.Point2Point, NumBodies = 1, Rb1 = rigidBody, Pivot1 = pivot, Tau = tau, Damping = damping };

                    // Create the constraint
                    var bsCnP2P = new BulletSharp.Point2PointConstraint(cn.Rb1.BsRigidBody, XnaToBulletVector3(cn.Pivot1));
                    bsCnP2P.Setting.Tau = tau;
                    bsCnP2P.Setting.Damping = damping;
                    cn.BsConstraint = bsCnP2P;

                    return cn;
                }

                public static Constraint CreatePoint2PointConstraint(RigidBody rigidBody1, Vector3 pivot1, RigidBody rigidBody2, Vector3 pivot2, float tau, float damping)
                {
                    // Joins two bodies at their pivots; as with the single-body form, it must go
                    // through AddConstraint before it affects a simulation.
                    var cn = new Constraint { ConstraintType = Constraint.Type.Point2Point, NumBodies = 2, Rb1 = rigidBody1, Pivot1 = pivot1, Rb2 = rigidBody2, Pivot2 = pivot2, Tau = tau, Damping = damping };

                    // Create the constraint
                    var bsCnP2P = new BulletSharp.Point2PointConstraint(cn.Rb1.BsRigidBody, cn.Rb2.BsRigidBody, XnaToBulletVector3(cn.Pivot1), XnaToBulletVector3(cn.Pivot2));
                    bsCnP2P.Setting.Tau = tau;
                    bsCnP2P.Setting.Damping = damping;
                    cn.BsConstraint = bsCnP2P;

                    return cn;
                }

                public static Constraint CreateGeneric6DofConstraint(RigidBody rigidBody1, Matrix frame1, RigidBody rigidBody2, Matrix frame2, int rotationOrder)
                {
                    // Each frame given by the caller is wrapped as inverse offset, frame, offset
                    // using the body's geometry offset before it reaches Bullet, to match the hull
                    // shift made in CreateRigidBody. ResetWorld reuses the converted Frame1 and
                    // Frame2.
                    var cn = new Constraint { ConstraintType = Constraint.Type.Generic6Dof, NumBodies = 2, Rb1 = rigidBody1, Frame1 = (BulletToXnaMatrix(rigidBody1.BsGeomOffsetTransformInv)  * frame1) * BulletToXnaMatrix(rigidBody1.BsGeomOffsetTransform), Rb2 = rigidBody2, Frame2 = (BulletToXnaMatrix(rigidBody2.BsGeomOffsetTransformInv) * frame2) * BulletToXnaMatrix(rigidBody2.BsGeomOffsetTransform), RotationOrder = rotationOrder };
                    cn.BsConstraint = new BulletSharp.Generic6DofSpring2Constraint(cn.Rb1.BsRigidBody, cn.Rb2.BsRigidBody, XnaToBulletMatrix(cn.Frame1), XnaToBulletMatrix(cn.Frame2), (BulletSharp.RotateOrder)rotationOrder);
                    return cn;
                }

                /// <summary>
                /// Takes limits in degrees and stores them in radians, so 90 becomes about 1.5708.
                /// Constraints that are not 6-DOF are returned unchanged. The reversed flag selects
                /// Bullet's reversed limit setters, and it is stored so ResetWorld makes the same
                /// choice.
                /// </summary>
                public static Constraint SetGeneric6DofConstraintAngularLimit(Constraint constraint, Vector3 lower, Vector3 upper, bool reversed)
                {
                    if (constraint.ConstraintType != Constraint.Type.Generic6Dof)
                        return constraint;
                    var cnG6 = constraint.BsConstraint as BulletSharp.Generic6DofSpring2Constraint;

                    // Limits are created on first use with the other kind marked inactive, so
                    // ResetWorld applies only what has been set.
                    if (constraint.Limits == null)
                    {
                        constraint.Limits = new ConstraintLimits();
                        constraint.Limits.LinearLimitActive = false;
                    }
                    constraint.Limits.AngularLimitActive = true;
                    constraint.Limits.AngularLimitReversed = reversed;
                    constraint.Limits.AngularLimitLo = new Vector3(MathHelper.ToRadians(lower.X), MathHelper.ToRadians(lower.Y), MathHelper.ToRadians(lower.Z));
                    constraint.Limits.AngularLimitHi = new Vector3(MathHelper.ToRadians(upper.X), MathHelper.ToRadians(upper.Y), MathHelper.ToRadians(upper.Z));
                    if (constraint.Limits.AngularLimitReversed)
                    {
                        cnG6.SetAngularLowerLimitReversed(XnaToBulletVector3(constraint.Limits.AngularLimitLo));
                        cnG6.SetAngularUpperLimitReversed(XnaToBulletVector3(constraint.Limits.AngularLimitHi));
                    }
                    else
                    {
                        cnG6.SetAngularLowerLimit(XnaToBulletVector3(constraint.Limits.AngularLimitLo));
                        cnG6.SetAngularUpperLimit(XnaToBulletVector3(constraint.Limits.AngularLimitHi));
                    }

                    return constraint;
                }

                /// <summary>
                /// Linear limits are stored and applied exactly as given, with no unit conversion.
                /// </summary>
                public static Constraint SetGeneric6DofConstraintLinearLimit(Constraint constraint, Vector3 lower, Vector3 upper)
                {
                    if (constraint.ConstraintType != Constraint.Type.Generic6Dof)
                        return constraint;
                    var cnG6 = constraint.BsConstraint as BulletSharp.Generic6DofSpring2Constraint;

                    if (constraint.Limits == null)
                    {
                        constraint.Limits = new ConstraintLimits();
                        constraint.Limits.AngularLimitActive = false;
                    }
                    constraint.Limits.LinearLimitActive = true;
                    constraint.Limits.LinearLimitLo = lower;
                    constraint.Limits.LinearLimitHi = upper;
                    cnG6.SetLinearLowerLimit(XnaToBulletVector3(constraint.Limits.LinearLimitLo));
                    cnG6.SetLinearUpperLimit(XnaToBulletVector3(constraint.Limits.LinearLimitHi));

                    return constraint;
                }

                /// <summary>
                /// Sets spring damping, bounce and stiffness on angular axes 3 to 5 and copies
                /// stiffness and damping onto each rotational limit motor too. The rest point
                /// becomes the current angle.
                /// </summary>
                public static Constraint SetGeneric6DofConstraintAngularDynamics(Constraint constraint, Vector3 damping, Vector3 bounce, Vector3 stiffness)
                {
                    if (constraint.ConstraintType != Constraint.Type.Generic6Dof)
                        return constraint;
                    var cnG6 = constraint.BsConstraint as BulletSharp.Generic6DofSpring2Constraint;

                    if (constraint.Dynamics == null)
                    {
                        constraint.Dynamics = new ConstraintDynamics();
                        constraint.Dynamics.LinearSpringActive = false;
                    }
                    constraint.Dynamics.AngularSpringActive = true;
                    constraint.Dynamics.AngularDamping = damping;
                    constraint.Dynamics.AngularBounce = bounce;
                    constraint.Dynamics.AngularStiffness = stiffness;
                    for (int dof = 0; dof < 3; ++dof)
                    {
                        cnG6.SetDamping(dof + 3, XnaToBulletVector3(constraint.Dynamics.AngularDamping)[dof]);
                        cnG6.SetBounce(dof + 3, XnaToBulletVector3(constraint.Dynamics.AngularBounce)[dof]);
                        cnG6.SetStiffness(dof + 3, XnaToBulletVector3(constraint.Dynamics.AngularStiffness)[dof]);

                        cnG6.GetRotationalLimitMotor(dof).SpringStiffness = XnaToBulletVector3(constraint.Dynamics.AngularStiffness)[dof];
                        cnG6.GetRotationalLimitMotor(dof).SpringDamping = XnaToBulletVector3(constraint.Dynamics.AngularDamping)[dof];

                        cnG6.EnableSpring(dof + 3, true);
                        cnG6.SetEquilibriumPoint(dof + 3);
                    }

                    return constraint;
                }

                /// <summary>
                /// Same as the angular form for linear axes 0 to 2, and it also sets the
                /// translational motor's spring vectors directly.
                /// </summary>
                public static Constraint SetGeneric6DofConstraintLinearDynamics(Constraint constraint, Vector3 damping, Vector3 bounce, Vector3 stiffness)
                {
                    if (constraint.ConstraintType != Constraint.Type.Generic6Dof)
                        return constraint;
                    var cnG6 = constraint.BsConstraint as BulletSharp.Generic6DofSpring2Constraint;

                    if (constraint.Dynamics == null)
                    {
                        constraint.Dynamics = new ConstraintDynamics();
                        constraint.Dynamics.AngularSpringActive = false;
                    }
                    constraint.Dynamics.LinearSpringActive = true;
                    constraint.Dynamics.LinearDamping = damping;
                    constraint.Dynamics.LinearBounce = bounce;
                    constraint.Dynamics.LinearStiffness = stiffness;
                    cnG6.TranslationalLimitMotor.SpringDamping = XnaToBulletVector3(constraint.Dynamics.LinearDamping);
                    cnG6.TranslationalLimitMotor.SpringStiffness = XnaToBulletVector3(constraint.Dynamics.LinearStiffness);
                    for (int dof = 0; dof < 3; ++dof)
                    {
                        cnG6.SetDamping(dof, XnaToBulletVector3(constraint.Dynamics.LinearDamping)[dof]);
                        cnG6.SetBounce(dof, XnaToBulletVector3(constraint.Dynamics.LinearBounce)[dof]);
                        cnG6.SetStiffness(dof, XnaToBulletVector3(constraint.Dynamics.LinearStiffness)[dof]);
                        cnG6.EnableSpring(dof, true);
                        cnG6.SetEquilibriumPoint(dof);
                    }

                    return constraint;
                }

                /// <summary>
                /// Records the list position as WorldIndex, links the constraint to the world, and
                /// adds its Bullet object. ResetWorld later rebuilds constraints from this list.
                /// </summary>
                public static World AddConstraint(World world, Constraint constraint)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    if (constraint == null || constraint.BsConstraint == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[1]);

                    constraint.WorldIndex = world.Constraints.Count;
                    constraint.World = world;
                    world.Constraints.Add(constraint);

                    world.DDWorld.AddConstraint(constraint.BsConstraint);

                    return world;
                }

                /// <summary>
                /// Dispatches on the runtime type name string. Any other WorldObject is ignored and
                /// the world is returned unchanged.
                /// </summary>
                public static World AddBulletObject(World world, WorldObject worldObject)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    if (worldObject == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[1]);

                    if (worldObject.GetType().Name == "RigidBody")
                        return AddRigidBody(world, (RigidBody)worldObject);

                    else if (worldObject.GetType().Name == "Constraint")
                        return AddConstraint(world, (Constraint)worldObject);

                    else
                        return world;
                }

                /// <summary>
                /// Writes a snapshot of the Bullet body's properties to Trace for inspection and
                /// returns the world unchanged.
                /// </summary>
                public static World TraceRigidBody(World world, RigidBody rb)
                {
                    Trace.WriteLine("AngularDamping: " + rb.BsRigidBody.AngularDamping);
                    Trace.WriteLine("AngularFactor: " + rb.BsRigidBody.AngularFactor);
                    Trace.WriteLine("AngularSleepingThreshold: " + rb.BsRigidBody.AngularSleepingThreshold);
                    Trace.WriteLine("AngularVelocity: " + rb.BsRigidBody.AngularVelocity);
                    Trace.WriteLine("AnisotropicFriction: " + rb.BsRigidBody.AnisotropicFriction);
                    Trace.WriteLine("Friction: " + rb.BsRigidBody.Friction);
                    Trace.WriteLine("CcdMotionThreshold: " + rb.BsRigidBody.CcdMotionThreshold);
                    Trace.WriteLine("CcdSquareMotionThreshold: " + rb.BsRigidBody.CcdSquareMotionThreshold);
                    Trace.WriteLine("CcdSweptSphereRadius: " + rb.BsRigidBody.CcdSweptSphereRadius);
                    Trace.WriteLine("CenterOfMassPosition: " + rb.BsRigidBody.CenterOfMassPosition);
                    Trace.WriteLine("CenterOfMassTransform: " + rb.BsRigidBody.CenterOfMassTransform);
                    Trace.WriteLine("CompanionID: " + rb.BsRigidBody.CompanionId);
                    Trace.WriteLine("ContactProcessingThreshold: " + rb.BsRigidBody.ContactProcessingThreshold);
                    Trace.WriteLine("ContactSolverType: " + rb.BsRigidBody.ContactSolverType);
                    Trace.WriteLine("DeactivatioNTime: " + rb.BsRigidBody.DeactivationTime);
                    Trace.WriteLine("Friction: " + rb.BsRigidBody.Friction);
                    Trace.WriteLine("FrictionSolverType: " + rb.BsRigidBody.FrictionSolverType);
                    Trace.WriteLine("Gravity: " + rb.BsRigidBody.Gravity);
                    Trace.WriteLine("HitFraction: " + rb.BsRigidBody.HitFraction);
                    Trace.WriteLine("InterpolationAngularVelocity: " + rb.BsRigidBody.InterpolationAngularVelocity);
                    Trace.WriteLine("InterpolationLinearVelocity: " + rb.BsRigidBody.InterpolationLinearVelocity);
                    Trace.WriteLine("InterpolationWorldTransform: " + rb.BsRigidBody.InterpolationWorldTransform);
                    Trace.WriteLine("InvInertiaDiagLocal: " + rb.BsRigidBody.InvInertiaDiagLocal);
                    Trace.WriteLine("InvInertiaTensorWorld: " + rb.BsRigidBody.InvInertiaTensorWorld);
                    Trace.WriteLine("InvMass: " + rb.BsRigidBody.InvMass);
                    Trace.WriteLine("IsActive: " + rb.BsRigidBody.IsActive);
                    Trace.WriteLine("IsKinematicObject: " + rb.BsRigidBody.IsKinematicObject);
                    Trace.WriteLine("IslandTag: " + rb.BsRigidBody.IslandTag);
                    Trace.WriteLine("LinearDamping: " + rb.BsRigidBody.LinearDamping);
                    Trace.WriteLine("LinearSleepingThreshold: " + rb.BsRigidBody.LinearSleepingThreshold);
                    Trace.WriteLine("LinearVelocity: " + rb.BsRigidBody.LinearVelocity);
                    Trace.WriteLine("Orientation: " + rb.BsRigidBody.Orientation);
                    Trace.WriteLine("Restitution: " + rb.BsRigidBody.Restitution);
                    Trace.WriteLine("RollingFriction: " + rb.BsRigidBody.RollingFriction);
                    Trace.WriteLine("TotalForce: " + rb.BsRigidBody.TotalForce);
                    Trace.WriteLine("TotalTorque: " + rb.BsRigidBody.TotalTorque);
                    Trace.WriteLine("WantsSleeping: " + rb.BsRigidBody.WantsSleeping);
                    Trace.WriteLine("WorldTransform: " + BulletToXnaMatrix(rb.BsRigidBody.WorldTransform));
                    return world;
                }

                /// <summary>
                /// Converts a tick step to seconds, applies gravity to non-kinematic bodies,
                /// advances Bullet, and adds the step to CurrentTime. For example, 160 ticks at
                /// 4800 ticks per second is 1/30 s.
                /// </summary>
                public static World StepSimulation(World world, int step)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);

                    // Under NUnit a fixed tick rate replaces the host constant, so the conversion
                    // does not read host state.
                    float TicksPerSecond = (ViperEngine.Util.ViperTestFramework.IsRunningFromNUnit) ? 4800f : Autodesk.Max.MaxPlus.Constants.TimeTickspersec;

                    float timeStepInSec = (float)step / (float)TicksPerSecond;

                    // From Bullet manual: To deal with kinematic objects, you need to call ApplyGravity of objects that have the CollisionFlags::CF_STATIC_OBJECT flag cleared.
                    foreach (var rb in world.RigidBodies)
                        if (!rb.IsKinematic) rb.BsRigidBody.ApplyGravity();

                    // Bullet advances in fixed 1/120 s substeps, up to 120 per call, so 1/30 s
                    // runs four substeps; time beyond 120 substeps in one call is not simulated.
                    int maxSubSteps = 120; // maximum number of internal simulation steps to perform per call.
                    float fixedTimeStep = (float)(1.0 / 120.0); // physics time.

                    world.DDWorld.StepSimulation(timeStepInSec, maxSubSteps, fixedTimeStep);

                    // The clock advances by the full step in ticks even when some of the time was
                    // not simulated.
                    world.CurrentTime += step;

                    return world;
                }

                public static int GetSimulationTime(World world)
                {
                    return world.CurrentTime;
                }

                /// <summary>
                /// Only changes the counter; no body moves.
                /// </summary>
                public static World SetSimulationTime(World world, int time)
                {
                    world.CurrentTime = time;
                    return world;
                }

                /// <summary>
                /// Reads the Bullet body's WorldTransform directly and converts it to XNA. The null
                /// check looks at BsMotionState, while the value comes from BsRigidBody.
                /// </summary>
                public static Matrix GetRigidBodyWorldTransform(World world, RigidBody rb)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    if (rb == null || rb.BsMotionState == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[1]);

                    return BulletToXnaMatrix(rb.BsRigidBody.WorldTransform);
                }

                /// <summary>
                /// Writes the motion state's transform, which Bullet reads each step for kinematic
                /// bodies. The matrix is converted field by field without the geometry offset.
                /// </summary>
                public static World SetRigidBodyWorldTransform(World world, RigidBody rb, Matrix m)
                {
                    if (world == null || world.DDWorld == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[0]);
                    if (rb == null || rb.BsRigidBody == null)
                        throw new ViperNullArgumentException(MethodInfo.GetCurrentMethod(), MethodInfo.GetCurrentMethod().GetParameters()[1]);

                    var bsMat = XnaToBulletMatrix(m);
                    rb.BsMotionState.WorldTransform = bsMat;

                    return world;
                }

                /// <summary>
                /// Physics world.
                /// Contains a wrapper for the Bullet physics world, and lists of rigid bodies and constraints.
                /// </summary>
                public class World
                {
                    /// <summary>
                    /// The Bullet pipeline objects are all created together by ddWorldInit and
                    /// replaced together by ResetWorld.
                    /// </summary>
                    public BulletSharp.DiscreteDynamicsWorld DDWorld;
                    public BulletSharp.CollisionConfiguration CollisionConf;
                    public BulletSharp.CollisionDispatcher Dispatcher;
                    public BulletSharp.OverlappingPairCache PairCache;
                    public BulletSharp.BroadphaseInterface Broadphase;
                    public BulletSharp.ConstraintSolver Solver;
                    /// <summary>
                    /// Kept here so that ResetWorld can apply it to the new Bullet world.
                    /// </summary>
                    public BulletSharp.Vector3 Gravity;
                    /// <summary>
                    /// List order defines WorldIndex and the rebuild order in ResetWorld.
                    /// </summary>
                    public List<RigidBody> RigidBodies = new List<RigidBody>();
                    public List<Constraint> Constraints = new List<Constraint>();
                    /// <summary>
                    /// Both times are in ticks: CurrentTime advances with StepSimulation, and
                    /// InitialTime is where ResetWorld rewinds to.
                    /// </summary>
                    public int CurrentTime;
                    public int InitialTime;

                    /// <summary>
                    /// Disposes the dynamics world first, then the solver, broadphase, pair cache,
                    /// dispatcher and configuration, the reverse of ddWorldInit's creation order.
                    /// </summary>
                    ~World()
                    {
                        if (DDWorld != null) DDWorld.Dispose();
                        if (Solver != null) Solver.Dispose();
                        if (Broadphase != null) Broadphase.Dispose();
                        if (PairCache != null) PairCache.Dispose();
                        if (Dispatcher != null) Dispatcher.Dispose();
                        if (CollisionConf != null) CollisionConf.Dispose();
                        if (RigidBodies != null) RigidBodies.Clear();
                        if (Constraints != null) Constraints.Clear();
                    }
                }

                /// <summary>
                /// Shared base that records which world an object was added to and its position in
                /// that world's list.
                /// </summary>
                public class WorldObject
                {
                    public World World;
                    public int WorldIndex;
                }

                public class RigidBody : WorldObject
                {
                    /// <summary>
                    /// Bullet-side objects; ResetWorld replaces BsRbcInfo, BsRigidBody and
                    /// BsMotionState with new ones.
                    /// </summary>
                    public BulletSharp.RigidBodyConstructionInfo BsRbcInfo;
                    public BulletSharp.RigidBody BsRigidBody;
                    public BulletSharp.MotionState BsMotionState;
                    /// <summary>
                    /// Set to the initial transform at creation and not updated by the operators
                    /// here; GetRigidBodyWorldTransform reads the Bullet body instead.
                    /// </summary>
                    public BulletSharp.Matrix Transform;
                    /// <summary>
                    /// The pose ResetWorld restores.
                    /// </summary>
                    public BulletSharp.Matrix InitialTransform;
                    /// <summary>
                    /// Hull shape, already shifted by the offset, and reused by ResetWorld together
                    /// with BsInertia.
                    /// </summary>
                    public BulletSharp.ConvexHullShape ChShape;
                    public BulletSharp.Vector3 BsInertia;
                    public BulletSharp.Vector3 BsLocalCenterOfMass;
                    /// <summary>
                    /// Identity translated by the negated offset, with its inverse.
                    /// CreateGeneric6DofConstraint uses both to convert frames.
                    /// </summary>
                    public BulletSharp.Matrix BsGeomOffsetTransform;
                    public BulletSharp.Matrix BsGeomOffsetTransformInv;
                    public bool IsKinematic;
                    /// <summary>
                    /// The mesh given at creation, returned by GetRigidBodyConvexHull without the
                    /// offset shift.
                    /// </summary>
                    public TriMesh ConvexHull;
                    public RigidBodyDynamics Rbd;
                }

                public class RigidBodyDynamics
                {
                    /// <summary>
                    /// Values copied into Bullet construction info at creation and again on every
                    /// ResetWorld.
                    /// </summary>
                    public float Mass;                   // mass
                    public float Friction;          // friction coefficient
                    public float RollingFriction;          // friction coefficient
                    public float Restitution;          // restitution coefficient
                    public float LinearDamping;
                    public float AngularDamping;
                }

                /// <summary>
                /// Describes a constraint fully enough for ResetWorld to rebuild its Bullet object,
                /// and holds the current Bullet object in BsConstraint.
                /// </summary>
                public class Constraint : WorldObject
                {
                    public enum Type { Point2Point, Generic6Dof }

                    public BulletSharp.TypedConstraint BsConstraint;

                    /// <summary>
                    /// Selects which fields apply: pivots, Tau and Damping for Point2Point, and
                    /// frames, rotation order, Limits and Dynamics for Generic6Dof.
                    /// </summary>
                    public Type ConstraintType;

                    /// <summary>
                    /// 1 for a constraint pinned to one body, 2 when it joins Rb1 and Rb2.
                    /// </summary>
                    public int NumBodies;
                    public RigidBody Rb1;
                    public RigidBody Rb2;
                    /// <summary>
                    /// Stored after conversion by the body's geometry offset, not as the caller
                    /// passed them.
                    /// </summary>
                    public Matrix Frame1;
                    public Matrix Frame2;

                    public float Tau;
                    public float Damping;
                    /// <summary>
                    /// Cast directly to Bullet's RotateOrder, so it must be a valid value of that
                    /// enum.
                    /// </summary>
                    public int RotationOrder;
                    public Vector3 Pivot1;
                    public Vector3 Pivot2;

                    /// <summary>
                    /// Both stay null until one of the Generic6Dof setters creates them.
                    /// </summary>
                    public ConstraintLimits Limits;
                    public ConstraintDynamics Dynamics;
                }

                /// <summary>
                /// Angular limits are stored in radians after conversion from degrees, and linear
                /// limits are stored as given. The Active flags tell ResetWorld which ones to apply
                /// again.
                /// </summary>
                public class ConstraintLimits
                {
                    public bool LinearLimitActive;
                    public Vector3 LinearLimitLo;
                    public Vector3 LinearLimitHi;

                    public bool AngularLimitActive;
                    public bool AngularLimitReversed;
                    public Vector3 AngularLimitLo;
                    public Vector3 AngularLimitHi;
                }

                /// <summary>
                /// Per-axis spring settings, with the x, y and z components used for Bullet degrees
                /// of freedom 0 to 2 (linear) or 3 to 5 (angular).
                /// </summary>
                public class ConstraintDynamics
                {
                    public bool LinearSpringActive;
                    public bool AngularSpringActive;
                    public Vector3 LinearDamping;
                    public Vector3 AngularDamping;
                    public Vector3 LinearBounce;
                    public Vector3 AngularBounce;
                    public Vector3 LinearStiffness;
                    public Vector3 AngularStiffness;
                }
            }
        }
    }
