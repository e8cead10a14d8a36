/*
 * Defines the binary layout for chunk lengths, strings, and lists of vectors, triangle and texture
 * faces, spline knots, four-value points, alignment points and profile points. Every list writer
 * emits only the records, not their count. Callers write the count themselves and pass it back to
 * the matching Read, which appends that many records to the supplied list. The doublePrecision
 * flag selects 8-byte or 4-byte widths for chunk lengths and floating values, so a stream must be
 * read with the flag it was written with. A chunk is written in two steps: WriteChunkHead reserves
 * the length field, and WriteChunkLength later seeks back and fills it in.
 */
using Ignytion.Core.Extensions.StringExtensions;
using Ignytion.Math.Core;
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public static class VesperFormat
    {
        #region IO

        /// <summary>
        /// The placeholder zero has the same width as the final length: 8 bytes for double
        /// precision, 4 for single. The later backpatch then overwrites exactly these bytes without
        /// shifting anything.
        /// </summary>
        public static void WriteTemporaryChunkLength(BinaryWriter bw, bool doublePrecision)
        {
            if (doublePrecision)
                bw.Write((long)0);
            else
                bw.Write((int)0);
        }

        /// <summary>
        /// In single precision the cast to int keeps only the low 32 bits of the size.
        /// </summary>
        public static void WriteActualChunkLength(BinaryWriter bw, bool doublePrecision, long chunkSize)
        {
            if (doublePrecision)
                bw.Write(chunkSize);
            else
                bw.Write((int)chunkSize);
        }

        /// <summary>
        /// Needs a seekable stream and the position returned by WriteChunkHead, used with the same
        /// flag. It must run after the chunk's last byte is written, because it measures up to the
        /// current position.
        /// </summary>
        public static void WriteChunkLength(BinaryWriter bw, bool doublePrecision, long lengthPosition)
        {
            // Store off the current location of the file.
            long currentPosition = bw.BaseStream.Position;

            // Determine the size of the element.
            long chunkSize = currentPosition - lengthPosition - 4;
            // The stored size excludes the length field itself. For example, in double precision
            // with the field at 100 and the writer now at 180, the size is 180 - 100 - 4 - 4 = 72.
            // In single precision with the writer at 160, it is 160 - 100 - 4 = 56.
            if (doublePrecision)
                chunkSize -= 4;

            // Move the file pointer to the correct location to write the size of the element.
            bw.BaseStream.Seek(lengthPosition, SeekOrigin.Begin);
            VesperFormat.WriteActualChunkLength(bw, doublePrecision, chunkSize);

            // Move the file pointer back to the end of the element.
            bw.BaseStream.Seek(currentPosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// The returned position must be kept by the caller and handed to WriteChunkLength once the
        /// chunk body is complete.
        /// </summary>
        public static long WriteChunkHead(BinaryWriter bw, bool doublePrecision)
        {
            // Store off the size position within the file.
            long lengthPosition = bw.BaseStream.Position;

            // Write the chunk length.
            VesperFormat.WriteTemporaryChunkLength(bw, doublePrecision);

            return lengthPosition;
        }

        /// <summary>
        /// Reads the length of the current chunk.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="doublePrecision"></param>
        /// <returns></returns>
        public static long ReadChunkLength(BinaryReader br, bool doublePrecision)
        {
            // Read in the length of the element.
            long length = 0;
            // These widths match the placeholder and the final length: Int64 for double precision,
            // Int32 for single.
            if (doublePrecision)
                length = br.ReadInt64();
            else
                length = br.ReadInt32();
            // The value is returned but not checked against the bytes that follow.
            return length;
        }

        /// <summary>
        /// Writes a text string.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="text"></param>
        public static void WriteBinString(BinaryWriter bw, string text)
        {
            // If the text is null, we want to write a "null placeholder"
            if (text.IsNullOrEmpty())
            {
                // NOTE: a text length of 0 will be considered to be null.
                bw.Write((int)0);
            }
            else
            {
                // Write the length of the string.
                bw.Write((int)text.Length);

                // Write the actual string as bytes.
                bw.Write(text.ToCharArray());
            }

            // All strings should be null-terminated.
            bw.Write((byte)0);
        }

        /// <summary>
        /// Reads in a string.
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static string ReadBinString(BinaryReader br)
        {
            // Stays empty when the stored length is zero or negative, so an empty string and the
            // zero-length placeholder read back the same way.
            string text = string.Empty;

            // Read in the length of the string.
            int length = br.ReadInt32();

            // Read in the actual string.
            if (length > 0)
                text = new string(br.ReadChars(length));

            // The terminator byte is always consumed so the next field starts in the right place.
            // Its value is not checked.
            br.ReadByte();

            return text;
        }

        /// <summary>
        /// Writes out the contents of a list of Vec3Ds.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="vectors"></param>
        /// <param name="doublePrecision"></param>
        public static void Write(BinaryWriter bw, IList<Vec3D> vectors, bool doublePrecision)
        {
            // Each vector takes 24 bytes in double precision and 12 in single. No count is written
            // here.
            if (doublePrecision)
            {
                for (int i = 0; i < vectors.Count; i++)
                {
                    bw.Write((double)vectors[i].X);
                    bw.Write((double)vectors[i].Y);
                    bw.Write((double)vectors[i].Z);
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < vectors.Count; i++)
                {
                    bw.Write((float)vectors[i].X);
                    bw.Write((float)vectors[i].Y);
                    bw.Write((float)vectors[i].Z);
                }
            }
        }

        /// <summary>
        /// Reads in the contents of a list of Vec3Ds.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="vectors"></param>
        /// <param name="doublePrecision"></param>
        public static void Read(BinaryReader br, IList<Vec3D> vectors, int count, bool doublePrecision)
        {
            // Appends count vectors to the list. Single-precision components are widened to
            // double, so they carry float precision only.
            if (doublePrecision)
            {
                for (int i = 0; i < count; i++)
                {
                    vectors.Add(new Vec3D(
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble()));
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < count; i++)
                {
                    vectors.Add(new Vec3D(
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle()));
                }
            }
        }

        /// <summary>
        /// Writes the contents of a VesperTriangleFace list.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="faces"></param>
        public static void Write(BinaryWriter bw, IList<VesperTriangleFace> faces)
        {
            // Each face is written as IndexA, IndexB, IndexC and MaterialId, with no precision
            // flag. The matching Read takes four Int32 values in that order.
            for (int i = 0; i < faces.Count; i++)
            {
                bw.Write(faces[i].IndexA);
                bw.Write(faces[i].IndexB);
                bw.Write(faces[i].IndexC);
                bw.Write(faces[i].MaterialId);
            }
        }

        /// <summary>
        /// Writes the contents of a VesperTextureFace list.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="faces"></param>
        public static void Write(BinaryWriter bw, IList<VesperTextureFace> faces)
        {
            // Texture faces carry only the three indices, read back as three Int32 values.
            for (int i = 0; i < faces.Count; i++)
            {
                bw.Write(faces[i].IndexA);
                bw.Write(faces[i].IndexB);
                bw.Write(faces[i].IndexC);
            }
        }

        /// <summary>
        /// Read in the contents of a VesperTriangleFace list.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="faces"></param>
        public static void Read(BinaryReader br, IList<VesperTriangleFace> faces, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // C# evaluates arguments left to right, so the four reads land in IndexA, IndexB,
                // IndexC and MaterialId in stream order.
                faces.Add(new VesperTriangleFace(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32()));
            }
        }

        /// <summary>
        /// Read in the contents of a VesperTextureFace list.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="faces"></param>
        public static void Read(BinaryReader br, IList<VesperTextureFace> faces, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Argument order again fixes the mapping from the three reads to the three
                // indices.
                faces.Add(new VesperTextureFace(br.ReadInt32(), br.ReadInt32(), br.ReadInt32()));
            }
        }

        /// <summary>
        /// Writes out the contents of a list of VesperSplineKnots.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="knots"></param>
        /// <param name="doublePrecision"></param>
        public static void Write(BinaryWriter bw, IList<VesperSplineKnot> knots, bool doublePrecision)
        {
            // A knot record is KnotType, then LineType, then exactly three points of three
            // coordinates each.
            if (doublePrecision)
            {
                for (int i = 0; i < knots.Count; i++)
                {
                    bw.Write(knots[i].KnotType);
                    bw.Write(knots[i].LineType);

                    // The loop is fixed at three points, so every knot's Points must hold at least
                    // three entries.
                    for(int j = 0; j < 3; j++)
                    {
                        bw.Write((double)knots[i].Points[j].X);
                        bw.Write((double)knots[i].Points[j].Y);
                        bw.Write((double)knots[i].Points[j].Z);
                    }
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < knots.Count; i++)
                {
                    bw.Write(knots[i].KnotType);
                    bw.Write(knots[i].LineType);

                    for (int j = 0; j < 3; j++)
                    {
                        bw.Write((float)knots[i].Points[j].X);
                        bw.Write((float)knots[i].Points[j].Y);
                        bw.Write((float)knots[i].Points[j].Z);
                    }
                }
            }
        }

        /// <summary>
        /// Reads in the contents of a list of VesperSplineKnots.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="knots"></param>
        /// <param name="doublePrecision"></param>
        public static void Read(BinaryReader br, IList<VesperSplineKnot> knots, int count, bool doublePrecision)
        {
            if (doublePrecision)
            {
                for (int i = 0; i < count; i++)
                {
                    // Left-to-right argument evaluation reads the knot type first and the line
                    // type second, matching the write order.
                    VesperSplineKnot knot = new VesperSplineKnot(
                        (int)br.ReadInt32(),
                        (int)br.ReadInt32());

                    for (int j = 0; j < 3; j++)
                    {
                        // Coordinates are assigned into the knot's existing Points entries rather
                        // than replacing them.
                        knot.Points[j].X = br.ReadDouble();
                        knot.Points[j].Y = br.ReadDouble();
                        knot.Points[j].Z = br.ReadDouble();
                    }

                    knots.Add(knot);
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < count; i++)
                {
                    VesperSplineKnot knot = new VesperSplineKnot(
                        (int)br.ReadInt32(),
                        (int)br.ReadInt32());

                    for (int j = 0; j < 3; j++)
                    {
                        knot.Points[j].X = (double)br.ReadSingle();
                        knot.Points[j].Y = (double)br.ReadSingle();
                        knot.Points[j].Z = (double)br.ReadSingle();
                    }

                    knots.Add(knot);
                }
            }
        }

        /// <summary>
        /// Each record is four coordinate values, Number as a 4-byte int, then Name and
        /// RawDescription as length-prefixed strings, so records vary in length.
        /// </summary>
        public static void Write(BinaryWriter bw, IList<VesperCivil3DPoint> points, bool doublePrecision)
        {
            if (doublePrecision)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    for (int j = 0; j < 4; j++)
                        bw.Write(points[i].Point[j]);

                    bw.Write((int)points[i].Number);

                    VesperFormat.WriteBinString(bw, points[i].Name);
                    VesperFormat.WriteBinString(bw, points[i].RawDescription);
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < points.Count; i++)
                {
                    // The single-precision path casts each of the four values to a 4-byte float.
                    for (int j = 0; j < 4; j++)
                        bw.Write((float)points[i].Point[j]);

                    bw.Write((int)points[i].Number);

                    VesperFormat.WriteBinString(bw, points[i].Name);
                    VesperFormat.WriteBinString(bw, points[i].RawDescription);
                }
            }
        }

        public static void Read(BinaryReader br, IList<VesperCivil3DPoint> points, int count, bool doublePrecision)
        {
            // Read in the Civil3D Points.
            if (doublePrecision)
            {
                for (int i = 0; i < count; i++)
                {
                    // Read in the values of the Civil3D Point.
                    double[] p = new double[4];
                    // Four doubles, the int number, then the two strings: the same order the
                    // writer uses.
                    p[0] = (double)br.ReadDouble();
                    p[1] = (double)br.ReadDouble();
                    p[2] = (double)br.ReadDouble();
                    p[3] = (double)br.ReadDouble();

                    int number = (int)br.ReadInt32();

                    string name = VesperFormat.ReadBinString(br);
                    string rawDescription = VesperFormat.ReadBinString(br);

                    // Create the Civil3DPoint and add it to the collection.
                    points.Add(new VesperCivil3DPoint(p[0], p[1], p[2], p[3], name, rawDescription, number));
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < count; i++)
                {
                    // Read in the values of the Civil3D Point.
                    float[] p = new float[4];
                    // The floats are widened when passed to the point constructor, so values carry
                    // single precision only.
                    p[0] = (float)br.ReadSingle();
                    p[1] = (float)br.ReadSingle();
                    p[2] = (float)br.ReadSingle();
                    p[3] = (float)br.ReadSingle();

                    int number = (int)br.ReadInt32();

                    string name = VesperFormat.ReadBinString(br);
                    string rawDescription = VesperFormat.ReadBinString(br);

                    // Create the Civil3DPoint and add it to the collection.
                    points.Add(new VesperCivil3DPoint(p[0], p[1], p[2], p[3], name, rawDescription, number));
                }
            }
        }

        /// <summary>
        /// Writes out the contents of a list of VesperAlignmentPointData.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="points"></param>
        /// <param name="doublePrecision"></param>
        public static void Write(BinaryWriter bw, IList<VesperAlignmentPointData> points, bool doublePrecision)
        {
            // An alignment point record is X, Y, Z, Station, Radius, Bearing, SubEntityType and
            // IsSubEntityStartOrEnd. That is 53 bytes in double precision (six 8-byte values, a
            // 4-byte int and a 1-byte bool) and 29 bytes in single precision.
            if (doublePrecision)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    bw.Write((double)points[i].Coordinate.X);
                    bw.Write((double)points[i].Coordinate.Y);
                    bw.Write((double)points[i].Coordinate.Z);

                    bw.Write((double)points[i].Station);
                    bw.Write((double)points[i].Radius);
                    bw.Write((double)points[i].Bearing);
                    // The type is always a 4-byte int and the flag a single byte, whatever the
                    // precision.
                    bw.Write((int)points[i].SubEntityType);
                    bw.Write((bool)points[i].IsSubEntityStartOrEnd);
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < points.Count; i++)
                {
                    bw.Write((float)points[i].Coordinate.X);
                    bw.Write((float)points[i].Coordinate.Y);
                    bw.Write((float)points[i].Coordinate.Z);

                    bw.Write((float)points[i].Station);
                    bw.Write((float)points[i].Radius);
                    bw.Write((float)points[i].Bearing);
                    bw.Write((int)points[i].SubEntityType);
                    bw.Write((bool)points[i].IsSubEntityStartOrEnd);
                }
            }
        }

        /// <summary>
        /// Reads in the contents of a list of VesperAlignmentPointData.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="points"></param>
        /// <param name="doublePrecision"></param>
        public static void Read(BinaryReader br, IList<VesperAlignmentPointData> points, int count, bool doublePrecision)
        {
            if (doublePrecision)
            {
                for (int i = 0; i < count; i++)
                {
                    Vec3D coord = new Vec3D(
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble());

                    // Reads must follow the writer's order exactly. Swapping Station, Radius and
                    // Bearing here would not fail, but would silently mix up the values.
                    double station = (double)br.ReadDouble();
                    double radius = (double)br.ReadDouble();
                    double bearing = (double)br.ReadDouble();

                    int entType = (int)br.ReadInt32();

                    bool startOrEnd = (bool)br.ReadBoolean();

                    points.Add(new VesperAlignmentPointData(coord, station, radius, bearing, entType, startOrEnd));
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < count; i++)
                {
                    Vec3D coord = new Vec3D(
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle());

                    // These float locals are widened to double when passed to the constructor.
                    float station = (float)br.ReadSingle();
                    float radius = (float)br.ReadSingle();
                    float bearing = (float)br.ReadSingle();

                    int entType = (int)br.ReadInt32();

                    bool startOrEnd = (bool)br.ReadBoolean();

                    points.Add(new VesperAlignmentPointData(coord, station, radius, bearing, entType, startOrEnd));
                }
            }
        }

        /// <summary>
        /// Writes out the contents of a list of VesperProfilePointData.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="points"></param>
        /// <param name="doublePrecision"></param>
        public static void Write(BinaryWriter bw, IList<VesperProfilePointData> points, bool doublePrecision)
        {
            // A profile point record is the coordinate and station, then the alignment radius,
            // bearing, type and flag, then the profile radius, grade, type and flag. That comes to
            // 74 bytes in double precision and 42 in single.
            if (doublePrecision)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    bw.Write((double)points[i].Coordinate.X);
                    bw.Write((double)points[i].Coordinate.Y);
                    bw.Write((double)points[i].Coordinate.Z);

                    bw.Write((double)points[i].Station);

                    bw.Write((double)points[i].AlignmentRadius);
                    bw.Write((double)points[i].AlignmentBearing);
                    bw.Write((int)points[i].AlignmentSubEntityType);
                    bw.Write((bool)points[i].IsAlignmentSubEntityStartOrEnd);

                    // The profile fields follow the alignment fields. Readers depend on this
                    // order.
                    bw.Write((double)points[i].ProfileRadius);
                    bw.Write((double)points[i].ProfileGrade);
                    bw.Write((int)points[i].ProfileEntityType);
                    bw.Write((bool)points[i].IsProfileEntityStartOrEnd);
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < points.Count; i++)
                {
                    bw.Write((float)points[i].Coordinate.X);
                    bw.Write((float)points[i].Coordinate.Y);
                    bw.Write((float)points[i].Coordinate.Z);

                    bw.Write((float)points[i].Station);

                    bw.Write((float)points[i].AlignmentRadius);
                    bw.Write((float)points[i].AlignmentBearing);
                    bw.Write((int)points[i].AlignmentSubEntityType);
                    bw.Write((bool)points[i].IsAlignmentSubEntityStartOrEnd);

                    bw.Write((float)points[i].ProfileRadius);
                    bw.Write((float)points[i].ProfileGrade);
                    bw.Write((int)points[i].ProfileEntityType);
                    bw.Write((bool)points[i].IsProfileEntityStartOrEnd);
                }
            }
        }

        /// <summary>
        /// Reads the contents of a list of VesperProfilePointData.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="points"></param>
        /// <param name="doublePrecision"></param>
        public static void Read(BinaryReader br, IList<VesperProfilePointData> points, int count, bool doublePrecision)
        {
            if (doublePrecision)
            {
                for (int i = 0; i < count; i++)
                {
                    Vec3D coord = new Vec3D(
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble(),
                        (double)br.ReadDouble());

                    double station = (double)br.ReadDouble();

                    double aRadius = (double)br.ReadDouble();
                    double aBearing = (double)br.ReadDouble();
                    int aEntType = (int)br.ReadInt32();
                    bool aStartOrEnd = (bool)br.ReadBoolean();


                    // The profile group is read after the alignment group, mirroring the writer.
                    double pRadius = (double)br.ReadDouble();
                    double pGrade = (double)br.ReadDouble();
                    int pEntType = (int)br.ReadInt32();
                    bool pStartOrEnd = (bool)br.ReadBoolean();

                    points.Add(new VesperProfilePointData(coord, station,
                        aRadius, aBearing, aEntType, aStartOrEnd,
                        pRadius, pGrade, pEntType, pStartOrEnd));
                }
            }
            else // Single precision.
            {
                for (int i = 0; i < count; i++)
                {
                    Vec3D coord = new Vec3D(
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle(),
                        (double)br.ReadSingle());

                    float station = (float)br.ReadSingle();

                    float aRadius = (float)br.ReadSingle();
                    float aBearing = (float)br.ReadSingle();
                    int aEntType = (int)br.ReadInt32();
                    bool aStartOrEnd = (bool)br.ReadBoolean();


                    float pRadius = (float)br.ReadSingle();
                    float pGrade = (float)br.ReadSingle();
                    int pEntType = (int)br.ReadInt32();
                    bool pStartOrEnd = (bool)br.ReadBoolean();

                    // The single-precision floats are widened here explicitly before construction.
                    points.Add(new VesperProfilePointData(coord, station,
                        (double)aRadius, (double)aBearing, aEntType, aStartOrEnd,
                        (double)pRadius, (double)pGrade, pEntType, pStartOrEnd));
                }
            }
        }

        #endregion
    }

    // ##########################################################################
}
