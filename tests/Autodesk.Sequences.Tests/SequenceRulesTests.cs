/*
 * Checks the sequence rules: `Select` builds a lazy view whose function runs only when an element
 * is read. `ToIArray` stores the computed values, so reading them runs nothing. `Concat`,
 * `Repeat`, `Indices`, `IndexOf` and the range builders give the listed elements.
 */
using System.Linq;

using Autodesk.Sequences;
using NUnit.Framework;

namespace Autodesk.Sequences.Tests
{
    [TestFixture]
    public class SequenceRulesTests
    {
        [Test]
        public void SelectIsALazyViewAndToIArrayStoresTheValues()
        {
            var calls = 0;
            // The function is x * 10 + i, so element 3 reads 3 * 10 + 3 = 33. `calls` counts how
            // many times the function ran.
            var view = ImmutableArray.Range(5).Select((x, i) => { ++calls; return x * 10 + i; });
            Assert.AreEqual(0, calls);
            Assert.AreEqual(33, view[3]);
            Assert.AreEqual(1, calls);

            var stored = view.ToIArray();
            calls = 0;
            CollectionAssert.AreEqual(new[] { 0, 11, 22, 33, 44 }, stored);
            // Reading every stored element leaves `calls` at 0, because the values were computed
            // once by `ToIArray` and are not recomputed.
            Assert.AreEqual(0, calls);
        }

        [Test]
        public void ConcatRepeatIndexOfAndRanges()
        {
            var joined = ImmutableArray.Create(1, 2).Concat(7.Repeat(3));
            CollectionAssert.AreEqual(new[] { 1, 2, 7, 7, 7 }, joined);
            CollectionAssert.AreEqual(new[] { 0, 1, 2, 3, 4 }, joined.Indices());
            Assert.AreEqual(2, joined.IndexOf(x => x > 2));
            Assert.AreEqual(-1, joined.IndexOf(x => x > 7));
            CollectionAssert.AreEqual(new[] { 3, 4, 5 }, ImmutableArray.Range(3, 3));
            // With 4 values from 1 to 2 and the end left out, the step is (2 - 1) / 4 = 0.25.
            CollectionAssert.AreEqual(new[] { 1f, 1.25f, 1.5f, 1.75f }, ImmutableArray.RangeExclusiveFloat(4, 1f, 2f));
            // With 3 values from 2 down to 1 and both ends kept, the step is (1 - 2) / (3 - 1) =
            // -0.5.
            CollectionAssert.AreEqual(new[] { 2f, 1.5f, 1f }, ImmutableArray.RangeInclusiveFloat(3, 2f, 1f));
            Assert.Throws<System.IndexOutOfRangeException>(() => { var _ = joined[5]; });
        }
    }
}
