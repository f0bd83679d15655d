/*
 * Recognizes a swipe from touch callbacks. Begin resets the state and records the start; each Move
 * must keep one dominant direction and adds its squared step length. End fires Swipe if the summed
 * squared distance per time unit exceeds 3, and a change of direction cancels the gesture until
 * the next Begin.
 */
using System;
using Pulse.Dev;

namespace Pulse.Input
{
	public class SwipeGesture : ITouchListener
	{
		int _squareDistance;
		SwipeDirection _prevDirection;
		Touch _prevTouch;
		public Action<Touch,SwipeDirection> Swipe;
		
		#region ITouchListener implementation
		
		public void Begin(Touch begin)
		{
			Cancel(null);
			_prevTouch = begin;
			
		}
		
		public void Move(Touch begin, Touch move)
		{
			if(_prevTouch!=null)
			{
				var deltax = _prevTouch.Location.X-move.Location.X;
				var deltay = _prevTouch.Location.Y-move.Location.Y;
				var ax = deltax<0? -deltax: deltax;
				var ay = deltay<0? -deltay: deltay;
				// When both axes moved by the same amount, the previous direction is kept.
				SwipeDirection direction = _prevDirection;
				if(ax>ay)
				{
					if(deltax>0)
						direction = SwipeDirection.Left;
					else if(deltax<0)
						direction = SwipeDirection.Right;
				}else if(ax<ay)
				{
					if(deltay>0)
						direction = SwipeDirection.Up;
					else if(deltay<0)
						direction = SwipeDirection.Down;
				}
				if(_prevDirection==SwipeDirection.Unknown || _prevDirection==direction)
				{
					_prevTouch = move;
					_prevDirection = direction;
					_squareDistance += deltax*deltax + deltay*deltay;
				}
				else
				{
					Cancel(null);
				}
			}
		}
		
		public void End(Touch begin, Touch up)
		{
			if(_prevTouch!=null && _prevDirection!=SwipeDirection.Unknown)
			{
				var timeDelta = up.Time - begin.Time;
				if(timeDelta>0)
				{
					// This is integer division. For example, three steps of (10, 0) sum to 300,
					// and over a time of 50 they give 6, which fires.
					var factor = _squareDistance/timeDelta;
					if(factor>3)
					{
						Log.WriteLine("direction {0} factor {1}", _prevDirection,factor);
						if(Swipe!=null) Swipe(begin,_prevDirection);
					}
				}
				Cancel(null);
			}
		}
		
		public void Cancel(Touch touch)
		{
			_prevTouch = null;
			_prevDirection = SwipeDirection.Unknown;
			_squareDistance = 0;
		}
		
		#endregion
		
	}
	
}
