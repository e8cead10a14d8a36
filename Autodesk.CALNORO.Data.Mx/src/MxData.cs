/*
 * Keeps the list of models loaded from one file, with bounds-checked indexing, case-insensitive
 * lookup by name, and a Clear that empties every model before dropping them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxData

    {

        /// <summary>
        /// Insertion order is kept and duplicate names are allowed; GetModel returns the first
        /// match.
        /// </summary>
        private readonly List<MxModel> _models = new List<MxModel>();



        // =========================



        public int ModelCount
        {

            get { return this._models.Count; }

        }



        // =========================





        // =========================



        public MxModel this[int index]

        {

            get

            {

                // Out-of-range indexes raise MxException with a localized message instead of a
                // list exception.
                if (index >= this._models.Count || index < 0)

                {

                    throw new MxException(Localizer.GetString("ExceptionModelDimensionOutOfBounds"), MxErrorReason.MxModel);

                }



                return this._models[index];

            }

        }



        // =========================





        // =========================



        public int AddModel(MxModel model)

        {

            // Returns the new count, so the added model sits at index count - 1.
            this._models.Add(model);



            return this._models.Count;

        }

        // =========================



        // =========================



        public MxModel GetModel(string name)

        {

            for (int i = 0; i < this._models.Count; i++)

            {

                // Ordinal ignore-case comparison, so names differing only in letter case match;
                // null is returned when nothing matches.
                if (string.Compare(this._models[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0)

                {

                    return this._models[i];

                }

            }

            return null;

        }

        // =========================



        // =========================



        public void Clear()

        {

            for (int i = 0; i < this._models.Count; i++)

            {

                // Each model clears its elements and name cache first, so element list items are
                // released before the models are dropped.
                this._models[i].Clear();

            }

            this._models.Clear();

        }

        // =========================

    }

}
