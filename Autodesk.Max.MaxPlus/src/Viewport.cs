/*
 * Wraps a native viewport object for managed code. Each public method forwards to a matching
 * MaxPlusPINVOKE entry point, passing the native handle held in swigCPtr plus the native handles
 * of any wrapper arguments. Results that are native objects come back as fresh wrappers built with
 * the ownership flag set to true, while numbers and bools are returned unchanged. Calls that take
 * wrapper arguments then check the pending-exception slot and rethrow whatever the native side
 * recorded. The only managed state is the handle and the inherited ownership flag; Dispose and the
 * finalizer release the native object once and zero the handle, so any later call passes a null
 * pointer.
 */
namespace Autodesk.Max.MaxPlus
{
    /// <summary>
    /// Adds no managed state of its own beyond the handle field, so every getter reads live native
    /// state and every setter takes effect immediately, with no caching or validation on this side.
    /// </summary>
    public class Viewport : Autodesk.Max.MaxPlus.InterfaceServer
    {
        /// <summary>
        /// Holds the native pointer as this class sees it, before conversion to the base type; the
        /// base class keeps its own converted copy. Pairing it with this wrapper in a HandleRef
        /// keeps the wrapper reachable while a native call using the pointer is in progress.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        
        /// <summary>
        /// The base constructor receives the pointer converted by Viewport_SWIGUpcast, while this
        /// class stores the raw one, so each level of the hierarchy passes the pointer form its own
        /// native calls expect. cMemoryOwn decides whether disposing this wrapper deletes the
        /// native object.
        /// </summary>
        internal Viewport(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Viewport_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Lets other wrappers pass a Viewport argument to native code. A null wrapper becomes a
        /// HandleRef with a zero handle rather than an exception, so the native function receives a
        /// null pointer and decides what that means.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(Viewport obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs on the finalizer thread if Dispose was never called. Dispose suppresses
        /// finalization, so this body only runs for wrappers that were not disposed explicitly.
        /// </summary>
        ~Viewport()
        {
            Dispose();
        }
        
        public override void Dispose()
        {
            // Serializes a user call to Dispose with the finalizer, or with a second user call, on
            // the same instance, so the ownership test and delete below cannot interleave.
            lock(this)
            {
                // A zero handle means the object was already disposed or wrapped a null pointer.
                // In that case no native call is made, but finalization is still suppressed and
                // the base is still disposed below.
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    // The ownership flag is declared in the base class, so this class and the base
                    // read and write the same field. Only an owning wrapper deletes the native
                    // object; a borrowed one merely drops its pointer.
                    if (swigCMemOwn)
                    {
                        // Clearing the flag before the delete means a repeated Dispose cannot
                        // delete twice. Example: an owned wrapper's first Dispose clears the flag,
                        // deletes, and zeroes the handle; a second call sees the zero handle,
                        // skips both, and only repeats SuppressFinalize and base.Dispose.
                        swigCMemOwn = false;
                        MaxPlusPINVOKE.delete_Viewport(swigCPtr);
                    }
                    // Zeroing the handle makes later calls on this wrapper pass a null pointer
                    // instead of a dangling one.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                // Called inside the lock and after this level is cleaned up, so the derived
                // pointer is already released before the base handles its own copy.
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Converts a base-typed wrapper to a Viewport through native code. The result is always a
        /// new, owning wrapper and never null. If the native cast yields a zero pointer, the
        /// wrapper holds a zero handle and its Dispose deletes nothing. A null argument is passed
        /// as a null pointer.
        /// </summary>
        public static Viewport _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b)
        {
            Viewport ret = new Viewport(MaxPlusPINVOKE.Viewport__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
            // The native call records any failure in a shared pending slot rather than throwing
            // across the boundary. Checking it here discards the wrapper just built and raises the
            // recorded exception instead.
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Turns a screen point into a point on the construction plane. The returned Point3 is a
        /// new owning wrapper around whatever native value comes back.
        /// </summary>
        public Point3 GetPointOnCP(IPoint2 ps)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_GetPointOnCP(swigCPtr, IPoint2.getCPtr(ps)), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// This is the fullest of the four SnapPoint overloads. The shorter ones drop plane2d,
        /// flags or both, and each calls its own native entry point; the values used for omitted
        /// arguments are decided natively, not in this class.
        /// </summary>
        public Point3 SnapPoint(IPoint2 inValue, IPoint2 outValue, Matrix3 plane2d, uint flags)
        {
            // outValue is passed by native pointer like inValue, so the native side has access to
            // the caller's IPoint2 object itself, not to a copy made here.
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_SnapPoint__SWIG_0(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), Matrix3.getCPtr(plane2d), flags), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Point3 SnapPoint(IPoint2 inValue, IPoint2 outValue, Matrix3 plane2d)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_SnapPoint__SWIG_1(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), Matrix3.getCPtr(plane2d)), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Point3 SnapPoint(IPoint2 inValue, IPoint2 outValue, uint flags)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_SnapPoint__SWIG_2(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), flags), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Point3 SnapPoint(IPoint2 inValue, IPoint2 outValue)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_SnapPoint__SWIG_3(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue)), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Same argument pattern as SnapPoint, but nothing is returned, so any effect is on
        /// viewport state or on the objects behind the arguments. The four overloads again route to
        /// four separate native functions.
        /// </summary>
        public void SnapPreview(IPoint2 inValue, IPoint2 outValue, Matrix3 plane2d, uint flags)
        {
            MaxPlusPINVOKE.Viewport_SnapPreview__SWIG_0(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), Matrix3.getCPtr(plane2d), flags);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SnapPreview(IPoint2 inValue, IPoint2 outValue, Matrix3 plane2d)
        {
            MaxPlusPINVOKE.Viewport_SnapPreview__SWIG_1(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), Matrix3.getCPtr(plane2d));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SnapPreview(IPoint2 inValue, IPoint2 outValue, uint flags)
        {
            MaxPlusPINVOKE.Viewport_SnapPreview__SWIG_2(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue), flags);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SnapPreview(IPoint2 inValue, IPoint2 outValue)
        {
            MaxPlusPINVOKE.Viewport_SnapPreview__SWIG_3(swigCPtr, IPoint2.getCPtr(inValue), IPoint2.getCPtr(outValue));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Takes and returns a plain float, so no wrapper conversion happens. No pending-exception
        /// check follows this call, unlike the methods that take wrapper arguments.
        /// </summary>
        public float SnapLength(float inValue)
        {
            float ret = MaxPlusPINVOKE.Viewport_SnapLength(swigCPtr, inValue);
            return ret;
        }
        
        /// <summary>
        /// The first parameter keeps its generated name arg0. This overload passes snap explicitly;
        /// the four-argument overload below calls a separate native entry point with no snap value.
        /// </summary>
        public float GetCPDisp(Point3 arg0, Point3 dir, IPoint2 sp1, IPoint2 sp2, bool snap)
        {
            float ret = MaxPlusPINVOKE.Viewport_GetCPDisp__SWIG_0(swigCPtr, Point3.getCPtr(arg0), Point3.getCPtr(dir), IPoint2.getCPtr(sp1), IPoint2.getCPtr(sp2), snap);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public float GetCPDisp(Point3 arg0, Point3 dir, IPoint2 sp1, IPoint2 sp2)
        {
            float ret = MaxPlusPINVOKE.Viewport_GetCPDisp__SWIG_1(swigCPtr, Point3.getCPtr(arg0), Point3.getCPtr(dir), IPoint2.getCPtr(sp1), IPoint2.getCPtr(sp2));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Always returns a new wrapper, built with the ownership flag set, even if the native
        /// pointer is zero, so callers cannot detect "no graphics window" by testing for null.
        /// </summary>
        public GraphicsWindow getGW()
        {
            GraphicsWindow ret = new GraphicsWindow(MaxPlusPINVOKE.Viewport_getGW(swigCPtr), true);
            return ret;
        }
        
        /// <summary>
        /// Returns the native int as is rather than converting it to bool, so callers should
        /// compare against zero instead of a specific value.
        /// </summary>
        public int IsWire()
        {
            int ret = MaxPlusPINVOKE.Viewport_IsWire(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The Box2 is a new owning wrapper, so disposing it does not affect the viewport's own
        /// damage region.
        /// </summary>
        public Box2 GetDamageRect()
        {
            Box2 ret = new Box2(MaxPlusPINVOKE.Viewport_GetDamageRect(swigCPtr), true);
            return ret;
        }
        
        /// <summary>
        /// depth is forwarded unchanged with no range check; the screen point is passed by native
        /// pointer.
        /// </summary>
        public Point3 MapScreenToView(IPoint2 sp, float depth)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_MapScreenToView(swigCPtr, IPoint2.getCPtr(sp), depth), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Returns nothing. The caller's Ray is passed by native pointer, so it must already exist
        /// and the native side works on that same object. A null ray becomes a null pointer.
        /// </summary>
        public void MapScreenToWorldRay(float sx, float sy, Ray ray)
        {
            MaxPlusPINVOKE.Viewport_MapScreenToWorldRay(swigCPtr, sx, sy, Ray.getCPtr(ray));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns a new owning Matrix3 wrapper. Changing it does not alter the view until it is
        /// passed back through SetViewMatrix.
        /// </summary>
        public Matrix3 GetViewMatrix()
        {
            Matrix3 ret = new Matrix3(MaxPlusPINVOKE.Viewport_GetViewMatrix(swigCPtr), true);
            return ret;
        }
        
        /// <summary>
        /// The bool comes straight from native code. It is only returned if no pending exception
        /// was recorded during the call.
        /// </summary>
        public bool SetViewMatrix(Matrix3 m)
        {
            bool ret = MaxPlusPINVOKE.Viewport_SetViewMatrix(swigCPtr, Matrix3.getCPtr(m));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The view type is returned as a raw int; this class defines no enum or constants for it.
        /// </summary>
        public int GetViewType()
        {
            int ret = MaxPlusPINVOKE.Viewport_GetViewType(swigCPtr);
            return ret;
        }
        
        public bool IsPerspView()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsPerspView(swigCPtr);
            return ret;
        }
        
        public float GetFOV()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetFOV(swigCPtr);
            return ret;
        }
        
        public float GetFocalDist()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetFocalDist(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// SetFocalDist and SetFocalDistance further down call two separate native entry points;
        /// this class does not relate them.
        /// </summary>
        public void SetFocalDist(float fd)
        {
            MaxPlusPINVOKE.Viewport_SetFocalDist(swigCPtr, fd);
        }

        /// <summary>
        /// Takes a world point by native pointer and returns a plain float. A null point is passed
        /// as a null pointer.
        /// </summary>
        public float GetScreenScaleFactor(Point3 worldPoint)
        {
            float ret = MaxPlusPINVOKE.Viewport_GetScreenScaleFactor(swigCPtr, Point3.getCPtr(worldPoint));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public float GetFPS()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetFPS(swigCPtr);
            return ret;
        }

        public float GetVPWorldWidth(Point3 wPoint)
        {
            float ret = MaxPlusPINVOKE.Viewport_GetVPWorldWidth(swigCPtr, Point3.getCPtr(wPoint));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Maps a construction-plane point to world space, returning a new owning Point3. The input
        /// wrapper is only read through its pointer.
        /// </summary>
        public Point3 MapCPToWorld(Point3 cpPoint)
        {
            Point3 ret = new Point3(MaxPlusPINVOKE.Viewport_MapCPToWorld(swigCPtr, Point3.getCPtr(cpPoint)), true);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Like MapScreenToWorldRay, this returns nothing and hands the caller's Matrix3 to native
        /// code by pointer, so the matrix must be allocated before the call.
        /// </summary>
        public void GetConstructionTM(Matrix3 tm)
        {
            MaxPlusPINVOKE.Viewport_GetConstructionTM(swigCPtr, Matrix3.getCPtr(tm));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// size is forwarded without validation. Zero or negative values reach native code
        /// unchanged, and GetGridSize reads back whatever the native side kept.
        /// </summary>
        public void SetGridSize(float size)
        {
            MaxPlusPINVOKE.Viewport_SetGridSize(swigCPtr, size);
        }

        public float GetGridSize()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetGridSize(swigCPtr);
            return ret;
        }

        public bool IsGridVisible()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsGridVisible(swigCPtr);
            return ret;
        }

        public int GetGridType()
        {
            int ret = MaxPlusPINVOKE.Viewport_GetGridType(swigCPtr);
            return ret;
        }

        /// <summary>
        /// The node wrapper is always created with ownership set and is never null. A viewport
        /// without a camera therefore yields a wrapper around a zero pointer, not null.
        /// </summary>
        public INode GetViewCamera()
        {
            INode ret = new INode(MaxPlusPINVOKE.Viewport_GetViewCamera(swigCPtr), true);
            return ret;
        }
        
        /// <summary>
        /// A null camNode is passed as a null pointer, and the native side decides what that does.
        /// The pending check then surfaces any recorded failure.
        /// </summary>
        public void SetViewCamera(INode camNode)
        {
            MaxPlusPINVOKE.Viewport_SetViewCamera(swigCPtr, INode.getCPtr(camNode));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SetViewUser(bool persp)
        {
            MaxPlusPINVOKE.Viewport_SetViewUser(swigCPtr, persp);
        }

        /// <summary>
        /// Same pattern as GetViewCamera: the result is never null and always an owning wrapper.
        /// </summary>
        public INode GetViewSpot()
        {
            INode ret = new INode(MaxPlusPINVOKE.Viewport_GetViewSpot(swigCPtr), true);
            return ret;
        }
        
        public void SetViewSpot(INode spotNode)
        {
            MaxPlusPINVOKE.Viewport_SetViewSpot(swigCPtr, INode.getCPtr(spotNode));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }

        public float NonScalingObjectSize()
        {
            float ret = MaxPlusPINVOKE.Viewport_NonScalingObjectSize(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Returns the native bool for the set operation; it is not the display state, which
        /// GetBkgImageDsp reads separately.
        /// </summary>
        public bool SetBkgImageDsp(bool onOff)
        {
            bool ret = MaxPlusPINVOKE.Viewport_SetBkgImageDsp(swigCPtr, onOff);
            return ret;
        }

        public bool GetBkgImageDsp()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetBkgImageDsp(swigCPtr);
            return ret;
        }

        public void SetSFDisplay(bool onOff)
        {
            MaxPlusPINVOKE.Viewport_SetSFDisplay(swigCPtr, onOff);
        }

        public bool GetSFDisplay()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetSFDisplay(swigCPtr);
            return ret;
        }

        /// <summary>
        /// The window handle comes back inside an opaque pointer wrapper type that exposes no
        /// members here.
        /// </summary>
        public SWIGTYPE_p_HWND GetHWnd()
        {
            SWIGTYPE_p_HWND ret = new SWIGTYPE_p_HWND(MaxPlusPINVOKE.Viewport_GetHWnd(swigCPtr), true);
            return ret;
        }

        public bool IsActive()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsActive(swigCPtr);
            return ret;
        }

        public bool IsEnabled()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsEnabled(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The fullest of four TrackImplicitGrid overloads; each drops mat, hitTestFlags or both
        /// and calls its own native entry point.
        /// </summary>
        public void TrackImplicitGrid(IPoint2 m, Matrix3 mat, uint hitTestFlags)
        {
            MaxPlusPINVOKE.Viewport_TrackImplicitGrid__SWIG_0(swigCPtr, IPoint2.getCPtr(m), Matrix3.getCPtr(mat), hitTestFlags);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void TrackImplicitGrid(IPoint2 m, Matrix3 mat)
        {
            MaxPlusPINVOKE.Viewport_TrackImplicitGrid__SWIG_1(swigCPtr, IPoint2.getCPtr(m), Matrix3.getCPtr(mat));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void TrackImplicitGrid(IPoint2 m, uint hitTestFlags)
        {
            MaxPlusPINVOKE.Viewport_TrackImplicitGrid__SWIG_2(swigCPtr, IPoint2.getCPtr(m), hitTestFlags);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void TrackImplicitGrid(IPoint2 m)
        {
            MaxPlusPINVOKE.Viewport_TrackImplicitGrid__SWIG_3(swigCPtr, IPoint2.getCPtr(m));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The wrapper tracks no grid state of its own, so any required order among
        /// TrackImplicitGrid, CommitImplicitGrid and ReleaseImplicitGrid is enforced, if at all, on
        /// the native side.
        /// </summary>
        public void CommitImplicitGrid(IPoint2 m, int mouseflags, Matrix3 mat)
        {
            MaxPlusPINVOKE.Viewport_CommitImplicitGrid__SWIG_0(swigCPtr, IPoint2.getCPtr(m), mouseflags, Matrix3.getCPtr(mat));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void CommitImplicitGrid(IPoint2 m, int mouseflags)
        {
            MaxPlusPINVOKE.Viewport_CommitImplicitGrid__SWIG_1(swigCPtr, IPoint2.getCPtr(m), mouseflags);
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Takes no wrapper arguments and performs no pending-exception check afterwards.
        /// </summary>
        public void ReleaseImplicitGrid()
        {
            MaxPlusPINVOKE.Viewport_ReleaseImplicitGrid(swigCPtr);
        }
        
        /// <summary>
        /// rect is passed by native pointer; a null Box2 reaches native code as a null pointer.
        /// </summary>
        public void InvalidateRect(Box2 rect)
        {
            MaxPlusPINVOKE.Viewport_InvalidateRect(swigCPtr, Box2.getCPtr(rect));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// screenDelta is a Point2, unlike the IPoint2 used by the screen-point methods, and goes
        /// through Point2's own handle lookup.
        /// </summary>
        public void Pan(Point2 screenDelta)
        {
            MaxPlusPINVOKE.Viewport_Pan(swigCPtr, Point2.getCPtr(screenDelta));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// zoomFactor is passed unchanged; zero or negative factors are not rejected here.
        /// </summary>
        public void Zoom(float zoomFactor)
        {
            MaxPlusPINVOKE.Viewport_Zoom(swigCPtr, zoomFactor);
        }
        
        /// <summary>
        /// This overload passes an explicit rotation center. The one-argument overload calls a
        /// different native function, and the center it uses is decided there.
        /// </summary>
        public void Rotate(Quat rotData, Point3 center)
        {
            MaxPlusPINVOKE.Viewport_Rotate__SWIG_0(swigCPtr, Quat.getCPtr(rotData), Point3.getCPtr(center));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void Rotate(Quat rotData)
        {
            MaxPlusPINVOKE.Viewport_Rotate__SWIG_1(swigCPtr, Quat.getCPtr(rotData));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SetFocalDistance(float dist)
        {
            MaxPlusPINVOKE.Viewport_SetFocalDistance(swigCPtr, dist);
        }
        
        /// <summary>
        /// UndoBegin and UndoAccept keep no managed state, so nothing here checks that they are
        /// called in pairs; each simply returns the native bool.
        /// </summary>
        public bool UndoBegin()
        {
            bool ret = MaxPlusPINVOKE.Viewport_UndoBegin(swigCPtr);
            return ret;
        }
        
        public bool UndoAccept()
        {
            bool ret = MaxPlusPINVOKE.Viewport_UndoAccept(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// bForegroundOnly is forwarded as is. The parameterless overload below calls a separate
        /// native entry point rather than passing a default here.
        /// </summary>
        public void Invalidate(bool bForegroundOnly)
        {
            MaxPlusPINVOKE.Viewport_Invalidate__SWIG_0(swigCPtr, bForegroundOnly);
        }
        
        public void Invalidate()
        {
            MaxPlusPINVOKE.Viewport_Invalidate__SWIG_1(swigCPtr);
        }

        /// <summary>
        /// Reports the native object's own validity flag. It does not check whether this wrapper's
        /// handle is zero, which after Dispose is passed as a null pointer.
        /// </summary>
        public bool IsValid()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsValid(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// This begins the adaptive-degradation settings. Each getter and setter calls its own
        /// native function, with no managed caching or range checks and no pending-exception check.
        /// </summary>
        public float GetAdaptiveDegGoalFPS()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegGoalFPS(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// A negative or zero frame-rate goal passes through unchanged; any clamping happens
        /// natively.
        /// </summary>
        public void SetAdaptiveDegGoalFPS(float fFPS)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegGoalFPS(swigCPtr, fFPS);
        }
        
        public bool GetAdaptiveDegDisplayModeCurrent()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModeCurrent(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModeCurrent(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModeCurrent(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDisplayModeFastShaded()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModeFastShaded(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModeFastShaded(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModeFastShaded(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDisplayModeWire()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModeWire(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModeWire(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModeWire(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDisplayModeBox()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModeBox(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModeBox(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModeBox(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDisplayModePoint()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModePoint(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModePoint(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModePoint(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDisplayModeHide()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDisplayModeHide(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDisplayModeHide(bool bMode)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDisplayModeHide(swigCPtr, bMode);
        }
        
        public bool GetAdaptiveDegDrawBackface()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDrawBackface(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDrawBackface(bool bDraw)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDrawBackface(swigCPtr, bDraw);
        }
        
        public bool GetAdaptiveDegNeverDegradeSelected()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegNeverDegradeSelected(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegNeverDegradeSelected(bool bNeverDegrade)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegNeverDegradeSelected(swigCPtr, bNeverDegrade);
        }
        
        public bool GetAdaptiveDegDegradeLight()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegDegradeLight(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegDegradeLight(bool bDegradeLight)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegDegradeLight(swigCPtr, bDegradeLight);
        }
        
        public bool GetAdaptiveDegNeverRedrawAfterDegrade()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegNeverRedrawAfterDegrade(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegNeverRedrawAfterDegrade(bool bNeverRedraw)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegNeverRedrawAfterDegrade(swigCPtr, bNeverRedraw);
        }
        
        public float GetAdaptiveDegCameraDistancePriority()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegCameraDistancePriority(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Priority values are forwarded without range checks. GetAdaptiveDegCameraDistancePriority
        /// returns whatever the native side stored.
        /// </summary>
        public void SetAdaptiveDegCameraDistancePriority(float fPriority)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegCameraDistancePriority(swigCPtr, fPriority);
        }
        
        public float GetAdaptiveDegScreenSizePriority()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegScreenSizePriority(swigCPtr);
            return ret;
        }
        
        public void SetAdaptiveDegScreenSizePriority(float fPriority)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegScreenSizePriority(swigCPtr, fPriority);
        }
        
        public int GetAdaptiveDegMinSize()
        {
            int ret = MaxPlusPINVOKE.Viewport_GetAdaptiveDegMinSize(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// iMinSize is a plain int passed through, so negative values are not rejected here.
        /// </summary>
        public void SetAdaptiveDegMinSize(int iMinSize)
        {
            MaxPlusPINVOKE.Viewport_SetAdaptiveDegMinSize(swigCPtr, iMinSize);
        }

        /// <summary>
        /// Unlike the other setters, this returns the native bool, so callers can tell whether the
        /// new field of view was accepted.
        /// </summary>
        public bool SetFOV(float fov)
        {
            bool ret = MaxPlusPINVOKE.Viewport_SetFOV(swigCPtr, fov);
            return ret;
        }
        
        public float GetViewportFPS()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetViewportFPS(swigCPtr);
            return ret;
        }
        
        public float GetViewportClipScale()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetViewportClipScale(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// fScale is forwarded without checks. GetViewportClipScale reads the value back from
        /// native state, not from a managed copy.
        /// </summary>
        public void SetViewportClipScale(float fScale)
        {
            MaxPlusPINVOKE.Viewport_SetViewportClipScale(swigCPtr, fScale);
        }
        
        public bool IsDegrading()
        {
            bool ret = MaxPlusPINVOKE.Viewport_IsDegrading(swigCPtr);
            return ret;
        }
        
        public bool GetSingleDefaultLight()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetSingleDefaultLight(swigCPtr);
            return ret;
        }
        
        public void UpdateLabel()
        {
            MaxPlusPINVOKE.Viewport_UpdateLabel(swigCPtr);
        }
        
        public float GetZoom()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetZoom(swigCPtr);
            return ret;
        }
        
        public float GetHither()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetHither(swigCPtr);
            return ret;
        }
        
        public float GetYon()
        {
            float ret = MaxPlusPINVOKE.Viewport_GetYon(swigCPtr);
            return ret;
        }
        
        public void SetEdgedFaces(bool md)
        {
            MaxPlusPINVOKE.Viewport_SetEdgedFaces(swigCPtr, md);
        }
        
        public bool GetEdgedFaces()
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetEdgedFaces(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Both bi and bmp are passed by native pointer, so both must be existing wrappers. The
        /// returned bool reports the native outcome, and a recorded pending exception replaces it.
        /// </summary>
        public bool GetDIB(BitmapInfo bi, Bitmap bmp)
        {
            bool ret = MaxPlusPINVOKE.Viewport_GetDIB(swigCPtr, BitmapInfo.getCPtr(bi), Bitmap.getCPtr(bmp));
            if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
