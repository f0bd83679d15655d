/*
 * Runs the end-of-spin animation step asynchronously and can be awaited.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface ISpinEndAnimationProcessor
	{
		Task ProcessEndAnimation();
	}
}
