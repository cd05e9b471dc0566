/*
 * Wraps a DateTime used as a run identifier, taken from the current local time or from a given
 * moment. A shared None instance holds DateTime.MinValue. ResetToNow moves the stamp to the
 * current time and raises PropertyChanged for "ID" so bound listeners refresh. ToString(prec)
 * formats the stamp from the year down to the chosen precision.
 */
using System;
using System.ComponentModel;

namespace TELLARA {

#region RunTimeID

    public class RunTimeID : INotifyPropertyChanged {

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    #region Data members

        private DateTime rtID;

    #endregion

    #region Enumerations

        /// <summary>
        /// Values run from 1 to 7 in this order, and ToString relies on that, adding one field per
        /// level.
        /// </summary>
        public enum DateTimePrecision {
            Year = 1,
            Month,
            Day,
            Hour,
            Minute,
            Second, 
            Millis
        };

    #endregion

    #region Constructors / Initialization methods

        /// <summary>
        /// Shared sentinel, so every caller of None gets the same object.
        /// </summary>
        private static RunTimeID none = new RunTimeID(DateTime.MinValue);

        private RunTimeID() {
            rtID = DateTime.Now;
        }
        private RunTimeID(DateTime when) {
            rtID = when;
        }

        public static RunTimeID New() {
            return new RunTimeID();
        }
        public static RunTimeID New(DateTime when) {
            return new RunTimeID(when);
        }

        public static RunTimeID None {
            get { return RunTimeID.none; }
        }

        public DateTime ID {
            get { return rtID; }
        }

    #endregion

    #region Event Handling methods

        private void OnPropertyChanged(string propertyName) {
            // Copies the delegate first, so a handler removed between the check and the call
            // cannot cause a call on null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void ResetToNow() {
            rtID = DateTime.Now;
            OnPropertyChanged("ID");
        }

    #endregion

    #region Queries / ToString overrides

        public string ToString(DateTimePrecision prec) {
            // i tracks the level of the next field, which is appended while i <= lvl. Minute (5)
            // gives yyyy-MM-dd HH:mm, and Year (1) gives only the four-digit year.
            int i = 1;
            int lvl = (int)prec;
            string s = ID.Year.ToString().PadLeft(4,'0');
            if (++i <= lvl) s += "-" + ID.Month.ToString().PadLeft(2, '0');
            if (++i <= lvl) s += "-" + ID.Day.ToString().PadLeft(2, '0');
            if (++i <= lvl) s += " " + ID.Hour.ToString().PadLeft(2, '0');
            if (++i <= lvl) s += ":" + ID.Minute.ToString().PadLeft(2, '0');
            if (++i <= lvl) s += ":" + ID.Second.ToString().PadLeft(2, '0');
            if (++i <= lvl) s += "." + ID.Millisecond.ToString().PadLeft(3, '0');
            return s;
        }

    #endregion

    }

#endregion

}
