/*
 * Sends named string events to the state machines of child nodes held in fields such as
 * _tooltipContent, _bonusPopup and the button and ribbon fields, one public method per node and
 * event pair. Each plain method writes an info log line on the calling thread, then hands a
 * delegate to ContextMarshaller.MarshalAsync with this.Game, and the delegate calls
 * StateMachine.SendEvent with a ParamEvent<string> carrying the event name. Most events also have
 * a _Sync variant that, by default, logs and goes through ContextMarshaller.Marshal instead. When
 * passed false, it skips both the log and the marshaller and sends the event at once. The methods
 * share no state beyond the node fields they read, and no call order is enforced between them.
 */
using System;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;

namespace Solrivex.BaseViews
{
	public partial class LobbyGamesViewBase : Node
	{
		/// <summary>
		/// Queues "min_balance" for the _tooltipContent state machine through MarshalAsync on
		/// this.Game. The log line is written before the delegate is handed over, so log order
		/// shows when events were requested rather than when the state machine received them.
		/// </summary>
		public void TooltipContent_min_balance()
		{
			// string.Format fills the two slots with the node label and the event name, giving
			// "Sending event TooltipContent min_balance". The null second argument passes no
			// exception to the logger.
			Log.Info(string.Format("Sending event {0} {1}", "TooltipContent", "min_balance"), null);
			// The delegate reads the _tooltipContent field when it runs, not when it is queued. If
			// the field is reassigned in between, the node held at run time receives the event.
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("min_balance"));
			});
		}

		/// <summary>
		/// Because marshal defaults to true, a bare call logs and uses ContextMarshaller.Marshal,
		/// not MarshalAsync. Passing false is the only route in these _Sync methods that writes no
		/// log line.
		/// </summary>
		public void TooltipContent_min_balance_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "TooltipContent", "min_balance"), null);
				// The Sync form passes the same delegate shape to Marshal, so the event name and
				// target here must stay identical to those in the async method above.
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("min_balance"));
				});
			}
			else
			{
				// With marshal set to false, SendEvent runs directly on the calling thread, with
				// no log entry and no hand-off to the Game context.
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("min_balance"));
			}
		}

		/// <summary>
		/// Sends "unlocked" to the same _tooltipContent node that receives "min_balance". The two
		/// tooltip methods differ only in the string payload.
		/// </summary>
		public void TooltipContent_unlocked()
		{
			Log.Info(string.Format("Sending event {0} {1}", "TooltipContent", "unlocked"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("unlocked"));
			});
		}

		/// <summary>
		/// Worked trace: TooltipContent_unlocked_Sync() logs "Sending event TooltipContent
		/// unlocked" and passes the send to Marshal, while TooltipContent_unlocked_Sync(false) logs
		/// nothing and calls SendEvent with "unlocked" immediately.
		/// </summary>
		public void TooltipContent_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "TooltipContent", "unlocked"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("unlocked"));
				});
			}
			else
			{
				_tooltipContent.StateMachine.SendEvent(new ParamEvent<string>("unlocked"));
			}
		}

		/// <summary>
		/// Starts the five events aimed at _bonusPopup. Each event literal appears twice, once in
		/// the log call and once as the ParamEvent payload. Editing one copy without the other
		/// makes the log disagree with what the state machine actually got.
		/// </summary>
		public void BonusPopup_popup_show_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_show_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_play"));
			});
		}

		/// <summary>
		/// For "popup_show_play", the Sync form follows the same three-way behaviour as the tooltip
		/// methods: log plus Marshal by default, or a silent direct send when marshal is false.
		/// </summary>
		public void BonusPopup_popup_show_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_show_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_play"));
				});
			}
			else
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_play"));
			}
		}

		/// <summary>
		/// Queues "hide_anim_collect" for _bonusPopup. Like every plain method here, it returns as
		/// soon as MarshalAsync accepts the delegate and exposes nothing the caller could wait on.
		/// </summary>
		public void BonusPopup_hide_anim_collect()
		{
			Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "hide_anim_collect"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_collect"));
			});
		}

		/// <summary>
		/// Choose marshal false only when a direct SendEvent from the current thread is acceptable,
		/// because that branch bypasses ContextMarshaller entirely.
		/// </summary>
		public void BonusPopup_hide_anim_collect_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "hide_anim_collect"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_collect"));
				});
			}
			else
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_collect"));
			}
		}

		/// <summary>
		/// Sends "hide_anim_play" to _bonusPopup. Calling this right after hide_anim_collect queues
		/// two separate delegates, one per call, with no merging of events.
		/// </summary>
		public void BonusPopup_hide_anim_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "hide_anim_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_play"));
			});
		}

		/// <summary>
		/// Sync form of hide_anim_play. The payload string is the only thing that separates it from
		/// the other _bonusPopup Sync methods.
		/// </summary>
		public void BonusPopup_hide_anim_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "hide_anim_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_play"));
				});
			}
			else
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_play"));
			}
		}

		/// <summary>
		/// Queues "popup_show_collect" for _bonusPopup. The log label stays "BonusPopup" regardless
		/// of event, so filtering logs on that label finds every popup request made through these
		/// methods.
		/// </summary>
		public void BonusPopup_popup_show_collect()
		{
			Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_show_collect"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_collect"));
			});
		}

		/// <summary>
		/// With the default argument it logs, then uses Marshal. With false it skips the log and
		/// sends "popup_show_collect" directly.
		/// </summary>
		public void BonusPopup_popup_show_collect_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_show_collect"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_collect"));
				});
			}
			else
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_collect"));
			}
		}

		/// <summary>
		/// Queues "popup_hide" for _bonusPopup. No check is made of the popup's current state, so
		/// it is sent even if no show event preceded it.
		/// </summary>
		public void BonusPopup_popup_hide()
		{
			Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_hide"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			});
		}

		/// <summary>
		/// Sync form of popup_hide, with the same default-true marshal flag as every other _Sync
		/// method here.
		/// </summary>
		public void BonusPopup_popup_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "BonusPopup", "popup_hide"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
				});
			}
			else
			{
				_bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			}
		}

		/// <summary>
		/// Begins the button methods. The event names click_sound_play and click_sound_default are
		/// reused on several buttons, so only the target field and the log label tell them apart. A
		/// copied method needs both changed together.
		/// </summary>
		public void ClosePopupBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "ClosePopupBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		/// <summary>
		/// Sends "click_sound_play" to _closePopupBtn. Passing false avoids the marshaller and the
		/// log, as in the other Sync methods.
		/// </summary>
		public void ClosePopupBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "ClosePopupBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _closePopupBtn through MarshalAsync, pairing with the
		/// click_sound_play method above on the same node.
		/// </summary>
		public void ClosePopupBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "ClosePopupBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void ClosePopupBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "ClosePopupBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_closePopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// CollcetBtn is spelled the same way in the method name, the log label and the _collcetBtn
		/// field. Searching for that spelling finds all three.
		/// </summary>
		public void CollcetBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "CollcetBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		/// <summary>
		/// Sync form for _collcetBtn "click_sound_play". The log text uses "CollcetBtn" exactly as
		/// spelled.
		/// </summary>
		public void CollcetBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "CollcetBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _collcetBtn. The string must match the name the node's
		/// state machine reacts to, since it is the only data the ParamEvent carries.
		/// </summary>
		public void CollcetBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "CollcetBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void CollcetBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "CollcetBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_collcetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Sends "click_sound_play" to _playBtn. This target is separate from the BonusPopup event
		/// "popup_show_play", despite the similar wording.
		/// </summary>
		public void PlayBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "PlayBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		public void PlayBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "PlayBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _playBtn. This is the same event name used on the other
		/// buttons, with a different target node.
		/// </summary>
		public void PlayBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "PlayBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void PlayBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "PlayBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Queues "showCoins" for _coinAnim. Unlike the snake_case events elsewhere in this file,
		/// these names are camelCase, and the literal is passed exactly as written.
		/// </summary>
		public void CoinAnim_showCoins()
		{
			Log.Info(string.Format("Sending event {0} {1}", "CoinAnim", "showCoins"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("showCoins"));
			});
		}

		/// <summary>
		/// Sync form of showCoins. The default call logs "Sending event CoinAnim showCoins" and
		/// then uses Marshal.
		/// </summary>
		public void CoinAnim_showCoins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "CoinAnim", "showCoins"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("showCoins"));
				});
			}
			else
			{
				_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("showCoins"));
			}
		}

		/// <summary>
		/// Queues "hideCoins" for _coinAnim. Nothing here orders it after showCoins, so the
		/// sequence depends entirely on the order of calls and marshalled runs.
		/// </summary>
		public void CoinAnim_hideCoins()
		{
			Log.Info(string.Format("Sending event {0} {1}", "CoinAnim", "hideCoins"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("hideCoins"));
			});
		}

		public void CoinAnim_hideCoins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "CoinAnim", "hideCoins"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("hideCoins"));
				});
			}
			else
			{
				_coinAnim.StateMachine.SendEvent(new ParamEvent<string>("hideCoins"));
			}
		}

		/// <summary>
		/// Sends "click_sound_play" to _termsBtn, following the same button pattern as
		/// ClosePopupBtn.
		/// </summary>
		public void TermsBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "TermsBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		public void TermsBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "TermsBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _termsBtn through MarshalAsync on this.Game.
		/// </summary>
		public void TermsBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "TermsBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void TermsBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "TermsBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Sends "click_sound_play" to _privacyBtn. The log label "PrivacyBtn" identifies the node
		/// in the output.
		/// </summary>
		public void PrivacyBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "PrivacyBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		public void PrivacyBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "PrivacyBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _privacyBtn. As with the other buttons, the Sync
		/// variant below can skip marshalling when passed false.
		/// </summary>
		public void PrivacyBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "PrivacyBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void PrivacyBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "PrivacyBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Sends "show" to _special_event_ribbon. The method name keeps the field's snake_case, and
		/// the log label is "special_event_ribbon".
		/// </summary>
		public void special_event_ribbon_show()
		{
			Log.Info(string.Format("Sending event {0} {1}", "special_event_ribbon", "show"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		public void special_event_ribbon_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "special_event_ribbon", "show"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for _special_event_ribbon. The bare names "show" and "hide" are also used
		/// for _early_access_ribbon, so only the field decides which ribbon reacts.
		/// </summary>
		public void special_event_ribbon_hide()
		{
			Log.Info(string.Format("Sending event {0} {1}", "special_event_ribbon", "hide"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void special_event_ribbon_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "special_event_ribbon", "hide"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_special_event_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends "show" to _early_access_ribbon. Its log line reads "Sending event
		/// early_access_ribbon show".
		/// </summary>
		public void early_access_ribbon_show()
		{
			Log.Info(string.Format("Sending event {0} {1}", "early_access_ribbon", "show"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		public void early_access_ribbon_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "early_access_ribbon", "show"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for _early_access_ribbon through MarshalAsync.
		/// </summary>
		public void early_access_ribbon_hide()
		{
			Log.Info(string.Format("Sending event {0} {1}", "early_access_ribbon", "hide"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void early_access_ribbon_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "early_access_ribbon", "hide"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_early_access_ribbon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Starts the six events aimed at _highRollerRoomBtn: lock_show, lock_hide,
		/// click_sound_play, click_sound_default, dis and up. That is more than any other node in
		/// this file.
		/// </summary>
		public void HighRollerRoomBtn_lock_show()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "lock_show"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
			});
		}

		public void HighRollerRoomBtn_lock_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "lock_show"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
			}
		}

		/// <summary>
		/// Queues "lock_hide" for _highRollerRoomBtn. It is a separate event from lock_show, not a
		/// toggle, so each state needs its own call.
		/// </summary>
		public void HighRollerRoomBtn_lock_hide()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "lock_hide"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_hide"));
			});
		}

		public void HighRollerRoomBtn_lock_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "lock_hide"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_hide"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_hide"));
			}
		}

		/// <summary>
		/// Sends "click_sound_play" to _highRollerRoomBtn, the same event name the other buttons
		/// receive.
		/// </summary>
		public void HighRollerRoomBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}

		public void HighRollerRoomBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "click_sound_play"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Queues "click_sound_default" for _highRollerRoomBtn through MarshalAsync.
		/// </summary>
		public void HighRollerRoomBtn_click_sound_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "click_sound_default"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}

		public void HighRollerRoomBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "click_sound_default"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Sends the literal "dis" to _highRollerRoomBtn unchanged. The name must match the state
		/// machine's event exactly.
		/// </summary>
		public void HighRollerRoomBtn_dis()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "dis"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void HighRollerRoomBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "dis"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends the literal "up" to _highRollerRoomBtn. With marshal false, the Sync form below
		/// sends it at once without logging.
		/// </summary>
		public void HighRollerRoomBtn_up()
		{
			Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "up"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void HighRollerRoomBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(string.Format("Sending event {0} {1}", "HighRollerRoomBtn", "up"), null);
				ContextMarshaller.Marshal(this.Game, delegate
				{
					_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_highRollerRoomBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Queues "click_sound_play" for _contestsBtn through MarshalAsync on this.Game, logging
		/// "Sending event ContestsBtn click_sound_play" first.
		/// </summary>
		public void ContestsBtn_click_sound_play()
		{
			Log.Info(string.Format("Sending event {0} {1}", "ContestsBtn", "click_sound_play"), null);
			ContextMarshaller.MarshalAsync(this.Game, delegate
			{
				_contestsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}
	}
}
