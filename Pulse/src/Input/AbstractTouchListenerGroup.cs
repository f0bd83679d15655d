/*
 * Forwards each touch callback to every listener in TouchListeners, in list order. Subclasses
 * override the virtual methods to change the touches before passing them on.
 */
using System.Collections.Generic;

namespace Pulse.Input
{
	public abstract class AbstractTouchListenerGroup : ITouchListener
	{
		#region ITouchListener implementation

		/// <summary>
		/// The list is public, so listeners are added and removed on it directly; Count is read on
		/// every loop step.
		/// </summary>
		public readonly List<ITouchListener> TouchListeners;

		protected AbstractTouchListenerGroup()
		{
			TouchListeners = new List<ITouchListener>();
		}

		public virtual void Begin(Touch begin)
		{
			for (int i = 0; i < TouchListeners.Count; i++)
				TouchListeners[i].Begin(begin);
		}

		public virtual void Move(Touch begin, Touch move)
		{
			for (int i = 0; i < TouchListeners.Count; i++)
				TouchListeners[i].Move(begin, move);
		}

		public virtual void End(Touch begin, Touch up)
		{
			for (int i = 0; i < TouchListeners.Count; i++)
				TouchListeners[i].End(begin, up);
		}

		public virtual void Cancel(Touch begin)
		{
			for (int i = 0; i < TouchListeners.Count; i++)
				TouchListeners[i].Cancel(begin);
		}

		#endregion
	}
}
