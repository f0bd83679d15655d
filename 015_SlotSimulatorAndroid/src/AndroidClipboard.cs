using Android.App;
using Solrivex.Common.Services;

namespace SlotSimulator.Android
{
	/// <summary>
	/// Keeps the activity it is given and declares no other members.
	/// </summary>
	class AndroidClipboard : IClipboard
	{
		private readonly Activity _activity;

        public AndroidClipboard(Activity activity)
		{
			_activity = activity;
		}
	}
}
