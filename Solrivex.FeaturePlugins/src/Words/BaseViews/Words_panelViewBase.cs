/*
 * Wraps a loaded scene subtree as a typed view. The constructor adds the given root node as a
 * child, then looks up a fixed set of named descendants and stores them in protected fields, which
 * read-only properties expose. Callers drive the visuals through paired methods: each wraps one
 * fixed event name in a ParamEvent<string> and sends it to one looked-up node's StateMachine,
 * either through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly.
 * Clicks on the two button nodes are relayed to the wordsBtnClicked and arrowBtnClicked events,
 * and Dispose detaches those relays. The event-sending methods use the fields without null checks,
 * relying on construction having thrown if any lookup failed.
 */
using MetroLog;
using System;
using Pulse.Scene;
using Autofac;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Subclasses can read the protected node fields directly and override the two protected
	/// virtual click handlers to add their own reaction to a click.
	/// </summary>
	public class Words_panelViewBase : Node
	{
		 /// <summary>
		 /// A single static logger is shared by all instances. The constructor, OnInitialize,
		 /// OnDeinitialize and Dispose log at Trace level, while clicks and marshalled event sends
		 /// log at Info.
		 /// </summary>
		 static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Words_panelViewBase");
		/// <summary>
		/// Holds the node passed to the constructor. Every lookup starts from it, either directly
		/// or through a node that was itself found under it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Parent for most lookups: tooltipPlaceholder, holder, tooltip, btnAnim, wordsBtn,
		/// timerBGStates and arrowBtn are all searched for under this node rather than under _root.
		/// </summary>
		protected Pulse.Scene.Node _btnPanel;
		protected Pulse.Scene.Node _tooltipPlaceholder;
		protected Pulse.Scene.Node _holder;
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.Node _btnAnim;
		/// <summary>
		/// Also the search root for _indicator and _bagCollectStates. Its Clicked event is relayed
		/// to wordsBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _wordsBtn;
		protected Pulse.Scene.Node _indicator;
		/// <summary>
		/// Found under _indicator, so it can only be assigned after both _wordsBtn and _indicator
		/// were found.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _value;
		protected Pulse.Scene.Node _bagCollectStates;
		/// <summary>
		/// Search root for _timerStates, which in turn is the search root for _timerTxt. These form
		/// three levels, each with its own StateMachine.
		/// </summary>
		protected Pulse.Scene.Node _timerBGStates;
		protected Pulse.Scene.Node _timerStates;
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		/// <summary>
		/// Its Clicked event is relayed to arrowBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _arrowBtn;
		/// <summary>
		/// Each property returns the stored reference and does not search again, so callers get the
		/// same node objects that the event-sending methods target.
		/// </summary>
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		public Pulse.Scene.Node BtnPanel
		{
			get
			{
				return _btnPanel;
			}
		}
		public Pulse.Scene.Node TooltipPlaceholder
		{
			get
			{
				return _tooltipPlaceholder;
			}
		}
		public Pulse.Scene.Node Holder
		{
			get
			{
				return _holder;
			}
		}
		public Pulse.Scene.Node Tooltip
		{
			get
			{
				return _tooltip;
			}
		}
		public Pulse.Scene.Node BtnAnim
		{
			get
			{
				return _btnAnim;
			}
		}
		public Pulse.Scene.ButtonNode WordsBtn
		{
			get
			{
				return _wordsBtn;
			}
		}
		public Pulse.Scene.Node Indicator
		{
			get
			{
				return _indicator;
			}
		}
		public Pulse.Scene.BitmapTextNode Value
		{
			get
			{
				return _value;
			}
		}
		public Pulse.Scene.Node BagCollectStates
		{
			get
			{
				return _bagCollectStates;
			}
		}
		public Pulse.Scene.Node TimerBGStates
		{
			get
			{
				return _timerBGStates;
			}
		}
		public Pulse.Scene.Node TimerStates
		{
			get
			{
				return _timerStates;
			}
		}
		public Pulse.Scene.BitmapTextNode TimerTxt
		{
			get
			{
				return _timerTxt;
			}
		}
		public Pulse.Scene.ButtonNode ArrowBtn
		{
			get
			{
				return _arrowBtn;
			}
		}
		/// <summary>
		/// The steps run in a fixed order. The base constructor receives root's Game and
		/// ContentManager, BoundingRect is copied from root, and root is attached before the
		/// lookups run. If root is null, evaluating root.Game throws a NullReferenceException
		/// before any of these steps.
		/// </summary>
		public Words_panelViewBase (Pulse.Scene.Node root) : base (root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		/// <summary>
		/// Only adds a trace line and defers to the base Node, which keeps the base initialization
		/// intact.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Mirrors OnInitialize: it writes a trace line, then calls the base Node's
		/// deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Each lookup searches under a node found in an earlier step, so the statements cannot be
		/// freely reordered. For example, _value is searched under _indicator, which is searched
		/// under _wordsBtn, which is searched under _btnPanel. The first name that isn't found
		/// throws ViewVerificationException naming the field. That leaves the later fields null and
		/// attaches no click handler, because both Clicked subscriptions come last.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_btnPanel = _root.BfSearch<Pulse.Scene.Node>("btnPanel");
			if (_btnPanel == null) throw new ViewVerificationException("Can not find field _btnPanel");
			_tooltipPlaceholder = _btnPanel.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
			_holder = _btnPanel.BfSearch<Pulse.Scene.Node>("holder");
			if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
			_tooltip = _btnPanel.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_btnAnim = _btnPanel.BfSearch<Pulse.Scene.Node>("btnAnim");
			if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
			_wordsBtn = _btnPanel.BfSearch<Pulse.Scene.ButtonNode>("wordsBtn");
			if (_wordsBtn == null) throw new ViewVerificationException("Can not find field _wordsBtn");
			_indicator = _wordsBtn.BfSearch<Pulse.Scene.Node>("indicator");
			if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
			_value = _indicator.BfSearch<Pulse.Scene.BitmapTextNode>("value");
			if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_bagCollectStates = _wordsBtn.BfSearch<Pulse.Scene.Node>("bagCollectStates");
			if (_bagCollectStates == null) throw new ViewVerificationException("Can not find field _bagCollectStates");
			_timerBGStates = _btnPanel.BfSearch<Pulse.Scene.Node>("timerBGStates");
			if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
			_timerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_arrowBtn = _btnPanel.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
			_wordsBtn.Clicked += OnwordsBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}
		/// <summary>
		/// Logs, then passes a delegate that sends "minimize_bonus" to
		/// ContextMarshaller.MarshalAsync along with Game. The method discards whatever
		/// MarshalAsync returns. The lambda captures this, so it reads _btnPanel when it runs, not
		/// when it is handed over.
		/// </summary>
		public void btnPanel_minimize_bonus()
		{
			Log.Info("Sending event btnPanel minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}
		/// <summary>
		/// marshal defaults to true, which logs and hands the same send to
		/// ContextMarshaller.Marshal instead of MarshalAsync. Passing false skips both the log line
		/// and the marshaller and calls SendEvent directly on the caller's thread, so nothing is
		/// logged on that path.
		/// </summary>
		public void btnPanel_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
		}
		/// <summary>
		/// Sends "hide_anim_minimize" to the same btnPanel StateMachine. The plain and _Sync forms
		/// differ only in how the call is dispatched.
		/// </summary>
		public void btnPanel_hide_anim_minimize()
		{
			Log.Info("Sending event btnPanel hide_anim_minimize");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
		}
		public void btnPanel_hide_anim_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel hide_anim_minimize");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize"));
		}
		/// <summary>
		/// The btnPanel pairs differ only in their event name string. The node's StateMachine
		/// decides what each name does, and nothing here checks whether it handles the name.
		/// </summary>
		public void btnPanel_minimize()
		{
			Log.Info("Sending event btnPanel minimize");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}
		public void btnPanel_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel minimize");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
		}
		/// <summary>
		/// As with every sender in this class, no current state is read or checked before sending,
		/// so the transition named here is left entirely to the StateMachine.
		/// </summary>
		public void btnPanel_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}
		public void btnPanel_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
		}
		/// <summary>
		/// The maximize and minimize families are separate event names. Sending one doesn't undo
		/// the other here; only the StateMachine's reaction matters.
		/// </summary>
		public void btnPanel_maximize()
		{
			Log.Info("Sending event btnPanel maximize");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}
		public void btnPanel_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel maximize");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
		}
		public void btnPanel_hide_anim_maximize()
		{
			Log.Info("Sending event btnPanel hide_anim_maximize");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
		}
		public void btnPanel_hide_anim_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel hide_anim_maximize");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize"));
		}
		/// <summary>
		/// Same pattern: the plain form uses MarshalAsync, and the _Sync form uses Marshal or a
		/// direct send depending on marshal.
		/// </summary>
		public void btnPanel_maximize_bonus()
		{
			Log.Info("Sending event btnPanel maximize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}
		public void btnPanel_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel maximize_bonus");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
		}
		public void btnPanel_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}
		public void btnPanel_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
		}
		/// <summary>
		/// Sends "default" to btnPanel. That name is a plain string and has no special meaning to
		/// this class.
		/// </summary>
		public void btnPanel_default()
		{
			Log.Info("Sending event btnPanel default");
			ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		public void btnPanel_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPanel default");
				ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
				return;
			}
			_btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
		/// <summary>
		/// The tooltip senders target _tooltip, which is found under _btnPanel. Their six event
		/// names go to that node's own StateMachine, not the panel's, so panel events leave the
		/// tooltip machine untouched.
		/// </summary>
		public void tooltip_show_game_raiseBetTooltip()
		{
			Log.Info("Sending event tooltip show_game_raiseBetTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
		}
		public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_raiseBetTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
		}
		public void tooltip_show_game_spinTooltip()
		{
			Log.Info("Sending event tooltip show_game_spinTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
		}
		public void tooltip_show_game_spinTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_spinTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
		}
		public void tooltip_show_game_HigherBetTooltip()
		{
			Log.Info("Sending event tooltip show_game_HigherBetTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_HigherBetTooltip")));
		}
		public void tooltip_show_game_HigherBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_HigherBetTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_HigherBetTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_HigherBetTooltip"));
		}
		/// <summary>
		/// Like the other tooltip senders, this one only sends a name. No tooltip text or data is
		/// passed beyond the string in the ParamEvent.
		/// </summary>
		public void tooltip_show_game_BagsWaitingTooltip()
		{
			Log.Info("Sending event tooltip show_game_BagsWaitingTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_BagsWaitingTooltip")));
		}
		public void tooltip_show_game_BagsWaitingTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_BagsWaitingTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_BagsWaitingTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_BagsWaitingTooltip"));
		}
		public void tooltip_show_game_goodLuckTooltip()
		{
			Log.Info("Sending event tooltip show_game_goodLuckTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
		}
		public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_goodLuckTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
		}
		/// <summary>
		/// Of the six tooltip event names, this is the only one that doesn't begin with
		/// "show_game_".
		/// </summary>
		public void tooltip_hide_wordsTooltip()
		{
			Log.Info("Sending event tooltip hide_wordsTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_wordsTooltip")));
		}
		public void tooltip_hide_wordsTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip hide_wordsTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_wordsTooltip")));
				return;
			}
			_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_wordsTooltip"));
		}
		/// <summary>
		/// _btnAnim has two senders, "anim" and "empty", both aimed at the node found under
		/// _btnPanel.
		/// </summary>
		public void btnAnim_anim()
		{
			Log.Info("Sending event btnAnim anim");
			ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		public void btnAnim_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnAnim anim");
				ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
				return;
			}
			_btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
		}
		public void btnAnim_empty()
		{
			Log.Info("Sending event btnAnim empty");
			ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		public void btnAnim_empty_Sync(bool marshal = true)
		{if (marshal)
			{
				Log.Info("Sending event btnAnim empty");
				ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
				return;
			}
			_btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		}
		/// <summary>
		/// These send state events to the button node's StateMachine. They are separate from its
		/// Clicked event, so sending "dis" here does not unsubscribe OnwordsBtnClicked.
		/// </summary>
		public void wordsBtn_dis()
		{
			Log.Info("Sending event wordsBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void wordsBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event wordsBtn dis");
				ContextMarshaller.Marshal(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				return;
			}
			_wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
		public void wordsBtn_up()
		{
			Log.Info("Sending event wordsBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void wordsBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event wordsBtn up");
				ContextMarshaller.Marshal(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
				return;
			}
			_wordsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
		/// <summary>
		/// The indicator has four senders: add, show_static, show and hide. None of them touches
		/// _value's text; setting the displayed value is left to callers through the Value
		/// property.
		/// </summary>
		public void indicator_add()
		{
			Log.Info("Sending event indicator add");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
		}
		public void indicator_add_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator add");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
				return;
			}
			_indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
		}
		public void indicator_show_static()
		{
			Log.Info("Sending event indicator show_static");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
		}
		public void indicator_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
				return;
			}
			_indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
		}
		public void indicator_show()
		{
			Log.Info("Sending event indicator show");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void indicator_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
				return;
			}
			_indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}
		/// <summary>
		/// The "hide" name is also used by arrowBtn_hide. The two sends go to different
		/// StateMachines and do not affect each other.
		/// </summary>
		public void indicator_hide()
		{
			Log.Info("Sending event indicator hide");	
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void indicator_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event indicator hide");	
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				return;
			}
			_indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
		/// <summary>
		/// _bagCollectStates sits under _wordsBtn, so these events go to a machine nested inside
		/// the button rather than to the button itself.
		/// </summary>
		public void bagCollectStates_collect_anim()
		{
			Log.Info("Sending event bagCollectStates collect_anim");
			ContextMarshaller.MarshalAsync(Game, () => _bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim")));
		}
		public void bagCollectStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagCollectStates collect_anim");
				ContextMarshaller.Marshal(Game, () => _bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim")));
				return;
			}
			_bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
		}
		public void bagCollectStates_static()
		{
			Log.Info("Sending event bagCollectStates static");
			ContextMarshaller.MarshalAsync(Game, () => _bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
		}
		public void bagCollectStates_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagCollectStates static");
				ContextMarshaller.Marshal(Game, () => _bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
				return;
			}
			_bagCollectStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
		}
		/// <summary>
		/// _timerBGStates has four senders. Its child _timerStates has its own machine, so these
		/// events don't reach it through this call.
		/// </summary>
		public void timerBGStates_timer_hide()
		{
			Log.Info("Sending event timerBGStates timer_hide");
			ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
		public void timerBGStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_hide");
				ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
				return;
			}
			_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
		}
		public void timerBGStates_timer_static_hide()
		{
			Log.Info("Sending event timerBGStates timer_static_hide");
			ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
		}
		public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_static_hide");
				ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
				return;
			}
			_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
		}
		public void timerBGStates_timer_show()
		{
			Log.Info("Sending event timerBGStates timer_show");
			ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}
		public void timerBGStates_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_show");
				ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
				return;
			}
			_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
		}
		public void timerBGStates_timer_static()
		{
			Log.Info("Sending event timerBGStates timer_static");
			ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}
		public void timerBGStates_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_static");
				ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
				return;
			}
			_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
		}
		/// <summary>
		/// These target _timerStates, nested under _timerBGStates. Neither sender updates
		/// _timerTxt, whose text callers set through the TimerTxt property.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			Log.Info("Sending event timerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
				return;
			}
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
		}
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
				return;
			}
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
		}
		/// <summary>
		/// _arrowBtn has three senders, up2, hide and up, all sent to the button's own
		/// StateMachine. Its Clicked relay stays attached whichever state it is in.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
				return;
			}
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
		}
		public void arrowBtn_hide()
		{
			Log.Info("Sending event arrowBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void arrowBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn hide");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				return;
			}
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
				return;
			}
			_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
		/// <summary>
		/// Raised only by the protected handlers below. Each stays null until something subscribes.
		/// </summary>
		public event Action wordsBtnClicked;
		public event Action arrowBtnClicked;
		/// <summary>
		/// Runs from the Clicked subscription made in InitializeComponent. Because that
		/// subscription dispatches virtually, an override that doesn't call base stops
		/// wordsBtnClicked from firing. With no subscribers, the click is only logged.
		/// </summary>
		protected virtual void OnwordsBtnClicked()
		{
			Log.Info("wordsBtnClicked");
			if (wordsBtnClicked != null)
				wordsBtnClicked();
		}
		/// <summary>
		/// Same relay as OnwordsBtnClicked, for _arrowBtn and arrowBtnClicked.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null)
				arrowBtnClicked();
		}
		/// <summary>
		/// Detaches both click relays before base.Dispose. The null checks keep Dispose from
		/// throwing when the button fields were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_wordsBtn != null) _wordsBtn.Clicked -= OnwordsBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			base.Dispose(disposing);
		}
	}
}
