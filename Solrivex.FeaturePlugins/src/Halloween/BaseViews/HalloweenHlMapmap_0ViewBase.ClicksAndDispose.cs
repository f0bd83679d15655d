/*
 * Sends named events to the progress_10progressAnticipation node's state machine and relays clicks
 * from a chip node and eight pumpkin ghost buttons to this view's own events, logging along the
 * way. The event senders come as a plain form that uses ContextMarshaller.MarshalAsync and _Sync
 * forms that go through ContextMarshaller.Marshal with Game unless the caller opts out. Dispose
 * detaches these same click handlers from each node's Clicked event before base disposal.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Content;
using Pulse.Input;
using MetroLog;
using Pulse.Events;

#pragma warning disable 1591

using ButtonNode = Pulse.Scene.ButtonNode;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
public partial class HalloweenHlMapmap_0ViewBase : Node
{

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_0ViewBase");

		/// <summary>
		/// With marshal false, "anim" is sent directly on the calling thread and nothing is logged;
		/// otherwise the send is wrapped in a lambda and handed to ContextMarshaller.Marshal along
		/// with Game.
		/// </summary>
		public void progress_10progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Unlike the _Sync form, this method always logs and always goes through
		/// ContextMarshaller.MarshalAsync, with no direct path.
		/// </summary>
		public void progress_10progressAnticipation_empty()
		{
		    Log.Info("Sending event progress_10progressAnticipation empty");
		    ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		/// <summary>
		/// Same shape as the "anim" sender; only the event string that the state machine receives
		/// differs.
		/// </summary>
		public void progress_10progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}


		/// <summary>
		/// Each On...Clicked handler logs, then raises the matching event. The null check is needed
		/// because an event with no subscribers is null, and invoking it would throw
		/// NullReferenceException.
		/// </summary>
		protected virtual void OnchallengeChipAnimStatesClicked()
		{
			Log.Info("challengeChipAnimStatesClicked");

			if (challengeChipAnimStatesClicked != null)
				challengeChipAnimStatesClicked();
		}

		protected virtual void Onpumpkin_4btnGhostClicked()
		{
			Log.Info("pumpkin_4btnGhostClicked");

			if (pumpkin_4btnGhostClicked != null)
				pumpkin_4btnGhostClicked();
		}

		protected virtual void Onpumpkin_5btnGhostClicked()
		{
			Log.Info("pumpkin_5btnGhostClicked");

			if (pumpkin_5btnGhostClicked != null)
				pumpkin_5btnGhostClicked();
		}

		protected virtual void Onpumpkin_6btnGhostClicked()
		{
			Log.Info("pumpkin_6btnGhostClicked");

			if (pumpkin_6btnGhostClicked != null)
				pumpkin_6btnGhostClicked();
		}

		protected virtual void Onpumpkin_7btnGhostClicked()
		{
			Log.Info("pumpkin_7btnGhostClicked");

			if (pumpkin_7btnGhostClicked != null)
				pumpkin_7btnGhostClicked();
		}

		protected virtual void Onpumpkin_3btnGhostClicked()
		{
			Log.Info("pumpkin_3btnGhostClicked");

			if (pumpkin_3btnGhostClicked != null)
				pumpkin_3btnGhostClicked();
		}

		protected virtual void Onpumpkin_1btnGhostClicked()
		{
			Log.Info("pumpkin_1btnGhostClicked");

			if (pumpkin_1btnGhostClicked != null)
				pumpkin_1btnGhostClicked();
		}

		protected virtual void Onpumpkin_2btnGhostClicked()
		{
			Log.Info("pumpkin_2btnGhostClicked");

			if (pumpkin_2btnGhostClicked != null)
				pumpkin_2btnGhostClicked();
		}

		protected virtual void Onpumpkin_0btnGhostClicked()
		{
			Log.Info("pumpkin_0btnGhostClicked");

			if (pumpkin_0btnGhostClicked != null)
				pumpkin_0btnGhostClicked();
		}

		/// <summary>
		/// Detaches each handler from its chip or pumpkin node so those nodes stop holding
		/// delegates to this view and later clicks no longer reach it. Each field is checked for
		/// null because unsubscribing through a null node would throw here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			Log.Trace("Dispose");

			if (_challengeChipAnimStates != null) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
			if (_pumpkin_4btnGhost != null) _pumpkin_4btnGhost.Clicked -= Onpumpkin_4btnGhostClicked;
			if (_pumpkin_5btnGhost != null) _pumpkin_5btnGhost.Clicked -= Onpumpkin_5btnGhostClicked;
			if (_pumpkin_6btnGhost != null) _pumpkin_6btnGhost.Clicked -= Onpumpkin_6btnGhostClicked;
			if (_pumpkin_7btnGhost != null) _pumpkin_7btnGhost.Clicked -= Onpumpkin_7btnGhostClicked;
			if (_pumpkin_3btnGhost != null) _pumpkin_3btnGhost.Clicked -= Onpumpkin_3btnGhostClicked;
			if (_pumpkin_1btnGhost != null) _pumpkin_1btnGhost.Clicked -= Onpumpkin_1btnGhostClicked;
			if (_pumpkin_2btnGhost != null) _pumpkin_2btnGhost.Clicked -= Onpumpkin_2btnGhostClicked;
			if (_pumpkin_0btnGhost != null) _pumpkin_0btnGhost.Clicked -= Onpumpkin_0btnGhostClicked;

			// Base disposal runs only after every handler has been detached.
			base.Dispose( disposing);
		}
}
}
#pragma warning restore 1591
