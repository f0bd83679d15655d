/*
 * Android activity result: request code, result code and returned intent.
 */
using Android.App;
using Android.Content;

namespace Pulse.Platform.Android;

public struct ActivityResult
{
	public int RequestCode;

	public Result ResultCode;

	public Intent Data;
}
