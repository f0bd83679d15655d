using System;
using Android.Content;

namespace Solrivex.Android.Common
{
    /// <summary>
    /// Registered for connectivity-change broadcasts; raises ConnectionTypeChange for each of them
    /// and ignores other actions.
    /// </summary>
    public class ConnectionTypeBroadcastReceiver : BroadcastReceiver
    {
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
