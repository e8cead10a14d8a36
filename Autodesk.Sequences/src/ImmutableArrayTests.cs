/*
 * Exercises the float range builders and the parallel select of the sequence library with NUnit.
 * The inclusive and exclusive tests walk the same series of counts and bounds, rebuilding the
 * array for each case and checking its length and endpoints. A start equal to end must throw. The
 * parallel test only checks that an empty source maps to an empty result.
 */
using Autodesk.Sequences;
using NUnit.Framework;
using System;

namespace Autodesk.Max.Sequences.ImmutableArray.Tests
{
    using ImmutableArray = Autodesk.Sequences.ImmutableArray;

    /// <summary>
    /// The alias above is needed because inside this namespace the bare name ImmutableArray would
    /// otherwise resolve to the enclosing namespace segment, not the library class.
    /// </summary>
    [TestFixture]
    public class ImmutableArrayTests
    {
        [Test]
        public void TestRangeInclusive()
        {
            int count = 0;
            float start = 0.0f;
            float end = 1.0f;
            IArray<float> arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);

            start = 1.0f; end = 1.0f;
            // An equal start and end must throw ArgumentException even when count is zero.
            // Assert.Fail throws its own assertion exception, which this catch does not match, so
            // a missing throw still fails the test.
            try
            {
                arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
                Assert.Fail("Failed to throw on invalid range");
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("Caught {0}", e.Message);
            }

            // With one element the inclusive range holds end, not start, for both [0,1] and [1,2].
            count = 1; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(end, arr[count - 1]);

            start = 1.0f; end = 2.0f;
            arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(end, arr[count - 1]);

            count = 2; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            Assert.AreEqual(end, arr[count - 1]);

            start = 1.0f; end = 2.0f;
            arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            Assert.AreEqual(end, arr[count - 1]);

            // Three points over [0,1] give 0, 0.5 and 1.
            count = 3; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeInclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            // The expected middle value (end - start) / 2 equals the midpoint only because start
            // is 0 in this case.
            Assert.AreEqual((end - start) / 2, arr[1]);
            Assert.AreEqual(end, arr[count - 1]);

            // Prints only the last, three-element array and asserts nothing.
            for (int i = 0; i < arr.Count; ++i)
                Console.WriteLine("Element {0} = {1}", i, arr[i]);
        }

        [Test]
        public void TestRangeExclusive()
        {
            int count = 0; 
            float start = 0.0f; 
            float end = 1.0f;
            IArray<float> arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);

            start = 1.0f; end = 1.0f;
            try
            {
                arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
                Assert.Fail("Failed to throw on invalid range");
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("Caught {0}", e.Message);
            }

            // With one element the exclusive range holds start, the opposite of the inclusive
            // case.
            count = 1; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[count - 1]);

            start = 1.0f; end = 2.0f;
            arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[count - 1]);

            // Exclusive ranges do not reach end. The last element is only checked to be below it,
            // not against an exact step.
            count = 2; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            Assert.IsTrue(end > arr[count - 1]);

            start = 1.0f; end = 2.0f;
            arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            Assert.IsTrue(end > arr[count - 1]);

            count = 3; start = 0.0f; end = 1.0f;
            arr = ImmutableArray.RangeExclusiveFloat(count, start, end);
            Assert.AreEqual(count, arr.Count);
            Assert.AreEqual(start, arr[0]);
            Assert.IsTrue(end > arr[count - 1]);

            for (int i = 0; i < arr.Count; ++i)
                Console.WriteLine("Element {0} = {1}", i, arr[i]);
        }

        [Test]
        public void ParallelMapTest()
        {
            IArray<int> source = ImmutableArray.Create(new int[] { });
            // Any exception, including a failed count assertion, lands in this catch and is
            // reported with the same empty-array message.
            try
            {
                IArray<int> target = ImmutableArray.ParallelSelect(source, t => t);
                Assert.AreEqual(0, target.Count);
            }
            catch (Exception)
            {
                Assert.Fail("ParallelSelect failed with empty array.");
            }
        }
    }
}
