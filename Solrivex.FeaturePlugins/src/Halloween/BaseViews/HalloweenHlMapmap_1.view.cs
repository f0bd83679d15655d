/*
 * Drives the state machines of the progress bar's child nodes and relays button clicks for this
 * map view. Each event method wraps one string event, such as "anim", "empty", "default", "show"
 * or "hide", in a ParamEvent and sends it to one node's StateMachine. The plain form goes through
 * ContextMarshaller.MarshalAsync, and the _Sync form goes through ContextMarshaller.Marshal or,
 * when marshal is false, sends directly. The On...Clicked handlers log a click and forward it to
 * the matching delegate, and Dispose detaches them from the buttons before base disposal.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Autofac;
using Pulse.Content;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_1ViewBase : Node
	{

		/// <summary>
		/// With marshal true, the send is passed as a lambda to ContextMarshaller.Marshal together
		/// with Game. With marshal false, it runs at once on the caller's thread and skips the log
		/// line, so the two branches differ in both route and logging.
		/// </summary>
		public void progress_0progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				// Direct path: nothing is logged here, unlike the marshalled branch above.
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Counterpart of progress_0_fill_anim_Sync that always marshals. The lambda captures this,
		/// so _progress_0_fill is read when the marshaller runs it, not when this method is called.
		/// </summary>
		public void progress_0_fill_anim()
		{
			Log.Info("Sending event progress_0_fill anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_0_fill_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fill anim");
				ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		/// Same node as the anim pair but with the "default" event. These methods keep no state of
		/// their own, so the node's state machine alone decides how successive anim and default
		/// events combine.
		/// </summary>
		public void progress_0_fill_default()
		{
			Log.Info("Sending event progress_0_fill default");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void progress_0_fill_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fill default");
				ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// The show and hide pairs target _progress_0_fillparticleProgression. Nothing here tracks
		/// whether it is shown, so each repeated show or hide call sends a fresh event.
		/// </summary>
		public void progress_0_fillparticleProgression_show()
		{
			Log.Info("Sending event progress_0_fillparticleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_0_fillparticleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fillparticleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void progress_0_fillparticleProgression_hide()
		{
			Log.Info("Sending event progress_0_fillparticleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void progress_0_fillparticleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fillparticleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// _progress_0_fillprogressAnticipation is a different node from
		/// _progress_0progressAnticipation used by the first method, even though both receive
		/// "empty".
		/// </summary>
		public void progress_0_fillprogressAnticipation_anim()
		{
			Log.Info("Sending event progress_0_fillprogressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_0_fillprogressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fillprogressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		public void progress_0_fillprogressAnticipation_empty()
		{
			Log.Info("Sending event progress_0_fillprogressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_0_fillprogressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0_fillprogressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Click relays: each one logs the click and then invokes its delegate only when it is
		/// non-null, so a click with nothing attached is logged and otherwise ignored. Because they
		/// are protected virtual, a subclass can override one to add to or replace this behaviour.
		/// </summary>
		protected virtual void OnchallengeChipAnimStatesClicked()
		{
			Log.Info("challengeChipAnimStatesClicked");
			if (challengeChipAnimStatesClicked != null)
			{
				challengeChipAnimStatesClicked();
			}
		}

		protected virtual void Onpumpkin_7btnGhostClicked()
		{
			Log.Info("pumpkin_7btnGhostClicked");
			if (pumpkin_7btnGhostClicked != null)
			{
				pumpkin_7btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_6btnGhostClicked()
		{
			Log.Info("pumpkin_6btnGhostClicked");
			if (pumpkin_6btnGhostClicked != null)
			{
				pumpkin_6btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_5btnGhostClicked()
		{
			Log.Info("pumpkin_5btnGhostClicked");
			if (pumpkin_5btnGhostClicked != null)
			{
				pumpkin_5btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_4btnGhostClicked()
		{
			Log.Info("pumpkin_4btnGhostClicked");
			if (pumpkin_4btnGhostClicked != null)
			{
				pumpkin_4btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_3btnGhostClicked()
		{
			Log.Info("pumpkin_3btnGhostClicked");
			if (pumpkin_3btnGhostClicked != null)
			{
				pumpkin_3btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_2btnGhostClicked()
		{
			Log.Info("pumpkin_2btnGhostClicked");
			if (pumpkin_2btnGhostClicked != null)
			{
				pumpkin_2btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_1btnGhostClicked()
		{
			Log.Info("pumpkin_1btnGhostClicked");
			if (pumpkin_1btnGhostClicked != null)
			{
				pumpkin_1btnGhostClicked();
			}
		}

		protected virtual void Onpumpkin_0btnGhostClicked()
		{
			Log.Info("pumpkin_0btnGhostClicked");
			if (pumpkin_0btnGhostClicked != null)
			{
				pumpkin_0btnGhostClicked();
			}
		}

		/// <summary>
		/// Detaches each click relay with -= so the buttons no longer call into this view after
		/// disposal. The null checks skip any button whose field was never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_challengeChipAnimStates != null) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
			if (_pumpkin_7btnGhost != null) _pumpkin_7btnGhost.Clicked -= Onpumpkin_7btnGhostClicked;
			if (_pumpkin_6btnGhost != null) _pumpkin_6btnGhost.Clicked -= Onpumpkin_6btnGhostClicked;
			if (_pumpkin_5btnGhost != null) _pumpkin_5btnGhost.Clicked -= Onpumpkin_5btnGhostClicked;
			if (_pumpkin_4btnGhost != null) _pumpkin_4btnGhost.Clicked -= Onpumpkin_4btnGhostClicked;
			if (_pumpkin_3btnGhost != null) _pumpkin_3btnGhost.Clicked -= Onpumpkin_3btnGhostClicked;
			if (_pumpkin_2btnGhost != null) _pumpkin_2btnGhost.Clicked -= Onpumpkin_2btnGhostClicked;
			if (_pumpkin_1btnGhost != null) _pumpkin_1btnGhost.Clicked -= Onpumpkin_1btnGhostClicked;
			if (_pumpkin_0btnGhost != null) _pumpkin_0btnGhost.Clicked -= Onpumpkin_0btnGhostClicked;
			// Base disposal runs last, after every relay is detached.
			base.Dispose(disposing);
		}

	}
}
