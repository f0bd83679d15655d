/*
 * Plays any actions one after another, stepping only the current child. Unlike the interval
 * sequence, a finished child's leftover time is dropped; the next child only begins and receives
 * its first delta on the following step. End ends the current child, then begins and ends each
 * later one.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Actions
{
	/// <summary>
	/// This action play actions one after another. You can use it for any actions, not only interval actions
	/// </summary>
	public class SequenceAction: AbstractAction
	{
		private readonly AbstractAction[] _list;
		private Int32 _index;

		public SequenceAction(IList<AbstractAction> actions)
		{
			_index = 0;
			_list = new AbstractAction[actions.Count];
			for (Int32 i = 0; i < actions.Count; i++) _list[i] = actions[i];
		}

		public SequenceAction(params AbstractAction[] actions) : this((IList<AbstractAction>)actions)
		{
		}

		public IReadOnlyList<AbstractAction> ChildActions { get { return _list; } }

		public override void Begin()
		{
			base.Begin();
			_index = 0;
			_list[_index].Begin();
		}

		public override void End()
		{
			if (!IsDone)
			{
				_list[_index].End();

				for (Int32 i = _index + 1; i < _list.Length; i++)
				{
					_list[i].Begin();
					_list[i].End();
				}

				_index = _list.Length - 1;
			}

			base.End();
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			AbstractAction action = _list[_index];

			// The sequence reports done only when its last child finishes.
			if (action.Step(lastupdatetime))
			{
				if (_index < _list.Length - 1)
				{
					_index++;
					action = _list[_index];
					action.Begin();

					return false;
				}
				else return true;
			}
			return false;
		}
	}
}
