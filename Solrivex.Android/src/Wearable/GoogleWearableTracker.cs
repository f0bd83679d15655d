/*
 * Reports how many wearable devices are linked to the phone as one analytics event per Track call.
 * It first checks for a companion app package, then asks GoogleWearableClient for connected nodes.
 * It sends a WearableStatusEvent with the count and device type, or a zero count with the error
 * message if anything throws. The client is disconnected in every case.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using MetroLog;

namespace Solrivex.Android.Wearable
{
    public class GoogleWearableTracker : IDeviceInfoTracker
    {
        readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GoogleWearableTracker));

        private readonly Activity _activity;
        private readonly IAnalyticsService _analyticsService;
        
        public GoogleWearableTracker(Activity activity, IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            _activity = activity;
        }

        public async Task Track()
        {
            int count = 0;
            string deviceType = null;

            var client = new GoogleWearableClient(_activity);
            try
            {
                // The package check alone gives count 1, and a non-empty node list overrides it.
                // Example: package present with 2 nodes gives count 2 and "AndroidWearable";
                // package present with no nodes gives 1.
                var gearInstalled = _activity.PackageManager.GetInstalledPackages(PackageInfoFlags.Activities).Any(info => info.PackageName == "com.samsung.android.app.watchmanager");
                if (gearInstalled)
                {
                    count = 1;
                    deviceType = "SamsungGear";
                }

                await client.Connect();
                var result = await client.GetConnectedNodes();
                if (result != null && result.Nodes != null && result.Nodes.Count > 0)
                {
                    count = result.Nodes.Count;
                    deviceType = "AndroidWearable";
                }

                if (count > 0)
                {
                    _analyticsService.TrackEvent(new WearableStatusEvent(count).WithDeviceType(deviceType), false, false);
                }
                else
                {
                    _analyticsService.TrackEvent(new WearableStatusEvent(0), false, false);
                }
            }
            catch (Exception e)
            {
                // Any exception, including a failed connect, sends count 0 with the message, even
                // if the package check had already set count 1.
                Log.Trace("Could not track wearable", e);
                _analyticsService.TrackEvent(new WearableStatusEvent(0).WithErrorMessage(e.Message), false, false);
            }
            finally
            {
                client.Disconnect();
            }
        }
    }

    public class WearableStatusEvent : BaseClientEvent
    {
        private readonly int _count;
        private string _error;
        private string _deviceType;

        public WearableStatusEvent(int count) : base ("wearable", "connectedCount")
        {
            _count = count;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // EventValue carries the count as text. Error and device type stay null unless set
            // through the With methods, which change and return this same instance.
            base.FillEventModel(ref model);

            model.EventValue = _count.ToString();
            model.AdditionalParams = _error;
            model.DeviceType = _deviceType;
        }

        public WearableStatusEvent WithErrorMessage(string msg)
        {
            _error = msg;
            return this;
        }

        public WearableStatusEvent WithDeviceType(string type)
        {
            _deviceType = type;
            return this;
        }
    }
}
