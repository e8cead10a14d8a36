/*
 * Represents one model read from a file: its name, chunk numbers, encoded timestamp, and the
 * elements the reader adds. AddElement stores each element in order and records the first one of
 * each name in a hash table that IsElementDuplicate consults. ValidateScannedData counts invalid,
 * unsupported, unavailable and fully usable elements and sets Status, IsValid and ErrorCondition.
 * GetElementListItems(true) sizes its result from those counts, so validation has to run after the
 * last AddElement and before that call. Two properties unpack the timestamp integer, one into a
 * formatted DateTime and one into a dollar-delimited string.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.CALNORO.Data.Mx
{
    [Serializable]
    public class MxModel
    {
        // ==========================

        private readonly Hashtable _elementNameCache = new Hashtable();

        /// <summary>
        /// Elements are kept in reader order, and these indexes match the positions returned by the
        /// unfiltered list-item call.
        /// </summary>
        private readonly List<MxElement> _elements = new List<MxElement>();

        /// <summary>
        /// Holds the enum's default value until ValidateScannedData assigns a status.
        /// </summary>
        private MxModelStatus _status;



        // ==========================



        public MxModelStatus Status
        {

            get { return this._status; }

        }

        public string Name
        {

            get;

            set;

        }

        public int TimeStamp
        {

            get;
            set;

        }

        public string TimeStampString
        {

            get

            {

                // ================================



                // Model time stamp
                int timeStamp = this.TimeStamp;
                // The sign is dropped before parsing, so negative and positive stamps decode the
                // same way.
                if (this.TimeStamp < 0)
                {
                    timeStamp *= -1;
                }
                string time = timeStamp.ToString();



                // The decimal digits are split by position: the first three form jd, the next two
                // become month and are passed to DateTime as the day, and the rest form seconds.
                // Fewer than six digits make Substring or Convert.ToInt32 throw.
                int jd = Convert.ToInt32(time.Substring(0, 3));
                int month = Convert.ToInt32(time.Substring(3, 2));
                int seconds = Convert.ToInt32(time.Substring(5));



                // ================================



                // Conversion of Julian Dates to Standard Dates
                // ===============================================

                // Month
                int monthFixed = jd;
                // jd is reduced by twelve until it is at most 12, so 130 becomes 10. The year then
                // adds (jd - 1) / 12 + 1 to the base, which is 11 for jd 130.
                while (monthFixed > 12)
                {
                    monthFixed = monthFixed - 12;
                }

                // Now find year
                int year = 1988 + (jd - 1) / 12 + 1;

                // Now find hour of day
                int hour = seconds / 360;
                // Hour, minute and second come from repeated division. For example, 4567 gives
                // hour 4567 / 360 = 12 with remainder 247, minute 247 / 6 = 41 with remainder 1,
                // and second 1 * 10 = 10, so seconds come in steps of ten.
                int calcModS = seconds;
                while (calcModS >= 360)
                {
                    calcModS -= 360;
                }

                // Now find minutes from remainder
                int min = calcModS / 6;

                // Now find seconds from remainder
                while (calcModS >= 6)
                {
                    calcModS -= 6;
                }
                int sec = calcModS * 10;

                // Now create date time string
                DateTime dateTime = new DateTime(year, monthFixed, month, hour, min, sec);
                // DateTime throws ArgumentOutOfRangeException when a part is out of range, such as
                // a day value of 0 or an hour over 23; the result is formatted for the current
                // culture.
                return dateTime.ToString(CultureInfo.CurrentCulture);



                // ================================



            }

        }

        /// <summary>
        /// Decodes exactly as TimeStampString does but builds no DateTime, so out-of-range parts
        /// are returned instead of throwing. The six parts are joined by '$' in the order year,
        /// monthFixed, month, hour, min, sec.
        /// </summary>
        public string TimeStampDelimitedString
        {

            get

            {

                // ================================



                // Model time stamp
                int timeStamp = this.TimeStamp;
                if (this.TimeStamp < 0)
                {
                    timeStamp *= -1;
                }
                string time = timeStamp.ToString();



                int jd = Convert.ToInt32(time.Substring(0, 3));
                int month = Convert.ToInt32(time.Substring(3, 2));
                int seconds = Convert.ToInt32(time.Substring(5));



                // ================================



                // Conversion of Julian Dates to Standard Dates
                // ===============================================

                // Month
                int monthFixed = jd;
                while (monthFixed > 12)
                {
                    monthFixed = monthFixed - 12;
                }

                // Now find year
                int year = 1988 + (jd - 1) / 12 + 1;

                // Now find hour of day
                int hour = seconds / 360;
                int calcModS = seconds;
                while (calcModS >= 360)
                {
                    calcModS -= 360;
                }

                // Now find minutes from remainder
                int min = calcModS / 6;

                // Now find seconds from remainder
                while (calcModS >= 6)
                {
                    calcModS -= 6;
                }
                int sec = calcModS * 10;

                // Now create date time string
                return string.Format("{0}${1}${2}${3}${4}${5}", year, monthFixed, month, hour, min, sec);



                // ================================



            }

        }

        public int OwnerChunkNumber
        {

            get;

            set;

        }

        public int StringIndexChunkNumber
        {

            get;

            set;

        }

        // =========================



        public int InvalidElementCount
        {

            // These four counts are written only by ValidateScannedData and keep their last values
            // until it runs again.
            get;
            private set;

        }

        public int UnsupportedElementCount
        {

            get;
            private set;

        }

        public int UnavailableElementCount

        {

            get;
            private set;

        }

        public int ValidSupportedElementCount

        {

            get;
            private set;

        }

        public bool IsSelected

        {

            get;

            set;

        }



        public ListViewItem ListItem

        {

            get;

            set;

        }



        // =========================



        public bool IsValid
        {

            // Only ValidateScannedData changes this, and it stays false, the bool default, until
            // then.
            get;
            private set;

        }



        public string ErrorCondition
        {

            // Set only on failing paths of ValidateScannedData, so a later successful validation
            // leaves an older message in place.
            get;
            private set;

        }



        public long FileOffset
        {

            get;

            set;

        }



        // =========================



        public int ElementCount
        {

            get { return this._elements.Count; }

        }



        public int SelectedElementCount

        {

            // Recounted from the elements' IsSelected flags on every read, so it reflects the
            // current selection at the cost of one pass per call.
            get

            {

                int selected = 0;

                for (int i = 0; i < this._elements.Count; i++)

                {

                    if (this._elements[i].IsSelected)

                    {

                        selected++;

                    }

                }



                return selected;

            }

        }



        // =========================





        // =========================



        public MxElement this[int index]

        {

            get

            {

                // Out-of-range indexes raise MxException carrying this model.
                if (index >= this._elements.Count || index < 0)

                {

                    throw new MxException(Localizer.GetString("ExceptionElementDimensionOutOfBounds"), MxErrorReason.MxModel, this);

                }



                return this._elements[index];

            }

        }



        // =========================



        // =========================



        public MxModel(string name, int ownerChunkNumber, int stringIndexChunkNumber, int timeStamp, long fileOffset)

        {



            this.Name = name;

            this.OwnerChunkNumber = ownerChunkNumber;

            this.StringIndexChunkNumber = stringIndexChunkNumber;

            this.TimeStamp = timeStamp;

            this.FileOffset = fileOffset;

        }



        // =========================



        // =========================



        public int AddElement(MxElement element)

        {



            // Only the first element with a given non-empty name goes into the cache; later
            // elements with the same name are still appended to the list.
            string name = element.Name;



            if (!string.IsNullOrEmpty(name) && !this._elementNameCache.ContainsKey(name))
            {
                this._elementNameCache.Add(name, element);
            }



            this._elements.Add(element);

            // Returns the new count, so the element's index is the result minus one.
            return this._elements.Count;

        }

        // =========================



        // =========================



        public bool IsElementDuplicate(string elementName)

        {

            // Empty names and names containing a space are never reported as duplicates. Any other
            // name counts as a duplicate once an element with exactly that name has been added,
            // compared case-sensitively by the Hashtable's default string comparison.
            if (string.IsNullOrEmpty(elementName))

            {

                return false;

            }



            if (elementName.IndexOf(' ') != -1)

            {

                return false;

            }



            return this._elementNameCache.ContainsKey(elementName);

        }

        // =========================



        // =========================



        public void Clear()

        {

            // Elements are cleared with true so their list items are released; the list, name
            // cache, name and this model's list item are then reset, while Status, the counts and
            // TimeStamp keep their values.
            for (int i = 0; i < this._elements.Count; i++)

            {

                this._elements[i].Clear(true);

            }



            this._elements.Clear();



            this._elementNameCache.Clear();



            this.Name = string.Empty;

            this.ListItem = null;

        }

        // =========================



        // =========================



        public ListViewItem[] GetElementListItems(bool validOnly)
        {

            // true returns items only for valid, supported, available elements; false returns one
            // item per element in list order, null items included.
            if (!validOnly)
            {
                return this.GetElementListItemsAll();

            }



            return this.GetElementListItems();

        }
        private ListViewItem[] GetElementListItems()

        {

            // Relies on ValidSupportedElementCount from ValidateScannedData. The loop below
            // applies the same three tests, so the array is filled exactly only if the elements
            // have not changed since validation.
            if (this.ValidSupportedElementCount < 1)

            {

                return null;

            }



            ListViewItem[] items = new ListViewItem[this.ValidSupportedElementCount];
            int count = 0;



            for (int i = 0; i < this._elements.Count; i++)

            {

                // ========================



                if (!this._elements[i].IsValid || !this._elements[i].IsSupported || this._elements[i].IsUnavailable)
                {

                    continue;

                }



                // count advances only for kept elements, so the array is packed with no gaps.
                items[count] = this._elements[i].ListItem;



                count++;



                // ========================

            }



            return items;

        }

        private ListViewItem[] GetElementListItemsAll()

        {

            // An empty model gives null, not an empty array.
            if (this._elements.Count == 0)

            {

                return null;

            }



            ListViewItem[] items = new ListViewItem[this._elements.Count];
            

            for (int i = 0; i < this._elements.Count; i++)

            {

                items[i] = this._elements[i].ListItem;

            }



            return items;

        }
        // =========================



        // =========================



        public bool ValidateScannedData()
        {


            // IsValid starts true on each call and is lowered only by the failure branches.
            this.IsValid = true;



            // An empty model returns false with status Empty before any counting.
            if (this._elements.Count == 0)
            {

                this.ErrorCondition = Localizer.GetString("ErrModelHasNoElements");

                this._status = MxModelStatus.Empty;

                this.IsValid = false;

                return this.IsValid;

            }



            this.InvalidElementCount = 0;

            this.UnsupportedElementCount = 0;

            this.UnavailableElementCount = 0;

            this.ValidSupportedElementCount = 0;



            // One element can add to several counts; an element that is both invalid and
            // unsupported raises both InvalidElementCount and UnsupportedElementCount.
            foreach (MxElement element in this._elements)
            {

                // ==================



                if (!element.IsValid)
                {

                    this.InvalidElementCount++;

                }



                // ==================



                if (!element.IsSupported)
                {

                    this.UnsupportedElementCount++;

                }



                // ==================



                if (element.IsUnavailable)
                {

                    this.UnavailableElementCount++;

                }



                // ==================



                if (element.IsValid && element.IsSupported && !element.IsUnavailable)
                {

                    this.ValidSupportedElementCount++;

                }



                // ==================



            }



            // Status Ok requires that no element at all is invalid, unsupported or unavailable.
            if (this.InvalidElementCount == 0 &&
                this.UnsupportedElementCount == 0 &&
                this.UnavailableElementCount == 0)
            {

                this._status = MxModelStatus.Ok;
                this.IsValid = true;
                return this.IsValid;

            }



            // No element that is valid, supported and available (all invalid, or each element
            // invalid, unsupported or unavailable). This path sets the status but falls through,
            // so a later all-unsupported or all-unavailable test can replace it.
            if (this.ValidSupportedElementCount == 0)
            {

                this.ErrorCondition = Localizer.GetString("ErrModelHasNoValidElements");
                this._status = MxModelStatus.AllInvalid;
                this.IsValid = false;

            }



            // Runs after the AllInvalid branch, so three unsupported elements first set AllInvalid
            // and then end as AllUnsupported with false.
            if (this.UnsupportedElementCount == this._elements.Count)
            {

                this.ErrorCondition = Localizer.GetString("ErrModelHasNoSupportedElements");
                this._status = MxModelStatus.AllUnsupported;
                this.IsValid = false;

                return this.IsValid;

            }



            // When every element is unavailable, AllUnavailable replaces AllInvalid; when every
            // element is both unsupported and unavailable, the unsupported test has already
            // returned.
            if (this.UnavailableElementCount == this._elements.Count)
            {

                this.ErrorCondition = Localizer.GetString("ErrModelHasNoAvailalbeElements");
                this._status = MxModelStatus.AllUnavailable;
                this.IsValid = false;

                return this.IsValid;

            }



            // Mixed as soon as one element is valid, supported and available, also when other
            // elements count in more than one fault.
            if (this.ValidSupportedElementCount > 0)
            {

                this._status = MxModelStatus.Mixed;

            }



            // Reached either with AllInvalid and false, or with Mixed and IsValid still true;
            // three elements with one fully usable and one invalid give Mixed and true.
            return this.IsValid;

        }

        // =========================

    }

}
