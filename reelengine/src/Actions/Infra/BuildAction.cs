using Pulse.Actions;
using Pulse.Actions.Interval;

namespace ReelEngine.Actions.Infra
{
	/// <summary>
	///    This action allow you to define sequence on <see cref="Begin"/>.
	/// </summary>
	public abstract class BuildAction : AbstractIntervalAction
	{
		/// <summary>
		///    Define action logic.
		/// </summary>
		protected abstract AbstractAction Build();

		#region Methods

		/// <summary>
		/// The inner action is built on each Begin, so it reflects the state at start time rather
		/// than at construction.
		/// </summary>
		public override void Begin()
		{
			_action = Build();
			base.Begin();
			if (_action != null)
				_action.Begin();
		}

		public override void End()
		{
			if (_action != null)
				_action.End();
			base.End();
		}

		protected override bool Update(float elapsedTime, float lastUpdateTime)
		{
			// With no inner action this finishes at once; otherwise it finishes when the inner
			// action does.
			return _action == null || _action.Step(lastUpdateTime);
		}

		#endregion

		#region Fields

		private AbstractAction _action;

		#endregion
	}
}
