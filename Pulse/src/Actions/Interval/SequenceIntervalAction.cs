/*
 * Plays interval actions one after another, keeping each child's start offset so that time left
 * over when one child finishes carries into the next child in the same step. End ends the current
 * child, then begins and ends every later one.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval action plays actions one after another
	/// </summary>
	public class SequenceIntervalAction: AbstractIntervalAction
	{
		private readonly Tuple<Single, AbstractIntervalAction>[] _list;
		private Int32 _index;

		public SequenceIntervalAction(IList<AbstractIntervalAction> actions)
		{
			_index = 0;
			Int32 count = actions.Count;
			_list = new Tuple<Single, AbstractIntervalAction>[count];
			// _duration is still 0 here, so durations 100, 50 and 200 give offsets 0, 100 and 150
			// and a Duration of 350.
			Int32 time = _duration;

			for (Int32 i = 0; i < count; i++)
			{
				AbstractIntervalAction action = actions[i];
				_list[i] = new Tuple<Single, AbstractIntervalAction>(time, action);
				time += action._duration;
			}

			Duration = time;
		}

		public SequenceIntervalAction(params AbstractIntervalAction[] actions) : this((IList<AbstractIntervalAction>)actions)
		{
		}

		public IReadOnlyList<Tuple<Single, AbstractIntervalAction>> ChildActions { get { return _list; } }

		public override void Begin()
		{
			base.Begin();
			_index = 0;
			_list[_index].Item2.Begin();
		}

		public override void End()
		{
			if (!IsDone)
			{
				_list[_index].Item2.End();

				for (Int32 i = _index + 1; i < _list.Length; i++)
				{
					_list[i].Item2.Begin();
					_list[i].Item2.End();
				}

				_index = _list.Length - 1;
			}

			base.End();
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			if (_index < 0 || _index >= _list.Length)
				return true;

			Tuple<Single, AbstractIntervalAction> d = _list[_index];

			while (d.Item2.Step(lastupdatetime))
			{
				if (_index < _list.Length - 1)
				{
					_index++;
					d = _list[_index];
					d.Item2.Begin();
					// Feeds the new child the time past its offset: elapsed 110 finishes the first
					// child and steps the second by 10. Zero-length children chain within a single
					// step.
					lastupdatetime = elapsedtime - d.Item1;
					if (lastupdatetime < 0) lastupdatetime = 0;
				}
				else
					return true;
			}
			return false;
		}
	}
}
