/*
 * Holds the string models found by parsing and reads their selected elements through one
 * FormatReader that lives as long as the container. Scan first runs Cleanup on the models already
 * held, then has Reader.Parser parse the root and appends the model hierarchy it returns to the
 * list. ReadSelected then goes through every selected element of each model with a nonzero
 * selected count. It records success or the error message on each element and raises OnProgress as
 * it goes. Initialize swaps in a fresh, empty model list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    ///  Class to read and contain 12D String Models.
    /// </summary>
    public class StringModelContainer : IDisposable
    {
        public event EventHandler<ReadProgressEventArgs> OnProgress;

        private readonly FormatReader _reader = new FormatReader();

        private List<StringModel> _models;

        public IList<StringModel> Models
        {
            get { return _models; }
        }

        public FormatReader Reader
        {
            get { return _reader; }
        }

        public int NumberOfSelectedElements
        {
            get { return _models.Sum(model => model.SelectedElementCount); }
        }

        public StringModel this[int index]
        {
            get
            {
                // An out-of-range index raises TwelveDFormatException with the Model reason, not
                // ArgumentOutOfRangeException.
                if (index >= _models.Count || index < 0)
                {
                    throw new TwelveDFormatException(Localizer.GetString("ExceptionModelDimensionOutOfBounds"), TwelveDFormatExceptionReason.Model);
                }
                return _models[index];
            }
        }

        public StringModelContainer()
        {
            Initialize();
        }

        /// <summary>
        /// Replaces the list instead of clearing it, so any models held before are dropped without
        /// being disposed.
        /// </summary>
        public void Initialize()
        {
            _models = new List<StringModel>();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;

            foreach (var mdl in _models)
            {
                mdl.Dispose();
            }
        }

        public void Cleanup()
        {
            foreach (var mdl in _models)
            {
                mdl.Cleanup();
            }
        }

        public StringModel GetModel(string name)
        {
            // Matches names case-insensitively by ordinal comparison and returns the first match,
            // or null when no model has that name.
            return _models.FirstOrDefault(mdl => string.Compare(mdl.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        public void Scan()
        {
            Cleanup();

            _reader.Parser.ParseRoot();

            foreach (var mdl in _reader.Parser.GetModelHierarchy())
            {
                _models.Add(mdl);
            }
        }

        public int ReadSelected(BuildTargetType buildTarget)
        {
            var numSelected = NumberOfSelectedElements;
            float prog = 0f;
            // Percentage share of one selected element; this is float division, so zero selected
            // elements gives infinity instead of throwing.
            float progressToUpdateAt = 100f / numSelected;

            var bProgressStarted = OnProgress;
            if (bProgressStarted != null)
            {
                // Start marker, with a null model, a null element and 0 percent, the same shape as
                // the end marker below.
                bProgressStarted.Invoke(this, new ReadProgressEventArgs(null, null, 0));
            }

            var numReadOk = 0;
            int nObjectsProcessedSoFar = 0;

            foreach (var mdl in _models.Where(m => m.SelectedElementCount > 0))
            {
                foreach (var elem in mdl.Elements.Where(e => e.IsSelected))
                {
                    // A report goes out only when the number of elements done times the
                    // per-element share exceeds prog, which grows by one after each report.
                    if (((nObjectsProcessedSoFar) * progressToUpdateAt) > prog)
                    {
                        var handler = OnProgress;
                        if (handler != null) handler(this, new ReadProgressEventArgs(mdl, elem, (int)prog));
                        prog++;
                    }

                    var readOk = false;
                    try
                    {
                        readOk = elem.Read(_reader, buildTarget);
                    }
                    catch (TwelveDFormatException formatEx)
                    {
                        // A failing element does not stop the loop; its message is kept, and it
                        // still counts as processed but not as read.
                        elem.ErrorCondition = formatEx.Message;
                        elem.IsValidRead = false;
                    }
                    catch (Exception ex)
                    {
                        elem.ErrorCondition = ex.Message;
                        elem.IsValidRead = false;
                    }

                    if (readOk)
                    {
                        elem.IsValidRead = true;
                        numReadOk++;
                    }
                    else
                    {
                        elem.IsValidRead = false;
                    }
                    nObjectsProcessedSoFar++;
                }
            }

            var bProgressEnd = OnProgress;
            if (bProgressEnd != null)
            {
                bProgressEnd.Invoke(this, new ReadProgressEventArgs(null, null, 0));
            }

            return numReadOk;
        }
    }
}
