/*
 * Popup view for the rating survey that switches panels and ten star buttons by sending
 * state-machine events. Clicking star n checks stars 0 to n and unchecks the rest, and GetNumStars
 * counts the leading checked stars. Panel changes and star reads are marshalled onto the game
 * context.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.LocalRating.UI
{
	public class LocalRatingView : LocalRatingViewBase
	{
		private readonly List<ButtonNode> _stars; 

		public LocalRatingView(Node root) : base(root)
		{
			_stars = new List<ButtonNode> { _star_0, _star_1, _star_2, _star_3, _star_4, _star_5, _star_6, _star_7, _star_8, _star_9 };
			for (int i = 0; i < _stars.Count; i++)
			{
				// Copied per iteration so each handler captures its own index rather than the
				// shared loop variable.
				int starIndex = i;
				Action handler = () => ClickStar(starIndex);
				_stars[i].Clicked += handler;
				// Unsubscribing is tied to the star node through a DisposeAction it takes
				// ownership of.
				_stars[i].AddOwnerhip(new DisposeAction(() => _stars[starIndex].Clicked -= handler));
			}
		}

		private void ClickStar(int starIndex)
		{
			// ShowStars sends dis to the rate button; any star click sends up to it.
			_rateUsBtn.SendEvent("up");
			for (int i = 0; i <= starIndex; i++)
			{
				_stars[i].SendEvent("up_check");
			}
			for (int i = starIndex + 1; i < _stars.Count; i++)
			{
				_stars[i].SendEvent("up");
			}
		}

		public void ShowStars()
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				foreach (ButtonNode starNode in _stars)
				{
					starNode.SendEvent("up");
				}
				_rateUsBtn.SendEvent("dis");
				_root.SendEvent("rate_show");
			});
		}

		public void ShowRecommend()
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				_root.SendEvent("recommend_show");
			});
		}

		public void ShowImprove()
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				_root.SendEvent("improve_show");
			});
		}

		public int GetNumStars()
		{
			// Starts at 10 so ten checked stars give 10; otherwise the index of the first
			// unchecked star is the count, e.g. stars 0 to 3 checked and star 4 unchecked gives 4.
			int res = 10;
			ContextMarshaller.Marshal(Game, () =>
			{
				for (int i = 0; i < _stars.Count; i++)
				{
					if (!_stars[i].StateMachine.AnyActiveState("up_check"))
					{
						res = i;
						break;
					}
				}
			});
			return res;
		}

		public void ShowEnd()
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				_root.SendEvent("time_show");
			});
		}
	}
}
