/*
 * Joins Revit element records with their meshes into CombinedData entries, then selects entries by
 * category, family type or material, or takes all of them, and transforms each selected mesh by
 * its geometry's transform. BuildCombineData must run first, because the other methods work on the
 * list it returns. GetCombinedPlusInfo picks one representative entry for a group.
 * ExtractCombinedObjectMetadata turns that entry's category, family and type into text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RevitConverter;
using static RevitConverter.Config;

namespace Revit_converter
{
    class CombineHelper
    {
        public static IList<RevitMesh> GetTransformedMeshList(IList<CombinedData> combinedDataList, string queryStr, CombineOption combineMode)
        {
            IList<RevitMesh> revitMeshList = null;
            // Any combineMode outside the four cases leaves the result null. A query that matches
            // nothing gives an empty list.
            switch (combineMode)
            {
                case CombineOption.ByCategory:
                    {
                        revitMeshList = combinedDataList.Where((CombinedData) =>
                            {
                                return CombinedData.Category == queryStr;
                            }).Select((CombinedData) =>
                            {
                                // The third argument is true when the transform has a negative
                                // determinant, meaning it mirrors the geometry and reverses its
                                // orientation.
                                return Util.TransformMesh(CombinedData.Polymesh, CombinedData.Transform, CombinedData.Transform.Determinant < 0);
                            }).ToList();
                        break;
                    }
                case CombineOption.ByFamilyType:
                    {
                        revitMeshList = combinedDataList.Where((CombinedData) =>
                            {
                                return CombinedData.FamilyType == queryStr;
                            }).Select((CombinedData) =>
                            {
                                return Util.TransformMesh(CombinedData.Polymesh, CombinedData.Transform, CombinedData.Transform.Determinant < 0);
                            }).ToList();
                        break;
                    }
                case CombineOption.ByMaterial:
                    {
                        revitMeshList = combinedDataList.Where((CombinedData) =>
                            {
                                // Material grouping compares the mesh's own MatId, not a field
                                // copied from the element.
                                return CombinedData.Polymesh.MatId == queryStr;
                            }).Select((CombinedData) =>
                            {
                                return Util.TransformMesh(CombinedData.Polymesh, CombinedData.Transform, CombinedData.Transform.Determinant < 0);
                            }).ToList();
                        break;
                    }
                // queryStr is ignored here, so every entry is transformed.
                case CombineOption.AsOneObject:
                    {
                        revitMeshList = combinedDataList
                            .Select((CombinedData) =>
                            {
                                return Util.TransformMesh(CombinedData.Polymesh, CombinedData.Transform, CombinedData.Transform.Determinant < 0);
                            }).ToList();
                        break;
                    }
            }
            return revitMeshList;
        }
        public static IList<CombinedData> BuildCombineData(IEnumerable<RevitElement> todoElemList, IEnumerable<RevitMesh> todoMeshList)
        {
            // Either input being null makes the whole result null rather than an empty list.
            if (todoElemList == null || todoMeshList == null) return null;

            IList<CombinedData> combinedDataList = new List<CombinedData>();
            foreach (RevitElement RevitElement in todoElemList)
            {
                foreach (var subGeometry in RevitElement.geometries)
                {
                    foreach (var mesh in todoMeshList.Where(RevitMesh => RevitMesh.GeoId == subGeometry.id))
                    {
                        var combinedData = new CombinedData();
                        combinedData.Category = RevitElement.category;
                        combinedData.FamilyName = RevitElement.familyName;
                        combinedData.FamilyType = RevitElement.familyType;
                        combinedData.Polymesh = mesh;
                        combinedData.Transform = subGeometry.transform;
                        combinedDataList.Add(combinedData);
                    }
                }
            }
            return combinedDataList;
        }
        /// <summary>
        /// Only ByCategory and ByFamilyType are handled. For ByMaterial or AsOneObject the method
        /// returns null.
        /// </summary>
        public static CombinedData GetCombinedPlusInfo(IList<CombinedData> combinedDataList, string queryStr, CombineOption combineMode)
        {
            CombinedData combinedData = null;
            switch (combineMode)
            {
                case CombineOption.ByCategory:
                    {
                        combinedData = combinedDataList.Where((CombinedData) =>
                            {
                                return CombinedData.Category == queryStr;
                            }).First();
                        break;
                    }
                case CombineOption.ByFamilyType:
                    {
                        combinedData = combinedDataList.Where((CombinedData) =>
                            {
                                return CombinedData.FamilyType == queryStr;
                            }).First();
                        break;
                    }
            }
            return combinedData;
        }
        public static string ExtractCombinedObjectMetadata(CombinedData combineData)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // A null entry produces an empty string instead of throwing.
            if (combineData != null)
            {
                sb.Append(Util.FormatParameter("Category Name", combineData.Category));
                sb.Append(Util.FormatParameter("Family Name", combineData.FamilyName));
                sb.Append(Util.FormatParameter("Type Name", combineData.FamilyType));
            }
            return sb.ToString();
        }
    }
}
