using System.Threading.Tasks;

using Pulse.Actions;

namespace ReelEngine.Actions
{
	/// <summary>
	///    Action that completed after specified <see cref="Task" /> completion.
	/// </summary>
	public class AwaitableAction : AbstractAction
	{
		/// <summary>
		///    Create AwaitableAction with await <paramref name="task" />.
		/// </summary>
		/// <param name="task">Task to await.</param>
		public AwaitableAction(Task task)
		{
			_task = task;
		}

		#region Overrides of AbstractAction
		/// <summary>
		/// Finishes once the task is completed; a faulted or cancelled task also counts as
		/// completed, so errors end the wait instead of blocking it.
		/// </summary>
		protected override bool Update(float elapsedtime, float lastupdatetime)
		{
			return _task.IsCompleted || _task.IsCanceled;
		}
		#endregion

		private readonly Task _task;
	}
}
