// Stand-in of the phone (no Android SDK here): an activity that the device starts, that asks
// for another activity's result and that is handed that result back.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>What the activity shows, once it has set it.</summary>
        public View ContentView { get; private set; }

        /// <summary>The request that waits for a result, or null.</summary>
        public Intent PendingRequest { get; private set; }
        int pendingRequestCode;

        /// <summary>The device starts the activity.</summary>
        public void Start() => OnCreate(null);

        /// <summary>The device hands the pending request its result.</summary>
        public void DeliverResult(Result resultCode, Intent data)
        {
            PendingRequest = null;
            OnActivityResult(pendingRequestCode, resultCode, data);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>Records the request and returns at once, as on a phone.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            PendingRequest = intent;
            pendingRequestCode = requestCode;
        }

        public void SetContentView(View view) => ContentView = view;
    }
}
