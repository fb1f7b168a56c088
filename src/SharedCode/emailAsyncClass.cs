using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //sends an email through the app's server: a row in its T_TRN_EMAILS table, which the server mails to toEmail,
    //with a copy to the customer (cusEmail) when one is given; it starts as soon as it is made
    public class emailAsyncClass : AsyncTask
    {
        //context
        Android.Content.Context _context;

        //progress dialog
        Android.App.ProgressDialog pg;

        //success msg
        string _successMessage;

        //wait msg
        string _waitMessage;

        //the mail
        T_TRN_EMAILS _email;

        //constructor
        public emailAsyncClass(Android.Content.Context context, string toEmail, string subject, string body, string successMsg, string waitMsg,
            string cusEmail, string cusSubject, string cusName, string contentName, string ccEmail, string bccEmail)
        {
            _context = context;
            _successMessage = successMsg;
            _waitMessage = waitMsg;
            _email = new T_TRN_EMAILS { toEmail = toEmail, subject = subject, body = body, cusEmail = cusEmail, cusSubject = cusSubject,
                cusName = cusName, contentName = contentName, ccEmail = ccEmail, bccEmail = bccEmail };
            // The task starts inside the constructor, so the object must be created on the UI
            // thread, and each instance sends its mail only once.
            Execute();
        }

        //on pre execute
        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            // The dialog is made here on the UI thread before the background work starts, so pg is
            // already set when OnPostExecute dismisses it.
            pg = new ProgressDialog(_context);
            pg.SetMessage(_waitMessage);
            pg.SetProgressStyle(ProgressDialogStyle.Spinner);
            pg.Show();
        }

        //do in background
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            try
            {
                // Wait blocks this background thread until the insert ends. Any failure, whether
                // network or server, lands in the catch and is reported as false.
                splashActivity.MobileService.GetTable<T_TRN_EMAILS>().InsertAsync(_email).Wait();
                return true;
            }
            catch
            {
                return false;
            }
        }

        //on post execute
        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            pg.Dismiss();
            // On failure the dialog just closes and no message is shown.
            if ((bool)result)
            {
                Toast.MakeText(_context, _successMessage, ToastLength.Short).Show();
            }
        }
    }

    //a mail the server sends
    public class T_TRN_EMAILS
    {
        public string id { get; set; }
        public string toEmail { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public string cusEmail { get; set; }
        public string cusSubject { get; set; }
        public string cusName { get; set; }
        public string contentName { get; set; }
        public string ccEmail { get; set; }
        public string bccEmail { get; set; }
    }
}
