/*
 * Lets a user compose a notification (a title, a second field that is sent as the URL, a body and
 * one of three types) and post it as JSON to a send-to-all web service. It also lets the user pick
 * a photo from the camera or the gallery and shows it in a preview. OnCreate wires the send button
 * and the image area. The send handler runs the four validators, builds a NotificationTemplateSend
 * and passes it through the notificationTemplateSend field to SendNotificationToAll. The photo
 * path runs from a dialog through StartActivityForResult to OnActivityResult; the capture file is
 * shared through the static AppCamera class, and the template built here carries an empty
 * PictureUrl.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;

namespace aldevo.functionsActivities
{
    [Activity(Label = "Notification Management", Theme = "@style/AppTheme")]
    public class NotificationMngmnt : Android.Support.V7.App.AppCompatActivity
    {
        /// <summary>
        /// Payload that Json.NET serializes with its property names as the JSON keys; the send
        /// handler sets all four Is* flags to true and PictureUrl to an empty string.
        /// </summary>
        public class NotificationTemplateSend
        {
            public string Title { get; set; }
            public string Body { get; set; }
            public string Url { get; set; }
            public string PictureUrl { get; set; }
            public bool IsTitle { get; set; }
            public bool IsBody { get; set; }
            public bool IsUrl { get; set; }
            public bool IsPictureUrl { get; set; }
            /// <summary>
            /// Holds "News", "Alert" or "Reminder", copied from NotificationType after
            /// Validateradioresult has succeeded.
            /// </summary>
            public string Type { get; set; }
        }

        Android.Widget.Button SendNotiBtn;
        Android.Support.V7.Widget.Toolbar toolbar;
        private EditText NotiTittleETxt;
        private EditText NotiSubtittleETxt;
        private EditText NotiDescETxt;
        private View NotiTittleView;
        private View NotiSubtittleView;
        private View NotiDescView;
        private View NotiTypeView;
        private RadioButton radio_News;
        private RadioButton radio_Alert;
        private RadioButton radio_Reminder;
        ImageView UploadImg;
        LinearLayout UploadImgLinear;
        /// <summary>
        /// Items of the photo dialog; UploadImgLinear_Click compares args.Which against their
        /// positions 0 and 1, so reordering them changes which action runs. Position 2 has no
        /// branch, so choosing it only closes the dialog.
        /// </summary>
        string[] UploadDialogInfo = { "Take Photo", "Choose from Library", "Cancel" };
        /// <summary>
        /// Set by SendNotiBtn_Click and read by SendNotificationToAll, which serializes whatever it
        /// holds at that moment.
        /// </summary>
        private NotificationTemplateSend notificationTemplateSend;
        /// <summary>
        /// Written only inside Validateradioresult, and only on the path where it returns true.
        /// </summary>
        String NotificationType;
        public static Bitmap bitmap;
        public static Java.IO.File _dir;
        public static Java.IO.File _file;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must contain every id looked up below; FindViewById returns null for a
            // missing id, and the Click subscriptions would then throw.
            SetContentView(Resource.Layout.notificationmanagement);

            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "Notification Management";
            // The up arrow is handled by OnOptionsItemSelected, which opens UtilityActivity rather
            // than finishing this screen.
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);
            NotiTittleView = FindViewById<View>(Resource.Id.NotiTittleView);
            NotiSubtittleView = FindViewById<View>(Resource.Id.NotiSubtittleView);
            NotiDescView = FindViewById<View>(Resource.Id.NotiDescView);
            NotiTypeView = FindViewById<View>(Resource.Id.NotiTypeView);

            NotiTittleETxt = FindViewById<EditText>(Resource.Id.NotiTittleETxt);
            NotiSubtittleETxt = FindViewById<EditText>(Resource.Id.NotiSubtittleETxt);
            NotiDescETxt = FindViewById<EditText>(Resource.Id.NotiDescETxt);
            radio_News = FindViewById<RadioButton>(Resource.Id.radio_News);
            radio_Alert = FindViewById<RadioButton>(Resource.Id.radio_Alert);
            radio_Reminder = FindViewById<RadioButton>(Resource.Id.radio_Reminder);
            UploadImg = FindViewById<ImageView>(Resource.Id.UploadImg);
            UploadImgLinear = FindViewById<LinearLayout>(Resource.Id.UploadImgLinear);
            UploadImgLinear.Click += UploadImgLinear_Click;

            SendNotiBtn = FindViewById<Button>(Resource.Id.SendNotiBtn);
            SendNotiBtn.Click += SendNotiBtn_Click;
        }

        /// <summary>
        /// The handler is async void so it can await the post from an event, which means any
        /// exception must be caught here because no caller can observe it.
        /// </summary>
        private async void SendNotiBtn_Click(object sender, EventArgs e)
        {
            // The four validators run left to right with short-circuit &&, so after the first
            // failure the later fields keep their old highlight; e.g. an empty title turns only
            // the title bar red and leaves the type bar as it was. NotificationType is therefore
            // set only when all three text checks pass.
            if (ValidateNotiTittleETxt() == true && ValidateNotiSubtittleView() == true && ValidateNotiDescETxt() == true && Validateradioresult() == true)
            {
                // The second text field, NotiSubtittleETxt, is sent as Url and not as a subtitle.
                notificationTemplateSend = new NotificationTemplateSend
                {
                    Title = NotiTittleETxt.Text,
                    Url = NotiSubtittleETxt.Text,
                    Body = NotiDescETxt.Text,
                    Type = NotificationType,
                    PictureUrl = "",
                    IsBody = true,
                    IsTitle = true,
                    IsUrl = true,
                    IsPictureUrl = true,
                };

                // An error status or a network failure throws, and the user is told to try again.
                try
                {
                    // The returned response body is discarded; only success or an exception
                    // decides which toast is shown.
                    await SendNotificationToAll();
                    Toast.MakeText(this, "Notification has been sent", ToastLength.Short).Show();
                }
                catch (Exception)
                {
                    Toast.MakeText(this, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Posts the last built template as JSON to the send-to-all endpoint and returns the raw
        /// response body (an error status throws); it must be called only after SendNotiBtn_Click
        /// has set notificationTemplateSend.
        /// </summary>
        public async Task<string> SendNotificationToAll()
        {
            // URLSource.Api receives the full address, and the string it returns is what gets
            // posted to.
            string url = MainActivity_MVVM.URLSource.Api("http://notifications.example/notify_ws/api/SendNotification/SendTemplateNotificationToAllUserAsync");
            HttpClient client = new HttpClient();

            string json = JsonConvert.SerializeObject(notificationTemplateSend);

            HttpResponseMessage response = await client.PostAsync(url,
            new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
            // Any non-2xx status throws HttpRequestException here, and the caller's catch turns
            // that into the failure toast.
            response.EnsureSuccessStatusCode();

            var result = await response.Content.ReadAsStringAsync();

            return result;
        }

        /// <summary>
        /// Every Validate* method follows the same pattern: text that is null, empty or whitespace
        /// only (e.g. "   ") turns the field's marker view red and returns false. Otherwise the
        /// marker turns black and the method returns true, so a corrected field loses its red mark
        /// on the next press.
        /// </summary>
        private bool ValidateNotiTittleETxt()
        {
            if (String.IsNullOrWhiteSpace(NotiTittleETxt.Text))
            {
                NotiTittleView.SetBackgroundColor(Android.Graphics.Color.Red);
                return false;
            }
            else
            {
                NotiTittleView.SetBackgroundColor(Android.Graphics.Color.Black);
                return true;
            }
        }
        /// <summary>
        /// Checks the text of NotiSubtittleETxt, the field that is sent as Url, and colours
        /// NotiSubtittleView.
        /// </summary>
        private bool ValidateNotiSubtittleView()
        {
            if (String.IsNullOrWhiteSpace(NotiSubtittleETxt.Text))
            {
                NotiSubtittleView.SetBackgroundColor(Android.Graphics.Color.Red);
                return false;
            }
            else
            {
                NotiSubtittleView.SetBackgroundColor(Android.Graphics.Color.Black);
                return true;
            }
        }
        private bool ValidateNotiDescETxt()
        {
            if (String.IsNullOrWhiteSpace(NotiDescETxt.Text))
            {
                NotiDescView.SetBackgroundColor(Android.Graphics.Color.Red);
                return false;
            }
            else
            {
                NotiDescView.SetBackgroundColor(Android.Graphics.Color.Black);
                return true;
            }
        }
        /// <summary>
        /// Fails only when none of the three radio buttons is checked.
        /// </summary>
        private bool Validateradioresult()
        {
            if (radio_News.Checked != true && radio_Alert.Checked != true && radio_Reminder.Checked != true)
            {
                NotiTypeView.SetBackgroundColor(Android.Graphics.Color.Red);
                return false;
            }
            else
            {
                // The checks are separate ifs, so if more than one button were checked the later
                // one would win; e.g. News and Reminder both checked gives "Reminder".
                if(radio_News.Checked == true)
                {
                    NotificationType = "News";
                }
                if (radio_Alert.Checked == true)
                {
                    NotificationType = "Alert";
                }
                if (radio_Reminder.Checked == true)
                {
                    NotificationType = "Reminder";
                }

                NotiTypeView.SetBackgroundColor(Android.Graphics.Color.Black);
                return true;
            }
        }

        /// <summary>
        /// The camera and gallery choices each launch an external activity, and its result comes
        /// back to OnActivityResult under the matching request code.
        /// </summary>
        private void UploadImgLinear_Click(object sender, EventArgs e)
        {
            using (var alert = new global::Android.Support.V7.App.AlertDialog.Builder(this))
            {
                alert.SetTitle("Add Photo");
                alert.SetItems(UploadDialogInfo, (d, args) =>
                {
                    if (args.Which == 0)
                    {
                        // ACTION_IMAGE_CAPTURE together with EXTRA_OUTPUT makes the camera app
                        // write the full-size image to the given file instead of returning a
                        // thumbnail.
                        Intent intent = new Intent(MediaStore.ActionImageCapture);

                        // The file is stored on AppCamera, which is what OnActivityResult reads,
                        // in the shared Pictures folder (_dir, created here); a random Guid
                        // keeps each capture's file name distinct.
                        _dir = new Java.IO.File(Directory.CreateDirectory(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Pictures").FullName);
                        AppCamera._file = new Java.IO.File(_dir, string.Format("karma_{0}.jpg", Guid.NewGuid()));
                        intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(AppCamera._file));
                        StartActivityForResult(intent, REQUEST_CAMERA);
                    }
                    else if (args.Which == 1)
                    {
                        // ACTION_PICK on the external images content URI; the content URI of the
                        // chosen image comes back in data.Data.
                        var imageIntent = new Intent(Intent.ActionPick, Android.Provider.MediaStore.Images.Media.ExternalContentUri);
                        imageIntent.SetType("image/*");
                        // Wrapped in a chooser so the user can pick which app handles the request.
                        StartActivityForResult(Intent.CreateChooser(imageIntent, "Select Picture"), SELECT_FILE);
                    }
                });
                alert.Show();
            }
        }
        /// <summary>
        /// Request codes that match the two dialog choices; OnActivityResult tells the two results
        /// apart by these values.
        /// </summary>
        private static readonly int REQUEST_CAMERA = 0;
        private static readonly int SELECT_FILE = 1;
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, global::Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Cancelled results are ignored, leaving the previous preview in place.
            if (resultCode == Result.Ok)
            {
                if (requestCode == REQUEST_CAMERA)
                {
                    // Broadcasts a media scan of the captured file so that it appears in the
                    // device's image collections.
                    Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    global::Android.Net.Uri contentUri = global::Android.Net.Uri.FromFile(AppCamera._file);
                    mediaScanIntent.SetData(contentUri);
                    this.SendBroadcast(mediaScanIntent);
                    // Bounds that are handed, along with the file path, to
                    // BitmapHelpers2.LoadAndResizeBitmap.
                    int height = 1024;
                    int width = 1024;
                    try
                    {
                        // If loading throws, the exception is swallowed and the null check below
                        // decides whether anything is shown.
                        AppCamera.bitmap = BitmapHelpers2.LoadAndResizeBitmap(AppCamera._file.Path, width, height);
                    }
                    catch (Exception)
                    {
                    }

                    if (AppCamera.bitmap != null)
                    {
                        UploadImg.SetImageBitmap(AppCamera.bitmap);
                        // Cleared once it has been handed to the ImageView so that the static
                        // field does not keep the bitmap after use.
                        AppCamera.bitmap = null;
                    }
                    // Forces a collection right after the large bitmap work on this path.
                    GC.Collect();
                }
                else if (requestCode == SELECT_FILE)
                {
                    // Decodes the picked image from its content URI through the activity's content
                    // resolver.
                    global::Android.Graphics.Bitmap bm = Android.Provider.MediaStore.Images.Media.GetBitmap(this.ContentResolver, data.Data);

                    using (var stream = new MemoryStream())
                    {
                        bm.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
                    }
                    // The preview is set directly from the content URI, not from the decoded
                    // bitmap.
                    UploadImg.SetImageURI(data.Data);
                }
            }
        }
        /// <summary>
        /// Static holder shared between the dialog handler, which sets _file before launching the
        /// camera, and OnActivityResult, which reads it back. Because it is static, its values live
        /// independently of any one activity instance.
        /// </summary>
        public static class AppCamera
        {
            public static Bitmap bitmap;
            public static Java.IO.File _dir;
            public static Java.IO.File _file;
        }
        /// <summary>
        /// Every menu item, including the up arrow, opens UtilityActivity and is reported as
        /// handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Intent myIntent = new Intent(this, typeof(UtilityActivity));
            this.StartActivity(myIntent);
            return true;
        }
    }
}
