/*
 * NUnit tests for the geometry math helpers: building a rotation matrix from a primary and a bias
 * axis, quaternion rotation between two vectors, the seeded random-array generators and shuffle,
 * the range bounds of the noise and turbulence functions, the cell functions, and float looping
 * for splines. Each test calls the static ops directly and checks the results with assertions.
 * Shared helper validators and the TOLERANCE constant keep the float comparisons consistent.
 * Random inputs come from fixed seeds or fixed indices, so each run feeds the ops the same
 * arguments.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using NUnit.Framework;
using Autodesk.Sequences;
using Autodesk.Geometry3D;
using Autodesk.ViperGeometry3D;
using static Autodesk.ViperGeometry3D.ViperGeometryOps;


namespace Autodesk.ViperGeometry3D.Tests
{
    [TestFixture]
    public class MathTests
    {
        /// <summary>
        /// Absolute tolerance for the float checks in this fixture: determinant, row length and
        /// rotated-vector distance. It is not used by the Loop_Float checks, which have their own
        /// epsilon.
        /// </summary>
        private static readonly float TOLERANCE = 0.00001f;

        [Test]
        public void TestMatrix_from_Primary_and_Bias()
        {
            // Indexed from 0 here, but the MatrixOps calls below take row numbers from 1, so every
            // index is shifted by one before it is passed on.
            Vector3[] axes = new[] { VectorOps.XAxis(), VectorOps.YAxis(), VectorOps.ZAxis() };

            // Collects every ordered pair of distinct axis indices, 3 × 2 = 6 pairs: {0,1}, {0,2},
            // {1,0}, {1,2}, {2,0}, {2,1}.
            var dimensionIndex_pairs = new List<int[]>();
            for (int i0 = 0; i0 < axes.Length; ++i0)
            {
                for (int i1 = 0; i1 < axes.Length; ++i1)
                {
                    if (i0 != i1)
                    {
                        dimensionIndex_pairs.Add(new[] { i0, i1 });
                    }
                }
            }

            //with every axis combination, the matrix_from_Primary_and_Bias will guarantee that the matrix *is* the identity matrix
            Assert.That(dimensionIndex_pairs.Select(
                (indexPair) =>
                {
                    int primaryIndex = indexPair[0];
                    var primaryAxis = axes[primaryIndex];

                    int biasIndex = indexPair[1];
                    var biasAxis = axes[biasIndex];

                    // Each identity axis goes in as its own row (primary index + 1, bias index +
                    // 1). The matrix should then be exactly the identity, including the third row,
                    // which neither input sets.
                    var gotMatrix = MatrixOps.Matrix_from_Primary_and_Bias(primaryIndex + 1, primaryAxis, biasIndex + 1, biasAxis);
                    
                    // Uses exact Vector3 equality rather than TOLERANCE, so every row of the
                    // identity case must come out bit-exact.
                    Assert.That(Enumerable.Range(0, axes.Length).All(i =>
                        axes[i] == MatrixOps.MatrixRow(i + 1, gotMatrix)),
                        $"Identity axis combination did not yield the identity basis - primary {primaryIndex + 1}:{primaryAxis}, bias {biasIndex + 1}:{biasAxis}");

                    // Always returns true, and failures surface through the inner Assert throwing.
                    // The outer All(x => x) matters because it forces the lazy Select to run;
                    // without it no pair would be checked.
                    return true;
                }).All(x=>x));

            // Row 1 = X and row 3 = -Z. For determinant 1, row 2 must equal row3 × row1 = (-Z) × X
            // = -Y, which is the expected value.
            int primaryIndex_10 = 1;
            var primaryAxis_10 = VectorOps.XAxis();
            int biasIndex_10 = 3;
            var biasAxis_10 = -VectorOps.ZAxis();
            int expectedIndex_10 = 2;
            var expectedAxis_10 = -VectorOps.YAxis();
            ValidateMPB(
                primaryIndex_10, primaryAxis_10, 
                biasIndex_10, biasAxis_10, 
                expectedIndex_10, expectedAxis_10);


            // Row 3 = Z and row 2 = -X. Row 1 must be row2 × row3 = (-X) × Z = -(X × Z) = Y.
            int primaryIndex_20 = 3;
            var primaryAxis_20 = VectorOps.ZAxis();
            int biasIndex_20 = 2;
            var biasAxis_20 = -VectorOps.XAxis();
            int expectedIndex_20 = 1;
            var expectedAxis_20 = VectorOps.YAxis();

            ValidateMPB(
                primaryIndex_20, primaryAxis_20,
                biasIndex_20, biasAxis_20,
                expectedIndex_20, expectedAxis_20);

            // Row 2 = -Z and row 1 = -Y. Row 3 must be row1 × row2 = (-Y) × (-Z) = Y × Z = X.
            int primaryIndex_30 = 2;
            var primaryAxis_30 = -VectorOps.ZAxis();
            int biasIndex_30 = 1;
            var biasAxis_30 = -VectorOps.YAxis();
            int expectedIndex_30 = 3;
            var expectedAxis_30 = VectorOps.XAxis();

            ValidateMPB(
                primaryIndex_30, primaryAxis_30,
                biasIndex_30, biasAxis_30,
                expectedIndex_30, expectedAxis_30);
        }

        /// <summary>
        /// Builds the matrix from 1-based row numbers and checks three things: the determinant is
        /// within TOLERANCE of 1, each of rows 1–3 has length within TOLERANCE of 1, and the row at
        /// expectedIndex exactly equals expectedAxis. The determinant check is what rules out a
        /// left-handed result with the right row lengths.
        /// </summary>
        private static void ValidateMPB(int primaryIndex, Vector3 primaryAxis, int biasIndex, Vector3 biasAxis, int expectedIndex, Vector3 expectedAxis)
        {
            var gotMatrix = MatrixOps.Matrix_from_Primary_and_Bias(primaryIndex, primaryAxis, biasIndex, biasAxis);
            var gotAxis = MatrixOps.MatrixRow(expectedIndex, gotMatrix);
            string testCaseDescription = $"for test primary {primaryIndex}:{primaryAxis}, bias {biasIndex}:{biasAxis}";
            
            Assert.That(Math.Abs(MatrixOps.Determinant(gotMatrix) - 1) <= TOLERANCE, "Validation failed, matrix does not have determinant 1 " + testCaseDescription);
            Assert.That(Enumerable.Range(1, 3).All(i => Math.Abs(MatrixOps.MatrixRow(i, gotMatrix).Length() - 1) <= TOLERANCE),
                "Validation failed, matrix is not orthonormal " + testCaseDescription);
            Assert.That(gotAxis == expectedAxis, $"Validation failed, expected row({expectedIndex}) to be {expectedAxis}, but got {gotAxis} {testCaseDescription}");
        }

        [Test]
        public void Test_Rotation_Between_Vectors()
        {
            // Computes the rotation from the raw, possibly non-unit vectors, then normalizes only
            // the lambda's own copies (Vector3 is a struct). The rotated unit v0 must land within
            // TOLERANCE of unit v1. Returning true lets each call sit inside Assert.That.
            System.Func<Vector3, Vector3, bool> testFunction = (Vector3 v0, Vector3 v1)=>
            {
                var uut = QuaternionOps.RotationBetweenVectors(v0, v1);

                v0.Normalize();
                v1.Normalize();

                Assert.LessOrEqual
                    (Vector3.Distance(QuaternionOps.Rotate(v0, uut), v1), TOLERANCE);
                
                return true;
            };

            // Perpendicular case, Z to X, tested in both directions.
            var testVectorX = new Vector3(0, 0, 1);
            var testValueVectorX = new Vector3(1, 0, 0);
            Assert.That(testFunction(testVectorX, testValueVectorX));
            Assert.That(testFunction(testValueVectorX, testVectorX));
            // Antiparallel case: (1,1,1) and its negation, a 180° rotation where the rotation axis
            // is not fixed by the two inputs.
            var testVectorXYZ = new Vector3(1, 1, 1);
            var testValueVectorXYZ = new Vector3(-1, -1, -1);
            Assert.That(testFunction(testVectorXYZ, testValueVectorXYZ));
            Assert.That(testFunction(testValueVectorXYZ, testVectorXYZ));

            // Antiparallel vectors of length 5 along each single axis, in both directions. These
            // cover 180° turns with non-unit inputs.
            var range = 5;
            var testVectorStepX = new Vector3(range, 0, 0);
            var testValueVectorStepX = -testVectorStepX;
            Assert.That(testFunction(testVectorStepX, testValueVectorStepX));
            Assert.That(testFunction(testValueVectorStepX, testVectorStepX));
            var testVectorStepY = new Vector3(0, range, 0);
            var testValueVectorStepY = -testVectorStepY;
            Assert.That(testFunction(testVectorStepY, testValueVectorStepY));
            Assert.That(testFunction(testValueVectorStepY, testVectorStepY));
            var testVectorStepZ = new Vector3(0, 0, range);
            var testValueVectorStepZ = -testVectorStepZ;
            Assert.That(testFunction(testVectorStepZ, testValueVectorStepZ));
            Assert.That(testFunction(testValueVectorStepZ, testVectorStepZ));

            var min = new Vector3(-5000, -5000, -5000);
            var max = new Vector3(5000, 5000, 5000);
            int seed = 1234;
            int N = 1000;
            // Post-increment gives the two arrays seeds 1234 and 1235, so they differ. Each holds
            // N = 1000 vectors with components in [-5000, 5000], and pairs are matched by index.
            var vectors_0 = RandomOps.Array_of_Random_Vectors_in_Range(seed++, N, min, max);
            var vectors_1 = RandomOps.Array_of_Random_Vectors_in_Range(seed++, N, min, max);

            for (int i = 0; i < vectors_0.Count; ++i)
            {
                testVectorXYZ = vectors_0[i];
                testValueVectorXYZ = vectors_1[i];

                Assert.That(testFunction(testVectorXYZ, testValueVectorXYZ));
                Assert.That(testFunction(testValueVectorXYZ, testVectorXYZ));
            }
        }

        [Test]
        public void TestArray_of_Random_Ops()
        {
            // A single seed is reused for every generator below, and each draws N = 100000 values.
            int N = 100000;
            int seed = 12345;
            string validationPrefix = "Validation failed for";

            string opName = "Array_of_Random_Floats";
            float expectedMin = 0.0f; ;
            float expectedMax = 1.0f;
            string description = $"{validationPrefix} {opName} - values are not between {expectedMin} and {expectedMax}";
            // Both ends are inclusive, so values of exactly 0 or 1 are accepted.
            Assert.That(RandomOps.Array_of_Random_Floats(seed, N).All(x => x >= expectedMin && x <= expectedMax), description);

            opName = "Array_of_Random_Floats_in_Range";
            expectedMin = -5000.0f;
            expectedMax = 5000.0f;
            description = $"{validationPrefix} {opName} - values are not between {expectedMin} and {expectedMax}";
            Assert.That(RandomOps.Array_of_Random_Floats_in_Range(seed, N, expectedMin, expectedMax).All(x => x >= expectedMin && x <= expectedMax), description);

            opName = "Array_of_Random_Booleans";
            var testBooleans = RandomOps.Array_of_Random_Booleans(seed, N);
            // Only requires that both values appear at least once among N draws; the balance
            // between them is not measured here.
            Assert.That(testBooleans.Any(b => b == false), validationPrefix + " " + opName + " - did not find a false value in an expected even distribution of booleans.");
            Assert.That(testBooleans.Any(b => b == true), validationPrefix + " " + opName + " - did not find a truevalue in an expected even distribution of booleans.");

            opName = "Array_of_Random_Booleans_with_Bias";
            double BIAS_TOLERANCE = 0.05;

            // Measures the fraction of trues against the requested bias with an absolute
            // tolerance. For example, with bias 0.25 and N = 100000 it passes for between 20000
            // and 30000 trues, since |p - 0.25| <= 0.05.
            Func<float, bool> validateBias = (float bias) =>
            {
                var testBiased = RandomOps.Array_of_Random_Booleans_with_Bias(seed, N, bias);
                var biasedProb = ((float)testBiased.Count(b => b == true)) / N;
                float deltaFromGoalBias = Math.Abs(biasedProb - bias);
                Assert.LessOrEqual(deltaFromGoalBias, BIAS_TOLERANCE, validationPrefix + " " + opName + " - True amount did not fit in expected bias tolerance.");
                return deltaFromGoalBias <= BIAS_TOLERANCE;
            };

            Assert.That(new[] { 0.05f, 0.25f, 0.5f, 0.75f, 0.95f }.All((bias) => validateBias(bias)));

            // At the extremes the tolerance no longer applies: bias 1.0 must give all true and
            // bias 0.0 all false, with no exceptions.
            Assert.That(RandomOps.Array_of_Random_Booleans_with_Bias(seed, N, 1.0f).All(b => b == true), validationPrefix + " " + opName + " - Not all items are true when bias is set to 100%.");
            Assert.That(RandomOps.Array_of_Random_Booleans_with_Bias(seed, N, 0.0f).All(b => b == false), validationPrefix + " " + opName + " - Not all items are false when bias is set to 0%.");

            opName = "Array_of_Random_Integers";
            int expectedMinInt = int.MinValue;
            int expectedMaxInt = int.MaxValue;
            description = $"{validationPrefix} {opName} - values are not between {expectedMinInt} and {expectedMaxInt}";
            Assert.That(RandomOps.Array_of_Random_Integers(seed, N).All(x => x >= expectedMinInt && x <= expectedMaxInt), description);

            opName = "Array_of_Random_Integers_in_Range";
            expectedMinInt = -5000;
            expectedMaxInt = 5000;
            description = $"{validationPrefix} {opName} - values are not between {expectedMinInt} and {expectedMaxInt}";
            // The upper bound is exclusive here (x < max), unlike the float and vector range
            // checks, which accept max.
            Assert.That(RandomOps.Array_of_Random_Integers_in_Range(seed, N, expectedMinInt, expectedMaxInt).All(x => x >= expectedMinInt && x < expectedMaxInt), description);

            opName = "Array_of_Random_Vectors";
            var expectedMinVector = new Vector3(0.0f, 0.0f, 0.0f);
            var expectedMaxVector = new Vector3(1.0f, 1.0f, 1.0f);
            description = $"{validationPrefix} {opName} - values are not between {expectedMinVector} and {expectedMaxVector}";
            // Each component is checked on its own against the inclusive unit box.
            Assert.That(RandomOps.Array_of_Random_Vectors(seed, N).All((v)=>
                v.X >= expectedMinVector.X && v.X <= expectedMaxVector.X &&
                v.Y >= expectedMinVector.Y && v.Y <= expectedMaxVector.Y &&
                v.Z >= expectedMinVector.Z && v.Z <= expectedMaxVector.Z),
                description);

            opName = "Array_of_Random_Vectors_in_Range";
            // Each axis gets a different range, so a mix-up between components would show as an
            // out-of-range value.
            expectedMinVector = new Vector3(-6000.0f, -3000.0f, -2000.0f);
            expectedMaxVector = new Vector3(6000.0f, 3000.0f, 2000.0f);
            description = $"{validationPrefix} {opName} - values are not between {expectedMinVector} and {expectedMaxVector}";
            Assert.That(RandomOps.Array_of_Random_Vectors_in_Range(seed, N, expectedMinVector, expectedMaxVector).All((v) =>
                    v.X >= expectedMinVector.X && v.X <= expectedMaxVector.X &&
                    v.Y >= expectedMinVector.Y && v.Y <= expectedMaxVector.Y &&
                    v.Z >= expectedMinVector.Z && v.Z <= expectedMaxVector.Z),
                description);

            // The spirit of this test is to ensure that the values in the resulting array are all permuted - with a range of over a thousand this
            // should be extremely improbable for any issue other than shuffle working
            opName = "Shuffle_Array";
            // The count must equal N, so any element left at its own index fails the test. The
            // shuffle therefore has to move every element, not just reorder most of them.
            description = $"{validationPrefix} {opName} - the array was not entirely permuted.";
            // Values 0..N-1 in order, so ordered[index] equals index in the comparison below.
            var ordered = Enumerable.Range(0, N).ToIArray();
            Assert.AreEqual(
                N, 
                RandomOps.Shuffle_Array(1234, ordered).Select((value, index) => value != ordered[index]).Count(b => b), 
                description);
        }

        [Test]
        public void TestNoiseAlgorithms()
        {
            //Test that your basic bilinear interpolation does reasonably pseudo-random things
            for (int i = 0; i < 239487; ++i)
            {
                // The second argument to GetFloat selects a separate stream for each input, so x,
                // y and the blend factor are drawn independently for the same i.
                float x = Geometry3D.Util.Random.GetFloat((ulong)i, 0) / 0.986f;
                float y = Geometry3D.Util.Random.GetFloat((ulong)i, 1) / 0.954f;
                float xBlend = Geometry3D.Util.Random.GetFloat((ulong)i, 2) / 0.936f;

                // The result must lie between min(x, y) and max(x, y), whichever of the two is
                // larger.
                float val = NoiseOps.Noise1(xBlend, x, y);
                float minVal = Math.Min(x, y);
                float maxVal = Math.Max(x, y);

                Assert.IsTrue(val >= minVal && val <= maxVal);
            }
            //Test that your trilinear interpolation does reasonably pseudo-random things
            for (int i = 0; i < 46573; ++i)
            {
                float x = (float)Geometry3D.Util.Random.GetFloat((ulong)i, 0) / 0.456f;
                float y = (float)Geometry3D.Util.Random.GetFloat((ulong)i, 1) / 0.654f;
                // The blend is now a Vector3, again from separate GetFloat streams. The result
                // must stay within the bounds of x and y.
                float val = NoiseOps.Noise3(
                    new Vector3(
                        Geometry3D.Util.Random.GetFloat((ulong)i, 2) / 0.936f,
                        Geometry3D.Util.Random.GetFloat((ulong)i, 3) / 0.937f,
                        Geometry3D.Util.Random.GetFloat((ulong)i, 4) / 0.983f), x, y);
                float minVal = Math.Min(x, y);
                float maxVal = Math.Max(x, y);

                Assert.IsTrue(val >= minVal && val <= maxVal);
            }

            //Test that Fractional Noise does not go out of range
            Assert.IsTrue(
                !NoiseOps.Fractional_Brownian_Motion(
                    ImmutableArray.Concat(
                    new[] {
                            new Vector3(0, 0, 0),
                            new Vector3(1, 0.55f, 0),
                            new Vector3(1, 1, 1),
                            new Vector3(-99, 100, 392854.88f),
                            new Vector3(-1, -1, -1),
                            new Vector3(-100000000, -100000000, -100000000)
                    }.ToIArray(),
                    ImmutableArray.Range(1000).Select(i =>
                        new Vector3(
                            Geometry3D.Util.Random.GetFloat((ulong)i, 567) * 999,
                            Geometry3D.Util.Random.GetFloat((ulong)i, 765) * 999,
                            Geometry3D.Util.Random.GetFloat((ulong)i, 936) * 999)
                    )), 0.2f, 2.2f, 1).Any(x => x <= -1.0f || x >= 1.0f));

            //Make sure the turbulence functions do not go out of range
            for (int i = 0; i < 46573; ++i)
            {
                // The fifth stream supplies the second argument. Each result must lie in [0, 1],
                // inclusive at both ends.
                float val = NoiseOps.Turbulence(
                    new Vector3(
                        Geometry3D.Util.Random.GetFloat((ulong)i, 2) / 0.936f,
                        Geometry3D.Util.Random.GetFloat((ulong)i, 3) / 0.937f,
                        Geometry3D.Util.Random.GetFloat((ulong)i, 4) / 0.983f),
                        Geometry3D.Util.Random.GetFloat((ulong)i, 5));


                // Both ends are inclusive; the test fails on any value below 0 or above 1.
                Assert.IsTrue(val >= 0 && val <= 1f);
            }
        }

        [Test]
        public void TestCellAlgorithms()
        {
            //Just test that these cell functions do not error
            var testPos = new Vector3(1.0f, 1.0f, 1.0f);
            // Fixed seed and frequency, so the fractal cell call gets the same input on every run.
            var testSeed = 43;
            var testFrequency = 2.2f;
            {
                // The lists are created with capacity count but start empty. Nothing is asserted,
                // so the test passes as long as the call does not throw.
                var count = 1;
                var jitter = 0.5f;
                var distances = new List<float>(count);
                var roots = new List<int>(count);
                var points = new List<Vector3>(count);

                Geometry3D.Noise.FractalCellFunction(
                    Geometry3D.Noise.GetNoiseSetup(),
                    Geometry3D.Noise.GetCellSetup(),
                    testPos, testSeed, testFrequency, count, jitter, distances, roots, points);
            }
            {
                var testPos2 = new Vector3(1.0f, 1.0f, 1.0f);
                // Edge case with count 0, so the lists have zero capacity. Again the test only
                // requires that no exception is thrown.
                var count = 0;
                var jitter = 0.5f;
                var distances = new List<float>(count);
                var roots = new List<int>(count);
                var points = new List<Vector3>(count);

                Geometry3D.Noise.CellFunction(
                    Geometry3D.Noise.GetNoiseSetup(),
                    Geometry3D.Noise.GetCellSetup(),
                    testPos2, count, jitter, distances, roots, points);
            }
        }

        [Test]
        public void TestLoop_Float()
        {
            // Each call gives the input, the expected result with looping on, and the expected
            // result with looping off. Looping wraps the value into the unit range, for example
            // -0.75 → 0.25 and 2.5 → 0.5. Without looping it is clamped, so negatives → 0.0 and
            // values above 1 → 1.0.
            ValidateLoop_Float(0.0f, 0.0f, 0.0f);
            ValidateLoop_Float(0.5f, 0.5f, 0.5f);
            // Exactly 1.0 stays 1.0 when looped, while 2.0 (below) wraps to 0.0 and -1.0 and -2.0
            // wrap to 0.0. The endpoint 1 is kept only for the value 1 itself.
            ValidateLoop_Float(1.0f, 1.0f, 1.0f);
            //between 1 and 0
            ValidateLoop_Float(-0.75f, 0.25f, 0.0f);
            //between 1 and 0
            ValidateLoop_Float(-0.5f, 0.5f, 0.0f);
            //between 1 and 0
            ValidateLoop_Float(-0.25f, 0.75f, 0.0f);
            //1 to 0 - one way threshhold
            ValidateLoop_Float(-1.0f, 0.0f, 0.0f);
            //between 1 and 2
            ValidateLoop_Float(-1.5f, 0.5f, 0.0f);
            //1 to 2 - one way threshhold
            ValidateLoop_Float(-2.0f, 0.0f, 0.0f);

            //between 0 and 1 
            ValidateLoop_Float(1.25f, 0.25f, 1.0f);
            //between 0 and 1 
            ValidateLoop_Float(1.5f, 0.5f, 1.0f);
            //between 0 and 1 
            ValidateLoop_Float(1.75f, 0.75f, 1.0f);
            //0 to 1 - other way threshhold
            ValidateLoop_Float(2.0f, 0.0f, 1.0f);
            // Checks a value more than one whole step past 1: looped 2.5 → 0.5, and clamped → 1.0.
            ValidateLoop_Float(2.5f, 0.5f, 1.0f);
        }

        private static void ValidateLoop_Float(float amt, float expectedLooped, float expectedNotLooped)
        {
            // A double epsilon compared with strict <, applied to float results, so a difference
            // of exactly 0.00001 fails.
            var epsilon = 0.00001;

            // Calls the same input once with looping on here and once with it off below. Each mode
            // has its own message, so a failure shows which mode broke.
            var looped = SplineShapeOps.Loop_Float(amt, true);
            string testDescription = $"Loop_Sample_Amount validation failed for {amt} with loop set to TRUE. Expected {expectedLooped} but got {looped}";
            Assert.That(Math.Abs(expectedLooped - looped) < epsilon,
                testDescription);

            var notLooped = SplineShapeOps.Loop_Float(amt, false);
            testDescription = $"Loop_Sample_Amount validation failed for {amt} with loop set to FALSE. Expected {expectedNotLooped} but got {notLooped}";
            Assert.That(Math.Abs(expectedNotLooped - notLooped) < epsilon,
                testDescription);
        }
    }
}
