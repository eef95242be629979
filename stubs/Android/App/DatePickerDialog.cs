// Stands in for android.app.DatePickerDialog and its DatePicker: the device's `date` picks a date (kept at or after the picker's minimum) and the app's callback gets it.
using System;
using Android.Content;

namespace Android.App
{
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        /// <summary>The month is zero-based, as on Android.</summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new Android.Widget.DatePicker(context) { DateTime = new DateTime(year, monthOfYear + 1, dayOfMonth) };
        }

        public Android.Widget.DatePicker DatePicker { get; }

        internal override string Message => DatePicker.DateTime.ToString("yyyy-MM-dd");

        internal override bool SetDate(DateTime date)
        {
            var min = DateTime.UnixEpoch.AddMilliseconds(DatePicker.MinDate).ToLocalTime().Date;
            var max = DateTime.UnixEpoch.AddMilliseconds(DatePicker.MaxDate).ToLocalTime().Date;
            DatePicker.DateTime = date < min ? min : date > max ? max : date;
            callBack?.Invoke(this, new DateSetEventArgs(DatePicker.DateTime));
            Dismiss();
            return true;
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
        }
    }
}

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }

        /// <summary>Milliseconds since the epoch; by default 1 January 1900 and 31 December 2100, as on Android.</summary>
        public long MinDate { get; set; } = -2208988800000;
        public long MaxDate { get; set; } = 4133894400000;
        internal DateTime DateTime;
    }
}
