/*
 * Wraps a loaded scene tree as a popup view. The constructor adopts the given root node, then
 * InitializeComponent looks up each named child with BfSearch, stores it in a protected field
 * exposed through a read-only property, and throws ViewVerificationException at the first name it
 * cannot find. Seven buttons have their Clicked events routed through virtual On...Clicked
 * handlers, which log and raise matching public Action events, and Dispose detaches those same
 * seven handlers. The other public methods each send one fixed string, wrapped in
 * ParamEvent<string>, to the StateMachine of one looked-up node, either through ContextMarshaller
 * or directly. Every wrapper reads fields set during construction, so they all rely on
 * InitializeComponent having finished without throwing.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Subclasses can override the lifecycle hooks and the virtual click handlers. An override of a
	/// click handler that does not call the base method stops the matching public event from
	/// firing.
	/// </summary>
	public class PopupsPiggyBankPopupSaleViewBase : Node
	{
		/// <summary>
		/// One static logger, created from a fixed name string, serves every instance. The trace
		/// and info lines from all popups of this type appear under that single name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupSaleViewBase");

		/// <summary>
		/// Holds the node passed to the constructor, which is the one child this class adds to
		/// itself. Only _scene is searched directly beneath it.
		/// </summary>
		protected Node _root;
		public Node SceneRoot => _root;

		/// <summary>
		/// Every other lookup starts from _scene or from a node found under it, so a missing
		/// "scene" node fails construction before any other name is tried.
		/// </summary>
		protected Node _scene;
		public Node Scene => _scene;

		/// <summary>
		/// Each ButtonNode field pairs with a public Action event. The event fires only through the
		/// matching On...Clicked handler that InitializeComponent subscribes, never straight from
		/// the button.
		/// </summary>
		protected ButtonNode _next;
		public ButtonNode Next => _next;
		public event Action nextClicked;

		protected ButtonNode _back;
		public ButtonNode Back => _back;
		public event Action backClicked;

		/// <summary>
		/// Receives the page_page_1_0 and page_page_0 wrapper events. No other code here touches
		/// it.
		/// </summary>
		protected Node _page;
		public Node Page => _page;

		/// <summary>
		/// No code in this class writes text into this node or the other BitmapTextNode fields;
		/// callers set their content through the exposed properties.
		/// </summary>
		protected BitmapTextNode _winCounterText;
		public BitmapTextNode WinCounterText => _winCounterText;

		/// <summary>
		/// PigBtn has a click event but no state wrapper methods, unlike next, back and BuyBtn.
		/// </summary>
		protected ButtonNode _pigBtn;
		public ButtonNode PigBtn => _pigBtn;
		public event Action PigBtnClicked;

		protected Node _fullIndicator;
		public Node FullIndicator => _fullIndicator;

		protected Node _tapTip;
		public Node TapTip => _tapTip;

		/// <summary>
		/// Search base for OldPriceText, CloseInfoBtn, boostersController, LoyaltyPoints, winText,
		/// BuyBtn, CloseBtn and InfoBtn. It must be found before any of them, which the lookup
		/// order in InitializeComponent keeps.
		/// </summary>
		protected Node _content;
		public Node Content => _content;

		protected BitmapTextNode _oldPriceText;
		public BitmapTextNode OldPriceText => _oldPriceText;

		protected ButtonNode _closeInfoBtn;
		public ButtonNode CloseInfoBtn => _closeInfoBtn;
		public event Action CloseInfoBtnClicked;

		/// <summary>
		/// Serves as the search base for both booster holders and also receives the two_booster,
		/// one_booster and coins events.
		/// </summary>
		protected Node _boostersController;
		public Node BoostersController => _boostersController;

		/// <summary>
		/// Both holders are searched beneath _boostersController, not _content, so they must be
		/// descendants of that node in the scene.
		/// </summary>
		protected Node _boosterHolder_1;
		public Node BoosterHolder_1 => _boosterHolder_1;

		protected Node _boosterHolder;
		public Node BoosterHolder => _boosterHolder;

		protected BitmapTextNode _loyaltyPoints;
		public BitmapTextNode LoyaltyPoints => _loyaltyPoints;

		protected BitmapTextNode _winText;
		public BitmapTextNode WinText => _winText;

		protected ButtonNode _buyBtn;
		public ButtonNode BuyBtn => _buyBtn;
		public event Action BuyBtnClicked;

		/// <summary>
		/// Searched beneath _buyBtn, so the price label must sit inside the BuyBtn node's subtree.
		/// </summary>
		protected BitmapTextNode _priceText;
		public BitmapTextNode PriceText => _priceText;

		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn => _closeBtn;
		public event Action CloseBtnClicked;

		protected ButtonNode _infoBtn;
		public ButtonNode InfoBtn => _infoBtn;
		public event Action InfoBtnClicked;

		/// <summary>
		/// Looked up under _scene and exposed, but no wrapper or handler in this class drives it.
		/// </summary>
		protected ProgressBarNode _piggyProgress;
		public ProgressBarNode PiggyProgress => _piggyProgress;

		/// <summary>
		/// A plain Node with no click wiring or wrapper; it is only located and exposed.
		/// </summary>
		protected Node _piggyBankTouch;
		public Node PiggyBankTouch => _piggyBankTouch;

		/// <summary>
		/// root is dereferenced for Game and ContentManager before the body runs, so a null root
		/// throws before anything is logged.
		/// </summary>
		public PopupsPiggyBankPopupSaleViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{


			Log.Trace("Constructor");

			// Copies the root's bounds so this wrapper reports the same rectangle as the scene it
			// hosts.
			BoundingRect = root.BoundingRect;
			// Attaches root before the lookups. The lookups themselves search from root and do not
			// depend on this attachment.
			AddChild(root);
			// Runs last. If any named node is missing, the exception leaves the constructor and no
			// instance is returned to the caller.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs and defers to the base class. Overrides should still call base.OnInitialize so
		/// the Node lifecycle continues.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it logs, then calls the base. Click handlers stay attached here
		/// and are removed only in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}


		#region State control wrappers



		/// <summary>
		/// Logs on the caller's side, then passes a lambda to ContextMarshaller.MarshalAsync with
		/// Game. The lambda reads _scene when it runs, not when it is queued, so it sees whatever
		/// the field holds at that moment.
		/// </summary>
		public void scene_info()
		{
			Log.Info("Sending event scene info");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
		}

		/// <summary>
		/// marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal. With
		/// false, the event is sent directly on the calling thread and nothing is logged, so the
		/// branches differ in logging as well as dispatch.
		/// </summary>
		public void scene_info_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene info");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
			}
		}

		/// <summary>
		/// Same pattern as scene_info, with only the event string changed. The strings are plain
		/// literals, so a mistyped name still compiles and is only sent as that text.
		/// </summary>
		public void scene_break_anim_0()
		{
			Log.Info("Sending event scene break_anim_0");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
		}

		public void scene_break_anim_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_0");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
			}
		}

		public void scene_break_anim_1()
		{
			Log.Info("Sending event scene break_anim_1");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
		}

		public void scene_break_anim_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_1");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
			}
		}

		/// <summary>
		/// break_auto, break_anim_0_auto and break_anim_1_auto are separate strings from break,
		/// break_anim_0 and break_anim_1. Each has its own wrapper pair.
		/// </summary>
		public void scene_break_auto()
		{
			Log.Info("Sending event scene break_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
		}

		public void scene_break_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
			}
		}

		/// <summary>
		/// Sends the bare "break" string. It is distinct from every break_ variant above and below.
		/// </summary>
		public void scene_break()
		{
			Log.Info("Sending event scene break");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break")));
		}

		public void scene_break_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break"));
			}
		}

		public void scene_break_anim_1_auto()
		{
			Log.Info("Sending event scene break_anim_1_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
		}

		public void scene_break_anim_1_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_1_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
			}
		}

		public void scene_break_anim_0_auto()
		{
			Log.Info("Sending event scene break_anim_0_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
		}

		public void scene_break_anim_0_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_0_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
			}
		}

		/// <summary>
		/// Sends "default" to the scene's state machine. The scene wrappers never send it
		/// automatically before or after any other event.
		/// </summary>
		public void scene_default()
		{
			Log.Info("Sending event scene default");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void scene_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene default");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// dis and up go to _next's StateMachine. back_dis and back_up send the same strings to
		/// _back's, so the two buttons are driven by separate calls.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// click_sound_play and click_sound_default appear on next, back, CloseInfoBtn, BuyBtn,
		/// CloseBtn and InfoBtn, each pair sent to that button's own state machine.
		/// </summary>
		public void next_click_sound_play()
		{
			Log.Info("Sending event next click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void next_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next click_sound_play");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void next_click_sound_default()
		{
			Log.Info("Sending event next click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void next_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next click_sound_default");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// back's wrappers match next's set: up, dis and the two click-sound events.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void back_click_sound_play()
		{
			Log.Info("Sending event back click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void back_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back click_sound_play");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void back_click_sound_default()
		{
			Log.Info("Sending event back click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void back_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back click_sound_default");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// The two page strings are page_1_0 and page_0, each sent as written to _page.
		/// </summary>
		public void page_page_1_0()
		{
			Log.Info("Sending event page page_1_0");
			ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
		}

		public void page_page_1_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page page_1_0");
				ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
			}
		}

		public void page_page_0()
		{
			Log.Info("Sending event page page_0");
			ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
		}

		public void page_page_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page page_0");
				ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
			}
		}

		/// <summary>
		/// show_indicator and hide_indicator are independent sends. Nothing here tracks which one
		/// was sent last, so repeated calls simply send the string again.
		/// </summary>
		public void FullIndicator_show_indicator()
		{
			Log.Info("Sending event FullIndicator show_indicator");
			ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
		}

		public void FullIndicator_show_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FullIndicator show_indicator");
				ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
			}
			else
			{
				_fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
			}
		}

		public void FullIndicator_hide_indicator()
		{
			Log.Info("Sending event FullIndicator hide_indicator");
			ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
		}

		public void FullIndicator_hide_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FullIndicator hide_indicator");
				ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
			}
			else
			{
				_fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
			}
		}

		/// <summary>
		/// tapTipHide and tapTipShow follow the same pattern on _tapTip. As with the indicator, no
		/// visibility state is kept in this class.
		/// </summary>
		public void tapTip_tapTipHide()
		{
			Log.Info("Sending event tapTip tapTipHide");
			ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")));
		}

		public void tapTip_tapTipHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tapTip tapTipHide");
				ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")));
			}
			else
			{
				_tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"));
			}
		}

		public void tapTip_tapTipShow()
		{
			Log.Info("Sending event tapTip tapTipShow");
			ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")));
		}

		public void tapTip_tapTipShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tapTip tapTipShow");
				ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")));
			}
			else
			{
				_tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"));
			}
		}

		/// <summary>
		/// Only the two click-sound events exist for CloseInfoBtn. Its click itself is forwarded
		/// through OnCloseInfoBtnClicked.
		/// </summary>
		public void CloseInfoBtn_click_sound_play()
		{
			Log.Info("Sending event CloseInfoBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseInfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseInfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseInfoBtn_click_sound_default()
		{
			Log.Info("Sending event CloseInfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseInfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseInfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// two_booster, one_booster and coins all target _boostersController, the same node that
		/// parents both booster holders.
		/// </summary>
		public void boostersController_two_booster()
		{
			Log.Info("Sending event boostersController two_booster");
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
		}

		public void boostersController_two_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController two_booster");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
			}
			else
			{
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"));
			}
		}

		public void boostersController_one_booster()
		{
			Log.Info("Sending event boostersController one_booster");
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}

		public void boostersController_one_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController one_booster");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			}
			else
			{
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}

		public void boostersController_coins()
		{
			Log.Info("Sending event boostersController coins");
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void boostersController_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController coins");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// BuyBtn has up and hide plus the click sounds. It is the only button here with a hide
		/// wrapper.
		/// </summary>
		public void BuyBtn_up()
		{
			Log.Info("Sending event BuyBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void BuyBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn up");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void BuyBtn_hide()
		{
			Log.Info("Sending event BuyBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void BuyBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn hide");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void BuyBtn_click_sound_play()
		{
			Log.Info("Sending event BuyBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void BuyBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void BuyBtn_click_sound_default()
		{
			Log.Info("Sending event BuyBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void BuyBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// CloseBtn and InfoBtn each get only the click-sound pair; their clicks reach callers
		/// through CloseBtnClicked and InfoBtnClicked.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void InfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void InfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		#endregion
		#region Pulse component events wirings

		/// <summary>
		/// Assigns fields in a fixed order, each lookup starting from an already-found parent:
		/// _root, then _scene, then _content, _boostersController or _buyBtn. Each failed lookup
		/// throws ViewVerificationException naming the field, so at most one missing name is
		/// reported per attempt. After all lookups succeed, it subscribes the seven click handlers.
		/// Renaming or moving a node in the scene asset, or changing a requested type such as
		/// ButtonNode, makes construction fail here.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			#region Nodes extraction from the scene
			_root = root;
			_scene = _root.BfSearch<Node>("scene");
			if (_scene == null) throw new ViewVerificationException("Can not find field _scene");

			_next = _scene.BfSearch<ButtonNode>("next");
			if (_next == null) throw new ViewVerificationException("Can not find field _next");

			_back = _scene.BfSearch<ButtonNode>("back");
			if (_back == null) throw new ViewVerificationException("Can not find field _back");

			_page = _scene.BfSearch<Node>("page");
			if (_page == null) throw new ViewVerificationException("Can not find field _page");

			_winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
			if (_winCounterText == null) throw new ViewVerificationException("Can not find field _winCounterText");

			_pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
			if (_pigBtn == null) throw new ViewVerificationException("Can not find field _pigBtn");

			_fullIndicator = _scene.BfSearch<Node>("FullIndicator");
			if (_fullIndicator == null) throw new ViewVerificationException("Can not find field _fullIndicator");

			_tapTip = _scene.BfSearch<Node>("tapTip");
			if (_tapTip == null) throw new ViewVerificationException("Can not find field _tapTip");

			_content = _scene.BfSearch<Node>("Content");
			if (_content == null) throw new ViewVerificationException("Can not find field _content");

			_oldPriceText = _content.BfSearch<BitmapTextNode>("OldPriceText");
			if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");

			_closeInfoBtn = _content.BfSearch<ButtonNode>("CloseInfoBtn");
			if (_closeInfoBtn == null) throw new ViewVerificationException("Can not find field _closeInfoBtn");

			_boostersController = _content.BfSearch<Node>("boostersController");
			if (_boostersController == null) throw new ViewVerificationException("Can not find field _boostersController");

			_boosterHolder_1 = _boostersController.BfSearch<Node>("boosterHolder_1");
			if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");

			_boosterHolder = _boostersController.BfSearch<Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

			_loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
			if (_loyaltyPoints == null) throw new ViewVerificationException("Can not find field _loyaltyPoints");

			_winText = _content.BfSearch<BitmapTextNode>("winText");
			if (_winText == null) throw new ViewVerificationException("Can not find field _winText");

			_buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

			_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
			if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");

			_closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

			_piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
			if (_piggyProgress == null) throw new ViewVerificationException("Can not find field _piggyProgress");

			_piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
			if (_piggyBankTouch == null) throw new ViewVerificationException("Can not find field _piggyBankTouch");

			#endregion

			_next.Clicked += OnnextClicked;
			_back.Clicked += OnbackClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// Logs, then raises nextClicked only when it has subscribers, so a click with no listeners
		/// is a logged no-op. Overrides replace this forwarding unless they call the base.
		/// </summary>
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
				nextClicked();
		}

		/// <summary>
		/// Same forwarding as OnnextClicked, for back and backClicked.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
				backClicked();
		}

		/// <summary>
		/// Forwards PigBtn clicks to PigBtnClicked. This is the only hook for that button in this
		/// class.
		/// </summary>
		protected virtual void OnPigBtnClicked()
		{
			Log.Info("PigBtnClicked");
			if (PigBtnClicked != null)
				PigBtnClicked();
		}

		/// <summary>
		/// Forwards CloseInfoBtn clicks. The click sound is not triggered here; callers use the
		/// CloseInfoBtn_click_sound_ wrappers separately.
		/// </summary>
		protected virtual void OnCloseInfoBtnClicked()
		{
			Log.Info("CloseInfoBtnClicked");
			if (CloseInfoBtnClicked != null)
				CloseInfoBtnClicked();
		}

		/// <summary>
		/// Forwards BuyBtn clicks to BuyBtnClicked without changing the button's state; BuyBtn_hide
		/// or BuyBtn_up must be called explicitly.
		/// </summary>
		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");
			if (BuyBtnClicked != null)
				BuyBtnClicked();
		}

		/// <summary>
		/// Forwards CloseBtn clicks to CloseBtnClicked. Closing the popup itself is left to
		/// subscribers.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}

		/// <summary>
		/// Forwards InfoBtn clicks to InfoBtnClicked. No page or scene event is sent automatically.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
				InfoBtnClicked();
		}


		/// <summary>
		/// Detaches exactly the seven handlers InitializeComponent attached, then calls the base.
		/// Public event subscribers are not cleared.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Each null check lets Dispose run even when a field was never assigned, for example
			// if a lookup failed before that button was found.
			if (_next != null)
				_next.Clicked -= OnnextClicked;
			if (_back != null)
				_back.Clicked -= OnbackClicked;
			if (_pigBtn != null)
				_pigBtn.Clicked -= OnPigBtnClicked;
			if (_closeInfoBtn != null)
				_closeInfoBtn.Clicked -= OnCloseInfoBtnClicked;
			if (_buyBtn != null)
				_buyBtn.Clicked -= OnBuyBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			if (_infoBtn != null)
				_infoBtn.Clicked -= OnInfoBtnClicked;
			// Called after the unsubscribes, so the buttons no longer reach these handlers while
			// the base class tears the node down.
			base.Dispose(disposing);
		}

		#endregion
	}
}
