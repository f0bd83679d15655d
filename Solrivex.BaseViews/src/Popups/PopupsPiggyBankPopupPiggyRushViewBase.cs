/*
 * Wraps a scene-graph tree loaded for a piggy-bank popup so the rest of the program gets typed
 * access to its named nodes, click events and state-machine triggers. The constructor adopts the
 * given root as a child, copies its bounds, then calls InitializeComponent to look up every named
 * node by path and hook seven button Clicked events. If any lookup fails, construction throws, so
 * each accessor on a built instance starts out pointing at a found node. Transition methods send a
 * fixed string event to one node's state machine, either through ContextMarshaller or directly.
 * Dispose detaches the button handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
	using System;
	using MetroLog;
	using Pulse;
	using Pulse.Events;
	using Solrivex.Common.View;

	public class PopupsPiggyBankPopupPiggyRushViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One static logger is shared by all instances and named after the class; it records
		/// lifecycle steps at Trace level and every sent transition and raised click at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupPiggyRushViewBase", null);
		
		/// <summary>
		/// These seven events are raised only by the matching On…Clicked methods in the Events
		/// region, which InitializeComponent attaches to each button's Clicked event; subscribers
		/// get no arguments and cannot tell which instance or button raised them beyond which event
		/// fired.
		/// </summary>
		public event Action nextClicked;
		public event Action backClicked;
		public event Action PigBtnClicked;
		public event Action CloseInfoBtnClicked;
		public event Action BuyBtnClicked;
		public event Action CloseBtnClicked;
		public event Action InfoBtnClicked;
		
		/// <summary>
		/// Each accessor returns the protected field that InitializeComponent filled in; the
		/// constructor throws if any lookup comes back null, so these are non-null right after
		/// construction unless a derived class later overwrites the fields.
		/// </summary>
		public Pulse.Scene.Node                         SceneRoot                { get { return _root; } }
		/// <summary>
		/// The 'new' modifier hides an inherited Scene member of Pulse.Scene.Node, so code holding
		/// this object typed as the base Node class reaches the inherited member, not the "scene"
		/// child found here.
		/// </summary>
		public new Pulse.Scene.Node                     Scene                    { get { return _scene; } }
		public Pulse.Scene.ButtonNode                   Next                     { get { return _next; } }
		public Pulse.Scene.ButtonNode                   Back                     { get { return _back; } }
		public Pulse.Scene.Node                         Page                     { get { return _page; } }
		public Pulse.Scene.BitmapTextNode               WinCounterText           { get { return _winCounterText; } }
		public Pulse.Scene.ButtonNode                   PigBtn                   { get { return _pigBtn; } }
		public Pulse.Scene.BitmapTextNode               MoreCoinsText            { get { return _moreCoinsText; } }
		public Pulse.Scene.Node                         FullIndicator            { get { return _fullIndicator; } }
		public Pulse.Scene.Node                         Content                  { get { return _content; } }
		public Pulse.Scene.Node                         BoostersController       { get { return _boostersController; } }
		public Pulse.Scene.Node                         BoosterHolder_1          { get { return _boosterHolder_1; } }
		public Pulse.Scene.Node                         BoosterHolder            { get { return _boosterHolder; } }
		public Pulse.Scene.ButtonNode                   CloseInfoBtn             { get { return _closeInfoBtn; } }
		public Pulse.Scene.BitmapTextNode               LoyaltyPoints            { get { return _loyaltyPoints; } }
		public Pulse.Scene.BitmapTextNode               WinText                  { get { return _winText; } }
		public Pulse.Scene.ButtonNode                   BuyBtn                   { get { return _buyBtn; } }
		public Pulse.Scene.BitmapTextNode               PriceText                { get { return _priceText; } }
		public Pulse.Scene.ButtonNode                   CloseBtn                 { get { return _closeBtn; } }
		public Pulse.Scene.ButtonNode                   InfoBtn                  { get { return _infoBtn; } }
		public Pulse.Scene.Node                         TapTip                   { get { return _tapTip; } }
		public Pulse.Scene.BitmapTextNode               RushMultiplierText       { get { return _rushMultiplierText; } }
		public Pulse.Scene.ProgressBarNode              PiggyProgress            { get { return _piggyProgress; } }
		public Pulse.Scene.Node                         PiggyBankTouch           { get { return _piggyBankTouch; } }
		
		/// <summary>
		/// _root holds the exact node passed to the constructor; it is also added as this node's
		/// only child by the constructor and serves as the starting point for the first lookup.
		/// </summary>
		protected Pulse.Scene.Node                         _root;
		
		/// <summary>
		/// These fields are protected so derived views can use them without the accessors; all are
		/// set during construction by InitializeComponent, and the transition methods and Dispose
		/// read them.
		/// </summary>
		protected Pulse.Scene.Node                         _scene;
		protected Pulse.Scene.ButtonNode                   _next;
		protected Pulse.Scene.ButtonNode                   _back;
		protected Pulse.Scene.Node                         _page;
		protected Pulse.Scene.BitmapTextNode               _winCounterText;
		protected Pulse.Scene.ButtonNode                   _pigBtn;
		protected Pulse.Scene.BitmapTextNode               _moreCoinsText;
		protected Pulse.Scene.Node                         _fullIndicator;
		protected Pulse.Scene.Node                         _content;
		protected Pulse.Scene.Node                         _boostersController;
		protected Pulse.Scene.Node                         _boosterHolder_1;
		protected Pulse.Scene.Node                         _boosterHolder;
		protected Pulse.Scene.ButtonNode                   _closeInfoBtn;
		protected Pulse.Scene.BitmapTextNode               _loyaltyPoints;
		protected Pulse.Scene.BitmapTextNode               _winText;
		protected Pulse.Scene.ButtonNode                   _buyBtn;
		protected Pulse.Scene.BitmapTextNode               _priceText;
		protected Pulse.Scene.ButtonNode                   _closeBtn;
		protected Pulse.Scene.ButtonNode                   _infoBtn;
		protected Pulse.Scene.Node                         _tapTip;
		protected Pulse.Scene.BitmapTextNode               _rushMultiplierText;
		protected Pulse.Scene.ProgressBarNode              _piggyProgress;
		protected Pulse.Scene.Node                         _piggyBankTouch;

		/// <summary>
		/// A null root throws NullReferenceException while evaluating root.Game for the base call,
		/// before any other step runs; the base node shares the root's Game and ContentManager.
		/// </summary>
		public PopupsPiggyBankPopupPiggyRushViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying the bounds gives this wrapper the same rectangle as the tree it wraps, so
			// layout and hit testing on the wrapper match the loaded content.
			BoundingRect = root.BoundingRect;
			
			
			// The root is attached before the lookups run, so if InitializeComponent throws the
			// exception leaves the constructor and no instance is returned to the caller.
			AddChild(root);
			
			// All node lookups and click wiring happen here, inside the constructor, so every
			// transition method and accessor can rely on its node being found once the object
			// exists.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			// Only adds a trace line around the base behaviour; overrides in derived views should
			// still call base.OnInitialize so the inherited initialization runs.
			Log.Trace(@"OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			// Like OnInitialize, this only logs and defers to the base class; nothing set up in
			// InitializeComponent is undone here, since handler removal happens in Dispose.
			Log.Trace(@"OnDeinitialize");

			base.OnDeinitialize();
		}
		
		#region Scene transitions
		/// <summary>
		/// Every method in this region follows one pattern: the name is the target node prefix plus
		/// the event string, and the event string must match a transition defined in that node's
		/// state machine. For example, scene_info logs, then hands a lambda to
		/// ContextMarshaller.MarshalAsync with Game; the lambda builds
		/// ParamEvent&lt;string&gt;("info") and sends it to _scene.StateMachine. The field is read
		/// when the lambda runs, not when the method is called.
		/// </summary>
		public void scene_info()         { Log.Info(@"Sending event scene info");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info"))); }
		/// <summary>
		/// The _Sync form takes a marshal flag defaulting to true: when true it logs and passes the
		/// same lambda to ContextMarshaller.Marshal instead of MarshalAsync; when false it calls
		/// SendEvent at once on the caller's own thread and writes no log line, so calls made that
		/// way leave no trace in the log.
		/// </summary>
		public void scene_info_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene info"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("info")); } }
		/// <summary>
		/// break_anim_0, break_anim_1, break_auto, break and their _auto variants are separate
		/// strings sent to the same _scene state machine; each needs its own matching transition,
		/// and renaming one in the scene asset means renaming its string in both the plain and
		/// _Sync methods here.
		/// </summary>
		public void scene_break_anim_0()         { Log.Info(@"Sending event scene break_anim_0");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"))); }
		public void scene_break_anim_0_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break_anim_0"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")); } }
		public void scene_break_anim_1()         { Log.Info(@"Sending event scene break_anim_1");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"))); }
		public void scene_break_anim_1_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break_anim_1"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")); } }
		public void scene_break_auto()         { Log.Info(@"Sending event scene break_auto");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"))); }
		public void scene_break_auto_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break_auto"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")); } }
		public void scene_break()         { Log.Info(@"Sending event scene break");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break"))); }
		public void scene_break_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break")); } }
		public void scene_break_anim_1_auto()         { Log.Info(@"Sending event scene break_anim_1_auto");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"))); }
		public void scene_break_anim_1_auto_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break_anim_1_auto"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")); } }
		public void scene_break_anim_0_auto()         { Log.Info(@"Sending event scene break_anim_0_auto");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"))); }
		public void scene_break_anim_0_auto_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene break_anim_0_auto"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")); } }
		/// <summary>
		/// "default" is sent to _scene like the break and info events above; this class never sends
		/// it by itself, so returning the scene to that state is up to callers.
		/// </summary>
		public void scene_default()         { Log.Info(@"Sending event scene default");         ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default"))); }
		public void scene_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event scene default"); ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default"))); } else { _scene.StateMachine.SendEvent(new ParamEvent<string>("default")); } }
		/// <summary>
		/// The next and back buttons each accept "dis", "up" and the two click sound events;
		/// next_up and back_up send the identical "up" string, and only the target field differs.
		/// </summary>
		public void next_dis()         { Log.Info(@"Sending event next dis");         ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis"))); }
		public void next_dis_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event next dis"); ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis"))); } else { _next.StateMachine.SendEvent(new ParamEvent<string>("dis")); } }
		public void next_up()         { Log.Info(@"Sending event next up");         ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up"))); }
		public void next_up_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event next up"); ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up"))); } else { _next.StateMachine.SendEvent(new ParamEvent<string>("up")); } }
		/// <summary>
		/// The click sound events go to the button's own state machine like the visual events; this
		/// class never sends them on a click by itself, since the Clicked handlers only log and
		/// raise the public events.
		/// </summary>
		public void next_click_sound_play()         { Log.Info(@"Sending event next click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void next_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event next click_sound_play"); ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void next_click_sound_default()         { Log.Info(@"Sending event next click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void next_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event next click_sound_default"); ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		public void back_up()         { Log.Info(@"Sending event back up");         ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up"))); }
		public void back_up_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event back up"); ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up"))); } else { _back.StateMachine.SendEvent(new ParamEvent<string>("up")); } }
		public void back_dis()         { Log.Info(@"Sending event back dis");         ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis"))); }
		public void back_dis_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event back dis"); ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis"))); } else { _back.StateMachine.SendEvent(new ParamEvent<string>("dis")); } }
		public void back_click_sound_play()         { Log.Info(@"Sending event back click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void back_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event back click_sound_play"); ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void back_click_sound_default()         { Log.Info(@"Sending event back click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void back_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event back click_sound_default"); ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		/// <summary>
		/// Page switching sends "page_1_0" or "page_0" to _page, the node found under "scene" with
		/// the name "page"; these are the only two page events this class exposes.
		/// </summary>
		public void page_page_1_0()         { Log.Info(@"Sending event page page_1_0");         ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"))); }
		public void page_page_1_0_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event page page_1_0"); ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"))); } else { _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")); } }
		public void page_page_0()         { Log.Info(@"Sending event page page_0");         ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"))); }
		public void page_page_0_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event page page_0"); ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"))); } else { _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")); } }
		/// <summary>
		/// FullIndicator has exactly a show and a hide transition, both sent to _fullIndicator;
		/// nothing here tracks which of the two was sent last.
		/// </summary>
		public void FullIndicator_show_indicator()         { Log.Info(@"Sending event FullIndicator show_indicator");         ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"))); }
		public void FullIndicator_show_indicator_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event FullIndicator show_indicator"); ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"))); } else { _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")); } }
		public void FullIndicator_hide_indicator()         { Log.Info(@"Sending event FullIndicator hide_indicator");         ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"))); }
		public void FullIndicator_hide_indicator_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event FullIndicator hide_indicator"); ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"))); } else { _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")); } }
		/// <summary>
		/// The booster events "two_booster", "one_booster" and "coins" go to _boostersController
		/// only; the two holder nodes found beneath it get no events from this class and are
		/// exposed just through their accessors.
		/// </summary>
		public void boostersController_two_booster()         { Log.Info(@"Sending event boostersController two_booster");         ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"))); }
		public void boostersController_two_booster_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event boostersController two_booster"); ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"))); } else { _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")); } }
		public void boostersController_one_booster()         { Log.Info(@"Sending event boostersController one_booster");         ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"))); }
		public void boostersController_one_booster_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event boostersController one_booster"); ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"))); } else { _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")); } }
		public void boostersController_coins()         { Log.Info(@"Sending event boostersController coins");         ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"))); }
		public void boostersController_coins_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event boostersController coins"); ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"))); } else { _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")); } }
		/// <summary>
		/// CloseInfoBtn only has click sound transitions here, unlike the next, back and BuyBtn
		/// buttons, which also have up, dis or hide events.
		/// </summary>
		public void CloseInfoBtn_click_sound_play()         { Log.Info(@"Sending event CloseInfoBtn click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void CloseInfoBtn_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event CloseInfoBtn click_sound_play"); ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void CloseInfoBtn_click_sound_default()         { Log.Info(@"Sending event CloseInfoBtn click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void CloseInfoBtn_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event CloseInfoBtn click_sound_default"); ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		/// <summary>
		/// BuyBtn is the only button with a "hide" event; its PriceText child is found beneath it
		/// during lookup.
		/// </summary>
		public void BuyBtn_up()         { Log.Info(@"Sending event BuyBtn up");         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); }
		public void BuyBtn_up_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event BuyBtn up"); ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); } else { _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); } }
		public void BuyBtn_hide()         { Log.Info(@"Sending event BuyBtn hide");         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))); }
		public void BuyBtn_hide_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event BuyBtn hide"); ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))); } else { _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); } }
		public void BuyBtn_click_sound_play()         { Log.Info(@"Sending event BuyBtn click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void BuyBtn_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event BuyBtn click_sound_play"); ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void BuyBtn_click_sound_default()         { Log.Info(@"Sending event BuyBtn click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void BuyBtn_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event BuyBtn click_sound_default"); ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		/// <summary>
		/// CloseBtn and InfoBtn each get only the click sound pair, sent to their own state
		/// machines.
		/// </summary>
		public void CloseBtn_click_sound_play()         { Log.Info(@"Sending event CloseBtn click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void CloseBtn_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event CloseBtn click_sound_play"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void CloseBtn_click_sound_default()         { Log.Info(@"Sending event CloseBtn click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void CloseBtn_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event CloseBtn click_sound_default"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		public void InfoBtn_click_sound_play()         { Log.Info(@"Sending event InfoBtn click_sound_play");         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); }
		public void InfoBtn_click_sound_play_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event InfoBtn click_sound_play"); ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))); } else { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); } }
		public void InfoBtn_click_sound_default()         { Log.Info(@"Sending event InfoBtn click_sound_default");         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); }
		public void InfoBtn_click_sound_default_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event InfoBtn click_sound_default"); ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))); } else { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); } }
		/// <summary>
		/// tapTip gets a show and a hide event; the strings carry the node name as a prefix
		/// ("tapTipShow", "tapTipHide"), unlike most other events in this region.
		/// </summary>
		public void tapTip_tapTipHide()         { Log.Info(@"Sending event tapTip tapTipHide");         ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"))); }
		public void tapTip_tapTipHide_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event tapTip tapTipHide"); ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"))); } else { _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")); } }
		public void tapTip_tapTipShow()         { Log.Info(@"Sending event tapTip tapTipShow");         ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"))); }
		public void tapTip_tapTipShow_Sync(bool marshal = true) { if (marshal) { Log.Info(@"Sending event tapTip tapTipShow"); ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"))); } else { _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")); } }
		#endregion
		
		#region Events
		/// <summary>
		/// Each raiser is attached to its button's Clicked event in InitializeComponent, logs the
		/// event name, then invokes the public event only when it has subscribers, so a click with
		/// none attached does nothing beyond logging. Because they are protected virtual, a derived
		/// view can override one to act on the click; an override that skips the base call stops
		/// the public event from firing. If a subscriber throws, later subscribers in the same
		/// multicast delegate do not run and the exception propagates to whoever raised Clicked.
		/// </summary>
		protected virtual void OnnextClicked()                { Log.Info(@"nextClicked");                if (nextClicked != null)                { nextClicked.Invoke();                } }
		protected virtual void OnbackClicked()                { Log.Info(@"backClicked");                if (backClicked != null)                { backClicked.Invoke();                } }
		protected virtual void OnPigBtnClicked()                { Log.Info(@"PigBtnClicked");                if (PigBtnClicked != null)                { PigBtnClicked.Invoke();                } }
		protected virtual void OnCloseInfoBtnClicked()                { Log.Info(@"CloseInfoBtnClicked");                if (CloseInfoBtnClicked != null)                { CloseInfoBtnClicked.Invoke();                } }
		protected virtual void OnBuyBtnClicked()                { Log.Info(@"BuyBtnClicked");                if (BuyBtnClicked != null)                { BuyBtnClicked.Invoke();                } }
		protected virtual void OnCloseBtnClicked()                { Log.Info(@"CloseBtnClicked");                if (CloseBtnClicked != null)                { CloseBtnClicked.Invoke();                } }
		protected virtual void OnInfoBtnClicked()                { Log.Info(@"InfoBtnClicked");                if (InfoBtnClicked != null)                { InfoBtnClicked.Invoke();                } }
		#endregion

		/// <summary>
		/// Detaching runs whether disposing is true or false, so the buttons stop calling back into
		/// this object either way; each field is null-checked so a field a derived class has
		/// cleared does not throw, and removing a handler that is not attached is a no-op for C#
		/// events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace(@"Dispose");

			// Each removal names the same method group that InitializeComponent added, which is
			// what lets the delegate removal match and detach it.
			if (_next != null)          { _next.Clicked          -= OnnextClicked; }
			if (_back != null)          { _back.Clicked          -= OnbackClicked; }
			if (_pigBtn != null)          { _pigBtn.Clicked          -= OnPigBtnClicked; }
			if (_closeInfoBtn != null)          { _closeInfoBtn.Clicked          -= OnCloseInfoBtnClicked; }
			if (_buyBtn != null)          { _buyBtn.Clicked          -= OnBuyBtnClicked; }
			if (_closeBtn != null)          { _closeBtn.Clicked          -= OnCloseBtnClicked; }
			if (_infoBtn != null)          { _infoBtn.Clicked          -= OnInfoBtnClicked; }
			
			// The base class is disposed only after all seven handlers are removed, so no click
			// can reach a raiser while the base node is being torn down.
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Lookups are scoped by parent: "scene" is searched from the root; most nodes are searched
		/// from _scene; the booster controller, info and buy buttons, texts and close button are
		/// searched from _content; the two booster holders from _boostersController; and PriceText
		/// from _buyBtn. Each parent must be found before its children, so reordering these lines
		/// can read a null parent. Any miss throws ViewVerificationException naming the field, not
		/// the node path. Click handlers are attached only after every lookup succeeds, so a failed
		/// lookup leaves no handlers attached.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_scene = _root.BfSearch<Pulse.Scene.Node>(@"scene");
			if (_scene == null) { throw new ViewVerificationException(@"Can not find field _scene"); }
			_next = _scene.BfSearch<Pulse.Scene.ButtonNode>(@"next");
			if (_next == null) { throw new ViewVerificationException(@"Can not find field _next"); }
			_back = _scene.BfSearch<Pulse.Scene.ButtonNode>(@"back");
			if (_back == null) { throw new ViewVerificationException(@"Can not find field _back"); }
			_page = _scene.BfSearch<Pulse.Scene.Node>(@"page");
			if (_page == null) { throw new ViewVerificationException(@"Can not find field _page"); }
			_winCounterText = _scene.BfSearch<Pulse.Scene.BitmapTextNode>(@"winCounterText");
			if (_winCounterText == null) { throw new ViewVerificationException(@"Can not find field _winCounterText"); }
			_pigBtn = _scene.BfSearch<Pulse.Scene.ButtonNode>(@"PigBtn");
			if (_pigBtn == null) { throw new ViewVerificationException(@"Can not find field _pigBtn"); }
			_moreCoinsText = _scene.BfSearch<Pulse.Scene.BitmapTextNode>(@"MoreCoinsText");
			if (_moreCoinsText == null) { throw new ViewVerificationException(@"Can not find field _moreCoinsText"); }
			_fullIndicator = _scene.BfSearch<Pulse.Scene.Node>(@"FullIndicator");
			if (_fullIndicator == null) { throw new ViewVerificationException(@"Can not find field _fullIndicator"); }
			_content = _scene.BfSearch<Pulse.Scene.Node>(@"Content");
			if (_content == null) { throw new ViewVerificationException(@"Can not find field _content"); }
			_boostersController = _content.BfSearch<Pulse.Scene.Node>(@"boostersController");
			if (_boostersController == null) { throw new ViewVerificationException(@"Can not find field _boostersController"); }
			_boosterHolder_1 = _boostersController.BfSearch<Pulse.Scene.Node>(@"boosterHolder_1");
			if (_boosterHolder_1 == null) { throw new ViewVerificationException(@"Can not find field _boosterHolder_1"); }
			_boosterHolder = _boostersController.BfSearch<Pulse.Scene.Node>(@"boosterHolder");
			if (_boosterHolder == null) { throw new ViewVerificationException(@"Can not find field _boosterHolder"); }
			_closeInfoBtn = _content.BfSearch<Pulse.Scene.ButtonNode>(@"CloseInfoBtn");
			if (_closeInfoBtn == null) { throw new ViewVerificationException(@"Can not find field _closeInfoBtn"); }
			_loyaltyPoints = _content.BfSearch<Pulse.Scene.BitmapTextNode>(@"LoyaltyPoints");
			if (_loyaltyPoints == null) { throw new ViewVerificationException(@"Can not find field _loyaltyPoints"); }
			_winText = _content.BfSearch<Pulse.Scene.BitmapTextNode>(@"winText");
			if (_winText == null) { throw new ViewVerificationException(@"Can not find field _winText"); }
			_buyBtn = _content.BfSearch<Pulse.Scene.ButtonNode>(@"BuyBtn");
			if (_buyBtn == null) { throw new ViewVerificationException(@"Can not find field _buyBtn"); }
			_priceText = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>(@"PriceText");
			if (_priceText == null) { throw new ViewVerificationException(@"Can not find field _priceText"); }
			_closeBtn = _content.BfSearch<Pulse.Scene.ButtonNode>(@"CloseBtn");
			if (_closeBtn == null) { throw new ViewVerificationException(@"Can not find field _closeBtn"); }
			_infoBtn = _content.BfSearch<Pulse.Scene.ButtonNode>(@"InfoBtn");
			if (_infoBtn == null) { throw new ViewVerificationException(@"Can not find field _infoBtn"); }
			_tapTip = _scene.BfSearch<Pulse.Scene.Node>(@"tapTip");
			if (_tapTip == null) { throw new ViewVerificationException(@"Can not find field _tapTip"); }
			_rushMultiplierText = _scene.BfSearch<Pulse.Scene.BitmapTextNode>(@"RushMultiplierText");
			if (_rushMultiplierText == null) { throw new ViewVerificationException(@"Can not find field _rushMultiplierText"); }
			_piggyProgress = _scene.BfSearch<Pulse.Scene.ProgressBarNode>(@"PiggyProgress");
			if (_piggyProgress == null) { throw new ViewVerificationException(@"Can not find field _piggyProgress"); }
			_piggyBankTouch = _scene.BfSearch<Pulse.Scene.Node>(@"PiggyBankTouch");
			if (_piggyBankTouch == null) { throw new ViewVerificationException(@"Can not find field _piggyBankTouch"); }
			
			
			_next.Clicked += OnnextClicked;
			_back.Clicked += OnbackClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}
	}
}
