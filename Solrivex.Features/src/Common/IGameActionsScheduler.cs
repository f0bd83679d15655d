using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// A scheduler to submit actions that should be called after the current action (machine related).
	/// </summary>
	public interface IGameActionsScheduler
	{
		/// <summary>
		/// Queued actions run after the current machine action and not immediately, so the delegate
		/// should not assume the calling state still holds.
		/// </summary>
		void ScheduleAction(System.Func<Task> popupAction);
	}
}
