using System.Threading.Tasks;

namespace Solrivex.Common.Analytics
{
	/// <summary>
	/// Reports facts about the device and what is paired with it as one analytics event per call.
	/// </summary>
	public interface IDeviceInfoTracker
	{
		Task Track();
	}
}
