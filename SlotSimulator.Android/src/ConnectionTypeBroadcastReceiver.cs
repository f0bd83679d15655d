/*
 * Raises ConnectionTypeChange whenever the connectivity-change broadcast arrives, and ignores
 * every other action.
 */
using System;
using Android.App;
using Android.Content;

namespace SlotSimulator.Android
{
    public class ConnectionTypeBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event Action ConnectionTypeChange = () => { };

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action == "android.net.conn.CONNECTIVITY_CHANGE")
            {
                ConnectionTypeChange();
            }
        }
    }
}
