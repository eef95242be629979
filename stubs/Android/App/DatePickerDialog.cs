// Stands in for android.app.DatePickerDialog: the device's `date YYYY-MM-DD` picks the date and the app's handler gets it.
using System;
using Android.Content;

namespace Android.App
{
    public class DatePickerDialog : Dialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new Android.Widget.DatePicker { DateTime = new DateTime(year, monthOfYear + 1, dayOfMonth) };
        }

        public Android.Widget.DatePicker DatePicker { get; }

        internal override string Message => "date " + DatePicker.DateTime.ToString("yyyy-MM-dd");

        internal override bool SetDate(DateTime date)
        {
            DatePicker.DateTime = date;
            callBack?.Invoke(this, new DateSetEventArgs(date));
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
    public class DatePicker : Java.Lang.Object
    {
        public DateTime DateTime { get; set; }
        public long MinDate { get; set; }
    }
}
