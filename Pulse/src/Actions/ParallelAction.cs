/*
 * Runs any actions side by side with no duration of its own, stepping all of them each frame with
 * the same delta. It finishes only when every child's Step reports done. Begin starts the parent
 * before the children, and End ends the children before the parent raises Done.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Actions
{
	/// <summary>
	/// This action runs many actions together in parallel. You can use any actions, not only interval actions
	/// </summary>
	public class ParallelAction: AbstractAction
	{
		private readonly AbstractAction[] _list;

		public ParallelAction(IList<AbstractAction> actions)
		{
			_list = new AbstractAction[actions.Count];
			for (Int32 i = 0; i < actions.Count; i++) _list[i] = actions[i];
		}

		public ParallelAction(params AbstractAction[] actions) : this((IList<AbstractAction>)actions) {}

		public IReadOnlyList<AbstractAction> ChildActions { get { return _list; } }

		public override void Begin()
		{
			base.Begin();

			for (Int32 i = _list.Length, j = 0; j < i; j++) _list[j].Begin();
		}

		public override void End()
		{
			for (Int32 i = _list.Length, j = 0; j < i; j++) _list[j].End();

			base.End();
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			Boolean result = true;

			for (Int32 j = 0; j < _list.Length; j++)
			{
				result &= _list[j].Step(lastupdatetime);
			}

			return result;
		}
	}
}
