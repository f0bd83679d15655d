/*
 * Creates a Task through one call, returning it to the caller.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface ITaskFactory
	{
		Task CreateTask();
	}
}
