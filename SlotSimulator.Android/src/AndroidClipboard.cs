using Android.App;
using Solrivex.Common.Services;

namespace SlotSimulator.Android
{
	/// <summary>
	/// Copies text to the system clipboard through the activity it is given.
	/// </summary>
	class AndroidClipboard : IClipboard
	{
		private readonly Activity _activity;

        public AndroidClipboard(Activity activity)
		{
			_activity = activity;
		}

		public void Copy(string text)
		{
			var clipboardManager = (global::Android.Content.ClipboardManager)_activity.GetSystemService(global::Android.Content.Context.ClipboardService);
			clipboardManager.Text = text;
		}
	}
}
