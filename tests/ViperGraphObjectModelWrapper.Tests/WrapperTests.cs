/*
 * Exercises Module1's exported accessors and release functions against hand-built native memory
 * shaped like the wrapper/holder pair the class comment describes. NewHolder stores a GCHandle to
 * a managed object as the holder's first field, and Wrap puts a pointer to that holder in a
 * freshly allocated wrapper. The tests then set values through the wrapper and read them back,
 * either through getters or straight from the model. They finish by releasing or disposing the
 * wrapper. TrackedModel records its Dispose call, which lets the lifetime test see when Module1
 * disposes a held model and when it leaves one alone.
 */
using System;
using System.Runtime.InteropServices;
using NUnit.Framework;
using ViperEngine.Serialization;
using ViperGraphObjectModelWrapper;

namespace ViperGraphObjectModelWrapper.Tests
{
    /// <summary>
    /// Drives Module1 the way its native half does: a wrapper is 8 bytes of native memory pointing
    /// at an 8-byte private holder whose first field is a GCHandle to the model object.
    /// </summary>
    [TestFixture]
    public unsafe class WrapperTests
    {
        /// <summary>
        /// A GraphObjectModel whose only addition is a flag set by Dispose, so tests can tell
        /// whether Module1 disposed it.
        /// </summary>
        private sealed class TrackedModel : GraphObjectModel, IDisposable
        {
            public bool Disposed;

            public void Dispose()
            {
                Disposed = true;
            }
        }

        /// <summary>The native half's part: a holder with a GCHandle, and a wrapper pointing at it.</summary>
        private static void* NewHolder(object target)
        {
            // Sized for one pointer, which assumes a 64-bit process. The handle comes from
            // GCHandle.Alloc's default Normal type, which keeps the target reachable while only
            // native memory refers to it, and ToIntPtr turns it into an opaque value fit to store
            // there.
            void** holder = (void**)NativeMemory.Alloc(8);
            *holder = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToPointer();
            return holder;
        }

        private static T* Wrap<T>(object target) where T : unmanaged
        {
            // The wrapper's only field is the holder pointer, so any wrapper type T can be laid
            // over these 8 bytes.
            void** wrapper = (void**)NativeMemory.Alloc(8);
            *wrapper = NewHolder(target);
            return (T*)wrapper;
        }

        [Test]
        public void LoadingTheAssemblyRunsTheModuleStartUpOnce()
        {
            // The DLL's load stages ran once: one load counted, native start-up done, unload handler in.
            Assert.IsTrue(Module1.IsModuleReady());
            // Exactly one load must have been counted, whatever order the tests run in.
            Assert.AreEqual(1, Module1.LoadCount);
            Assert.IsTrue(Module1.ProcessInitialized && Module1.NativeInitialized && Module1.UnloadHookInstalled == 1);
        }

        [Test]
        public void AccessorsReadAndWriteTheModelBehindWrapperPointers()
        {
            var node = new Node();
            node.Slots.Add(new Slot(0, 0, true, false));
            var nodeWrapper = Wrap<NodeWrapper>(node);
            Module1.SetNodeWrapperId(nodeWrapper, 7);
            Module1.SetNodeXPos(nodeWrapper, 12.5);
            Module1.SetNodeYPos(nodeWrapper, -3);
            Module1.SetNodeWidth(nodeWrapper, 200);
            Module1.SetNodeIsClosed(nodeWrapper, true);
            Module1.SetNodeIsInput(nodeWrapper, true);
            Module1.SetNodeValidity(nodeWrapper, false);
            // The id setter writes through the handle to the very Node object built here, not to a
            // copy.
            Assert.AreEqual(7, node.NodeId);
            Assert.AreEqual(7, Module1.GetNodeWrapperId(nodeWrapper));
            Assert.AreEqual(12.5, Module1.GetNodeXPos(nodeWrapper));
            Assert.AreEqual(-3, Module1.GetNodeYPos(nodeWrapper));
            Assert.AreEqual(200, Module1.GetNodeWidth(nodeWrapper));
            // Height is never set, so the getter is only compared with whatever the model already
            // holds.
            Assert.AreEqual(node.Height, Module1.GetNodeHeight(nodeWrapper));
            // One slot was added before wrapping, so the count is 1.
            Assert.AreEqual(1, Module1.GetNodeSlotCount(nodeWrapper));
            Assert.IsTrue(Module1.GetNodeIsClosed(nodeWrapper) && node.IsClosed);
            Assert.IsTrue(Module1.GetNodeIsInput(nodeWrapper) && !Module1.GetNodeIsOutput(nodeWrapper));
            Assert.IsFalse(Module1.GetNodeValidity(nodeWrapper));
            // Flag 1 also frees the wrapper, so nodeWrapper must not be touched after this call.
            Module1.ReleaseNodeWrapper(nodeWrapper, 1);

            // The colour comes back channel by channel in the order it was set: a, r, g, b.
            var group = new GroupNode();
            var groupWrapper = Wrap<GroupNodeWrapper>(group);
            Module1.SetGroupBackgroundColor(groupWrapper, 10, 20, 30, 40);
            Module1.SetGroupHeight(groupWrapper, 80);
            Module1.AddNodeIdToGroup(groupWrapper, 7);
            Assert.AreEqual(new[] { 10, 20, 30, 40 }, new[]
            {
                Module1.GetGroupBackgroundColorFirst(groupWrapper), Module1.GetGroupBackgroundColorSecond(groupWrapper),
                Module1.GetGroupBackgroundColorThird(groupWrapper), Module1.GetGroupBackgroundColorFourth(groupWrapper)
            });
            Assert.AreEqual(80, Module1.GetGroupHeight(groupWrapper));
            // The id added through the wrapper shows up in the group model's own list.
            CollectionAssert.AreEqual(new long[] { 7 }, group.NodeIds);
            Module1.ReleaseGroupNodeWrapper(groupWrapper, 1);

            var slotWrapper = Wrap<SlotWrapper>(new Slot(5, 2, false, true));
            Assert.AreEqual(5, Module1.GetSlotNodeId(slotWrapper));
            Assert.AreEqual(2, Module1.GetSlotIndex(slotWrapper));
            Assert.IsFalse(Module1.SlotHasInputSocket(slotWrapper));
            Assert.IsTrue(Module1.SlotHasOutputSocket(slotWrapper));
            // Slot and socket wrappers have dispose calls rather than release-with-flag ones, and
            // the test frees their 8 bytes itself afterwards.
            Module1.DisposeSlotWrapper(slotWrapper);
            NativeMemory.Free(slotWrapper);

            var socketWrapper = Wrap<SocketWrapper>(new Socket(9, 3));
            Assert.AreEqual(9, Module1.GetSocketNodeId(socketWrapper));
            Assert.AreEqual(3, Module1.GetSocketSlotIndex(socketWrapper));
            Module1.DisposeSocketWrapper(socketWrapper);
            NativeMemory.Free(socketWrapper);

            var model = new GraphObjectModel();
            model.LogError("one");
            model.LogError("two");
            var modelWrapper = Wrap<GraphObjectModelWrapper>(model);
            Module1.SetGraphIsSimulation(modelWrapper, true);
            // The two LogError calls above give a count of 2.
            Assert.AreEqual(2, Module1.GetGraphErrorCount(modelWrapper));
            Assert.IsTrue(Module1.GetGraphIsSimulation(modelWrapper) && model.IsSimulationGraph);
            Module1.ReleaseGraphObjectModelWrapper(modelWrapper, 1);
        }

        [Test]
        public void WrapperLifetimeReplacesDisposesAndReleases()
        {
            var first = new TrackedModel();
            var second = new TrackedModel();
            // A bare wrapper with no holder yet; the next call attaches the holder and hands back
            // the same wrapper address.
            var wrapper = (GraphObjectModelWrapper*)NativeMemory.Alloc(8);
            var holder = (GraphObjectModelWrapperPrivate*)NewHolder(first);
            Assert.IsTrue(Module1.SetGraphObjectModelWrapperPointer(wrapper, holder) == wrapper);
            Assert.IsTrue(Module1.GetGraphObjectModelWrapperPrivate(wrapper) == holder);

            // Setting the model already held keeps it; another one disposes the old and is held.
            Module1.SetGraphObjectModel((msclr.af*)holder, first);
            Assert.IsFalse(first.Disposed);
            Module1.SetGraphObjectModel((msclr.af*)holder, second);
            Assert.IsTrue(first.Disposed);
            // The holder's first field is the handle, so reading through the holder address as an
            // ObjectHandlePtr* finds the model most recently set.
            Assert.AreSame(second, Module1.GetGraphObjectModel((ObjectHandlePtr*)holder));

            // Flag 0: the holder and its model go, the wrapper's own 8 bytes stay the caller's.
            Assert.IsTrue(Module1.ReleaseGraphObjectModelWrapper(wrapper, 0) == wrapper);
            Assert.IsTrue(second.Disposed);
            // Flag 0 left the wrapper allocated, so it is freed here.
            NativeMemory.Free(wrapper);

            // Flag 1: the wrapper is freed too, through the native delete.
            var third = new TrackedModel();
            // Wrap builds both levels, giving release with flag 1 a holder and a wrapper to free.
            var freed = Wrap<GraphObjectModelWrapper>(third);
            Assert.IsTrue(Module1.ReleaseGraphObjectModelWrapper(freed, 1) == freed);
            Assert.IsTrue(third.Disposed);
        }
    }
}
