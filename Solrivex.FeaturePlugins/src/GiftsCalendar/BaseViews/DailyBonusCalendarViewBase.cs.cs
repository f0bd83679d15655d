/*
 * Binds the named scene nodes under a root to fields, checking each lookup and then attaching
 * click handlers to the collect button and the seven item buttons. The remaining methods send
 * string events to the Modes node's state machine on the Game context, either queued or blocking.
 */
namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
	using Autofac;
	using Solrivex.Common;
	using Solrivex.Common.Util;
	using Solrivex.Common.View;
	using Solrivex.Features;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	
	public partial class DailyBonusCalendarViewBase : Node
	{
		/// <summary>
		/// Lookups run parent before child, so each search is scoped to a node already checked; the
		/// first missing one throws before any click handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_soundsStates = _modes.BfSearch<Node>("soundsStates");
			if(_soundsStates == null) throw new ViewVerificationException("Can not find field _soundsStates");
			_popupStates = _modes.BfSearch<Node>("popupStates");
			if(_popupStates == null) throw new ViewVerificationException("Can not find field _popupStates");
			_popupItemHoldersStates = _popupStates.BfSearch<Node>("popupItemHoldersStates");
			if(_popupItemHoldersStates == null) throw new ViewVerificationException("Can not find field _popupItemHoldersStates");
			_amount_3 = _popupItemHoldersStates.BfSearch<BitmapTextNode>("amount_3");
			if(_amount_3 == null) throw new ViewVerificationException("Can not find field _amount_3");
			_amount_2 = _popupItemHoldersStates.BfSearch<BitmapTextNode>("amount_2");
			if(_amount_2 == null) throw new ViewVerificationException("Can not find field _amount_2");
			_amount_1 = _popupItemHoldersStates.BfSearch<BitmapTextNode>("amount_1");
			if(_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");
			_popupItemHolder_3 = _popupItemHoldersStates.BfSearch<Node>("popupItemHolder_3");
			if(_popupItemHolder_3 == null) throw new ViewVerificationException("Can not find field _popupItemHolder_3");
			_popupItemHolder_2 = _popupItemHoldersStates.BfSearch<Node>("popupItemHolder_2");
			if(_popupItemHolder_2 == null) throw new ViewVerificationException("Can not find field _popupItemHolder_2");
			_amount_0 = _popupItemHoldersStates.BfSearch<BitmapTextNode>("amount_0");
			if(_amount_0 == null) throw new ViewVerificationException("Can not find field _amount_0");
			_popupItemHolder_1 = _popupItemHoldersStates.BfSearch<Node>("popupItemHolder_1");
			if(_popupItemHolder_1 == null) throw new ViewVerificationException("Can not find field _popupItemHolder_1");
			_popupItemHolder_0 = _popupItemHoldersStates.BfSearch<Node>("popupItemHolder_0");
			if(_popupItemHolder_0 == null) throw new ViewVerificationException("Can not find field _popupItemHolder_0");
			_btnCollect = _popupStates.BfSearch<ButtonNode>("btnCollect");
			if(_btnCollect == null) throw new ViewVerificationException("Can not find field _btnCollect");
			_weeklyBoxStates = _modes.BfSearch<Node>("weeklyBoxStates");
			if(_weeklyBoxStates == null) throw new ViewVerificationException("Can not find field _weeklyBoxStates");
			_mark1 = _weeklyBoxStates.BfSearch<Node>("mark1");
			if(_mark1 == null) throw new ViewVerificationException("Can not find field _mark1");
			_mark2 = _weeklyBoxStates.BfSearch<Node>("mark2");
			if(_mark2 == null) throw new ViewVerificationException("Can not find field _mark2");
			_mark3 = _weeklyBoxStates.BfSearch<Node>("mark3");
			if(_mark3 == null) throw new ViewVerificationException("Can not find field _mark3");
			_mark4 = _weeklyBoxStates.BfSearch<Node>("mark4");
			if(_mark4 == null) throw new ViewVerificationException("Can not find field _mark4");
			_dailyBarLightAnim = _modes.BfSearch<Node>("dailyBarLightAnim");
			if(_dailyBarLightAnim == null) throw new ViewVerificationException("Can not find field _dailyBarLightAnim");
			_pBar_3 = _modes.BfSearch<ProgressBarNode>("pBar_3");
			if(_pBar_3 == null) throw new ViewVerificationException("Can not find field _pBar_3");
			_pBar_3lightProgressStates = _pBar_3.BfSearch<Node>("lightProgressStates");
			if(_pBar_3lightProgressStates == null) throw new ViewVerificationException("Can not find field _pBar_3lightProgressStates");
			_pBar_2 = _modes.BfSearch<ProgressBarNode>("pBar_2");
			if(_pBar_2 == null) throw new ViewVerificationException("Can not find field _pBar_2");
			_pBar_2lightProgressStates = _pBar_2.BfSearch<Node>("lightProgressStates");
			if(_pBar_2lightProgressStates == null) throw new ViewVerificationException("Can not find field _pBar_2lightProgressStates");
			_pBar_1 = _modes.BfSearch<ProgressBarNode>("pBar_1");
			if(_pBar_1 == null) throw new ViewVerificationException("Can not find field _pBar_1");
			_pBar_1lightProgressStates = _pBar_1.BfSearch<Node>("lightProgressStates");
			if(_pBar_1lightProgressStates == null) throw new ViewVerificationException("Can not find field _pBar_1lightProgressStates");
			_pBar_0 = _modes.BfSearch<ProgressBarNode>("pBar_0");
			if(_pBar_0 == null) throw new ViewVerificationException("Can not find field _pBar_0");
			_pBar_0lightProgressStates = _pBar_0.BfSearch<Node>("lightProgressStates");
			if(_pBar_0lightProgressStates == null) throw new ViewVerificationException("Can not find field _pBar_0lightProgressStates");
			_blackoutBar = _modes.BfSearch<Node>("blackoutBar");
			if(_blackoutBar == null) throw new ViewVerificationException("Can not find field _blackoutBar");
			_gabyHolder = _modes.BfSearch<Node>("gabyHolder");
			if(_gabyHolder == null) throw new ViewVerificationException("Can not find field _gabyHolder");
			_item_6 = _modes.BfSearch<ButtonNode>("item_6");
			if(_item_6 == null) throw new ViewVerificationException("Can not find field _item_6");
			_item_6boxStates = _item_6.BfSearch<Node>("boxStates");
			if(_item_6boxStates == null) throw new ViewVerificationException("Can not find field _item_6boxStates");
			_item_6boxStatesbadgeStates = _item_6boxStates.BfSearch<Node>("badgeStates");
			if(_item_6boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_6boxStatesbadgeStates");
			_item_6boxStatesitemHoldersStates = _item_6boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_6boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_6boxStatesitemHoldersStates");
			_item_6boxStatesitemHoldersStatesitemHolder_3 = _item_6boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_6boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_6boxStatesitemHoldersStatesitemHolder_3");
			_item_6boxStatesitemHoldersStatesitemHolder_2 = _item_6boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_6boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_6boxStatesitemHoldersStatesitemHolder_2");
			_item_6boxStatesitemHoldersStatesitemHolder_1 = _item_6boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_6boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_6boxStatesitemHoldersStatesitemHolder_1");
			_item_6boxStatesitemHoldersStatesitemHolder_0 = _item_6boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_6boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_6boxStatesitemHoldersStatesitemHolder_0");
			_item_5 = _modes.BfSearch<ButtonNode>("item_5");
			if(_item_5 == null) throw new ViewVerificationException("Can not find field _item_5");
			_item_5boxStates = _item_5.BfSearch<Node>("boxStates");
			if(_item_5boxStates == null) throw new ViewVerificationException("Can not find field _item_5boxStates");
			_item_5boxStatesbadgeStates = _item_5boxStates.BfSearch<Node>("badgeStates");
			if(_item_5boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_5boxStatesbadgeStates");
			_item_5boxStatesitemHoldersStates = _item_5boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_5boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_5boxStatesitemHoldersStates");
			_item_5boxStatesitemHoldersStatesitemHolder_3 = _item_5boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_5boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_5boxStatesitemHoldersStatesitemHolder_3");
			_item_5boxStatesitemHoldersStatesitemHolder_2 = _item_5boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_5boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_5boxStatesitemHoldersStatesitemHolder_2");
			_item_5boxStatesitemHoldersStatesitemHolder_1 = _item_5boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_5boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_5boxStatesitemHoldersStatesitemHolder_1");
			_item_5boxStatesitemHoldersStatesitemHolder_0 = _item_5boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_5boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_5boxStatesitemHoldersStatesitemHolder_0");
			_item_4 = _modes.BfSearch<ButtonNode>("item_4");
			if(_item_4 == null) throw new ViewVerificationException("Can not find field _item_4");
			_item_4boxStates = _item_4.BfSearch<Node>("boxStates");
			if(_item_4boxStates == null) throw new ViewVerificationException("Can not find field _item_4boxStates");
			_item_4boxStatesbadgeStates = _item_4boxStates.BfSearch<Node>("badgeStates");
			if(_item_4boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_4boxStatesbadgeStates");
			_item_4boxStatesitemHoldersStates = _item_4boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_4boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_4boxStatesitemHoldersStates");
			_item_4boxStatesitemHoldersStatesitemHolder_3 = _item_4boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_4boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_4boxStatesitemHoldersStatesitemHolder_3");
			_item_4boxStatesitemHoldersStatesitemHolder_2 = _item_4boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_4boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_4boxStatesitemHoldersStatesitemHolder_2");
			_item_4boxStatesitemHoldersStatesitemHolder_1 = _item_4boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_4boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_4boxStatesitemHoldersStatesitemHolder_1");
			_item_4boxStatesitemHoldersStatesitemHolder_0 = _item_4boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_4boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_4boxStatesitemHoldersStatesitemHolder_0");
			_item_3 = _modes.BfSearch<ButtonNode>("item_3");
			if(_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");
			_item_3boxStates = _item_3.BfSearch<Node>("boxStates");
			if(_item_3boxStates == null) throw new ViewVerificationException("Can not find field _item_3boxStates");
			_item_3boxStatesbadgeStates = _item_3boxStates.BfSearch<Node>("badgeStates");
			if(_item_3boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_3boxStatesbadgeStates");
			_item_3boxStatesitemHoldersStates = _item_3boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_3boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_3boxStatesitemHoldersStates");
			_item_3boxStatesitemHoldersStatesitemHolder_3 = _item_3boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_3boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_3boxStatesitemHoldersStatesitemHolder_3");
			_item_3boxStatesitemHoldersStatesitemHolder_2 = _item_3boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_3boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_3boxStatesitemHoldersStatesitemHolder_2");
			_item_3boxStatesitemHoldersStatesitemHolder_1 = _item_3boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_3boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_3boxStatesitemHoldersStatesitemHolder_1");
			_item_3boxStatesitemHoldersStatesitemHolder_0 = _item_3boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_3boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_3boxStatesitemHoldersStatesitemHolder_0");
			_item_2 = _modes.BfSearch<ButtonNode>("item_2");
			if(_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
			_item_2boxStates = _item_2.BfSearch<Node>("boxStates");
			if(_item_2boxStates == null) throw new ViewVerificationException("Can not find field _item_2boxStates");
			_item_2boxStatesbadgeStates = _item_2boxStates.BfSearch<Node>("badgeStates");
			if(_item_2boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_2boxStatesbadgeStates");
			_item_2boxStatesitemHoldersStates = _item_2boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_2boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_2boxStatesitemHoldersStates");
			_item_2boxStatesitemHoldersStatesitemHolder_3 = _item_2boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_2boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_2boxStatesitemHoldersStatesitemHolder_3");
			_item_2boxStatesitemHoldersStatesitemHolder_2 = _item_2boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_2boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_2boxStatesitemHoldersStatesitemHolder_2");
			_item_2boxStatesitemHoldersStatesitemHolder_1 = _item_2boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_2boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_2boxStatesitemHoldersStatesitemHolder_1");
			_item_2boxStatesitemHoldersStatesitemHolder_0 = _item_2boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_2boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_2boxStatesitemHoldersStatesitemHolder_0");
			_item_1 = _modes.BfSearch<ButtonNode>("item_1");
			if(_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
			_item_1boxStates = _item_1.BfSearch<Node>("boxStates");
			if(_item_1boxStates == null) throw new ViewVerificationException("Can not find field _item_1boxStates");
			_item_1boxStatesbadgeStates = _item_1boxStates.BfSearch<Node>("badgeStates");
			if(_item_1boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_1boxStatesbadgeStates");
			_item_1boxStatesitemHoldersStates = _item_1boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_1boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_1boxStatesitemHoldersStates");
			_item_1boxStatesitemHoldersStatesitemHolder_3 = _item_1boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_1boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_1boxStatesitemHoldersStatesitemHolder_3");
			_item_1boxStatesitemHoldersStatesitemHolder_2 = _item_1boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_1boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_1boxStatesitemHoldersStatesitemHolder_2");
			_item_1boxStatesitemHoldersStatesitemHolder_1 = _item_1boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_1boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_1boxStatesitemHoldersStatesitemHolder_1");
			_item_1boxStatesitemHoldersStatesitemHolder_0 = _item_1boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_1boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_1boxStatesitemHoldersStatesitemHolder_0");
			_item_0 = _modes.BfSearch<ButtonNode>("item_0");
			if(_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
			_item_0boxStates = _item_0.BfSearch<Node>("boxStates");
			if(_item_0boxStates == null) throw new ViewVerificationException("Can not find field _item_0boxStates");
			_item_0boxStatesbadgeStates = _item_0boxStates.BfSearch<Node>("badgeStates");
			if(_item_0boxStatesbadgeStates == null) throw new ViewVerificationException("Can not find field _item_0boxStatesbadgeStates");
			_item_0boxStatesitemHoldersStates = _item_0boxStates.BfSearch<Node>("itemHoldersStates");
			if(_item_0boxStatesitemHoldersStates == null) throw new ViewVerificationException("Can not find field _item_0boxStatesitemHoldersStates");
			_item_0boxStatesitemHoldersStatesitemHolder_3 = _item_0boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_3");
			if(_item_0boxStatesitemHoldersStatesitemHolder_3 == null) throw new ViewVerificationException("Can not find field _item_0boxStatesitemHoldersStatesitemHolder_3");
			_item_0boxStatesitemHoldersStatesitemHolder_2 = _item_0boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_2");
			if(_item_0boxStatesitemHoldersStatesitemHolder_2 == null) throw new ViewVerificationException("Can not find field _item_0boxStatesitemHoldersStatesitemHolder_2");
			_item_0boxStatesitemHoldersStatesitemHolder_1 = _item_0boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_1");
			if(_item_0boxStatesitemHoldersStatesitemHolder_1 == null) throw new ViewVerificationException("Can not find field _item_0boxStatesitemHoldersStatesitemHolder_1");
			_item_0boxStatesitemHoldersStatesitemHolder_0 = _item_0boxStatesitemHoldersStates.BfSearch<Node>("itemHolder_0");
			if(_item_0boxStatesitemHoldersStatesitemHolder_0 == null) throw new ViewVerificationException("Can not find field _item_0boxStatesitemHoldersStatesitemHolder_0");
			_btnCollect.Clicked += OnbtnCollectClicked;
			_item_6.Clicked += Onitem_6Clicked;
			_item_5.Clicked += Onitem_5Clicked;
			_item_4.Clicked += Onitem_4Clicked;
			_item_3.Clicked += Onitem_3Clicked;
			_item_2.Clicked += Onitem_2Clicked;
			_item_1.Clicked += Onitem_1Clicked;
			_item_0.Clicked += Onitem_0Clicked;
		}
		
		/// <summary>
		/// Queues the event on the game context and returns without waiting.
		/// </summary>
		public void Modes_static()
		{
			Log.Info("Sending event Modes static");
			// The lambda reads _modes only when it runs on the game context, so
			// InitializeComponent must have finished first or _modes is still null.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
		}
		
		/// <summary>
		/// Marshal blocks until the event is sent on the game context; pass false only when already
		/// on that context, since that path sends directly and skips the log line.
		/// </summary>
		public void Modes_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes static");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
			}
			else
			{
				// No marshalling happens here, so passing false from another thread sends the
				// event off the game context.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}

		/// <summary>
		/// Same queued pattern as Modes_static; only the event name differs.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void Modes_hide_Sync(bool marshal = true)
		{
			// Mirrors Modes_static_Sync: true blocks until the event is sent, and false sends on
			// the calling thread.
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			// Queued like Modes_hide, so the caller gets no signal when "show" has been applied.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
	}
}
