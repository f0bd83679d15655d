/*
 * Takes a screenshot asynchronously and resolves to a ScreenShot object.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface IScreenShotMaker
	{
		Task<ScreenShot> TakeScreenShot();
	}
}
