/*
 * Binds a scene node tree passed in at construction to named fields, exposes them through
 * read-only properties, and turns button clicks and state-machine events into plain C# calls. The
 * constructor attaches the root as a child, then InitializeComponent looks up every named node
 * under its expected parent, throwing ViewVerificationException at the first one missing, and
 * subscribes to the five buttons' Clicked events only after every lookup has succeeded. Each pair
 * of send methods delivers one fixed string event to one node's StateMachine, either through
 * ContextMarshaller with this node's Game or directly on the calling thread. Clicks pass from a
 * button's Clicked event through a virtual On…Clicked handler to the matching public event, and
 * Dispose removes those handlers before calling the base Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Pulse;
using MetroLog;
using Pulse.Internal;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Common;
using Solrivex.Shared;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Common.Network;
using Solrivex.Common.Payments;
namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
   /// <summary>
   /// Subclasses get the looked-up nodes through protected fields and can override the On…Clicked
   /// handlers. An override that does not call the base handler stops the matching public event
   /// from being raised, because the base handler is the only place in this class that raises it.
   /// </summary>
   public class FantasticRacePiggyfeaturePiggyMainViewBase : Node
   {
         /// <summary>
         /// Holds the constructor's root argument. Every other field is found by searching down
         /// from here through _modes, so a root without a Modes node fails on the first lookup.
         /// </summary>
         protected Node _root;
         /// <summary>
         /// Parent for most lookups, so it is found first. Nearly every later search starts from it
         /// or from a node found under it, and it also owns the state machine that the Modes_ send
         /// methods target.
         /// </summary>
         protected Node _modes;
         /// <summary>
         /// The amount_0 to amount_4 and itemHolder_0 to itemHolder_4 fields below are searched
         /// from this node. The fields of the _gifts group use the same child names and are
         /// searched from _gifts, so the node each search starts from is the only thing that keeps
         /// the two sets apart.
         /// </summary>
         protected Node _giftsCollect;
         protected BitmapTextNode _giftsCollectamount_4;
         protected BitmapTextNode _giftsCollectamount_3;
         protected BitmapTextNode _giftsCollectamount_2;
         protected BitmapTextNode _giftsCollectamount_1;
         protected BitmapTextNode _giftsCollectamount_0;
         /// <summary>
         /// Amounts are declared from 4 down to 0 and holders from 0 up to 4. Nothing in this class
         /// pairs an amount field with a holder field, so code that fills slots has to match the
         /// indices itself.
         /// </summary>
         protected Node _giftsCollectitemHolder_0;
         protected Node _giftsCollectitemHolder_1;
         protected Node _giftsCollectitemHolder_2;
         protected Node _giftsCollectitemHolder_3;
         protected Node _giftsCollectitemHolder_4;
         protected ButtonNode _collectBtn;
         protected ButtonNode _pigBtn;
         /// <summary>
         /// Used here only as the target of the maxedOut_show and maxedOut_hide events. No child
         /// node or text is read from it.
         /// </summary>
         protected Node _maxedOutStates;
         protected Node _gifts;
         /// <summary>
         /// Found by searching for the node name toturialTooltip under _gifts. The scene must use
         /// that exact string; the field name only appears in the exception message.
         /// </summary>
         protected Node _toturialTooltip;
         protected BitmapTextNode _giftsamount_4;
         protected BitmapTextNode _giftsamount_3;
         protected BitmapTextNode _giftsamount_2;
         protected Node _giftsitemHolder_4;
         protected BitmapTextNode _giftsamount_1;
         protected Node _giftsitemHolder_3;
         protected Node _giftsitemHolder_2;
         protected BitmapTextNode _giftsamount_0;
         protected Node _giftsitemHolder_1;
         protected Node _giftsitemHolder_0;
         /// <summary>
         /// Each multiplier flag state node has its own multiplierFlagText child. All five text
         /// fields use that one child name and are told apart only because each search starts from
         /// its own flag node.
         /// </summary>
         protected Node _multiplierFlagStates_0;
         protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
         protected Node _multiplierFlagStates_1;
         protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
         protected Node _multiplierFlagStates_2;
         protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
         protected Node _multiplierFlagStates_3;
         protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
         protected Node _multiplierFlagStates_4;
         protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
         /// <summary>
         /// _closeBtn, _infoBtn, _collectBtn, _pigBtn and _buyBtn are the five buttons whose
         /// Clicked events are hooked. _pigBtn is the only button with no send methods in this
         /// class; it is used only for its click.
         /// </summary>
         protected ButtonNode _closeBtn;
         protected ButtonNode _infoBtn;
         protected BitmapTextNode _loyaltyPointsText;
         /// <summary>
         /// _buyBtn is both a clickable button and the parent under which _saleBadgeStates and
         /// _priceText are searched. It must therefore be found before either of them.
         /// </summary>
         protected ButtonNode _buyBtn;
         /// <summary>
         /// _oldPriceText is searched under this badge node, not directly under _buyBtn. That
         /// places the old price inside the badge that receives the sale_show and sale_hide events.
         /// </summary>
         protected Node _saleBadgeStates;
         protected BitmapTextNode _oldPriceText;
         protected BitmapTextNode _priceText;
      /// <summary>
      /// A single static logger is shared by every instance and named after this class. The
      /// constructor, lifecycle overrides and Dispose log at trace level, while event sends and
      /// clicks log at info level.
      /// </summary>
      private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePiggyfeaturePiggyMainViewBase");
      /// <summary>
      /// Each getter returns the object its field holds and has no setter. Callers can change a
      /// node's state but cannot change which node a property returns; subclasses can, because the
      /// fields are protected.
      /// </summary>
      public Node SceneRoot => _root;
      public Node Modes => _modes;
      public Node GiftsCollect => _giftsCollect;
      public BitmapTextNode GiftsCollectamount_4 => _giftsCollectamount_4;
      public BitmapTextNode GiftsCollectamount_3 => _giftsCollectamount_3;
      public BitmapTextNode GiftsCollectamount_2 => _giftsCollectamount_2;
      public BitmapTextNode GiftsCollectamount_1 => _giftsCollectamount_1;
      public BitmapTextNode GiftsCollectamount_0 => _giftsCollectamount_0;
      public Node GiftsCollectitemHolder_0 => _giftsCollectitemHolder_0;
      public Node GiftsCollectitemHolder_1 => _giftsCollectitemHolder_1;
      public Node GiftsCollectitemHolder_2 => _giftsCollectitemHolder_2;
      public Node GiftsCollectitemHolder_3 => _giftsCollectitemHolder_3;
      public Node GiftsCollectitemHolder_4 => _giftsCollectitemHolder_4;
      public ButtonNode CollectBtn => _collectBtn;
      public ButtonNode PigBtn => _pigBtn;
      public Node MaxedOutStates => _maxedOutStates;
      public Node Gifts => _gifts;
      public Node ToturialTooltip => _toturialTooltip;
      public BitmapTextNode Giftsamount_4 => _giftsamount_4;
      public BitmapTextNode Giftsamount_3 => _giftsamount_3;
      public BitmapTextNode Giftsamount_2 => _giftsamount_2;
      public Node GiftsitemHolder_4 => _giftsitemHolder_4;
      public BitmapTextNode Giftsamount_1 => _giftsamount_1;
      public Node GiftsitemHolder_3 => _giftsitemHolder_3;
      public Node GiftsitemHolder_2 => _giftsitemHolder_2;
      public BitmapTextNode Giftsamount_0 => _giftsamount_0;
      public Node GiftsitemHolder_1 => _giftsitemHolder_1;
      public Node GiftsitemHolder_0 => _giftsitemHolder_0;
      public Node MultiplierFlagStates_0 => _multiplierFlagStates_0;
      public BitmapTextNode MultiplierFlagStates_0multiplierFlagText => _multiplierFlagStates_0multiplierFlagText;
      public Node MultiplierFlagStates_1 => _multiplierFlagStates_1;
      public BitmapTextNode MultiplierFlagStates_1multiplierFlagText => _multiplierFlagStates_1multiplierFlagText;
      public Node MultiplierFlagStates_2 => _multiplierFlagStates_2;
      public BitmapTextNode MultiplierFlagStates_2multiplierFlagText => _multiplierFlagStates_2multiplierFlagText;
      public Node MultiplierFlagStates_3 => _multiplierFlagStates_3;
      public BitmapTextNode MultiplierFlagStates_3multiplierFlagText => _multiplierFlagStates_3multiplierFlagText;
      public Node MultiplierFlagStates_4 => _multiplierFlagStates_4;
      public BitmapTextNode MultiplierFlagStates_4multiplierFlagText => _multiplierFlagStates_4multiplierFlagText;
      public ButtonNode CloseBtn => _closeBtn;
      public ButtonNode InfoBtn => _infoBtn;
      public BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;
      public ButtonNode BuyBtn => _buyBtn;
      public Node SaleBadgeStates => _saleBadgeStates;
      public BitmapTextNode OldPriceText => _oldPriceText;
      public BitmapTextNode PriceText => _priceText;
      /// <summary>
      /// These events are raised only by the virtual On…Clicked handlers below, which
      /// InitializeComponent wires to the buttons' Clicked events as its last step. With no
      /// subscriber, a click is logged and has no other effect.
      /// </summary>
      public event System.Action collectBtnClicked;
      public event System.Action PigBtnClicked;
      public event System.Action closeBtnClicked;
      public event System.Action infoBtnClicked;
      public event System.Action BuyBtnClicked;
      /// <summary>
      /// root.Game and root.ContentManager are read in the base constructor call, before this body
      /// runs. A null root therefore throws NullReferenceException before anything is attached or
      /// logged.
      /// </summary>
      public FantasticRacePiggyfeaturePiggyMainViewBase( Node root) : base(root.Game, root.ContentManager)
      {
         Log.Trace("Constructor");
         // The bounds are copied from root once, at construction. This class does not copy later
         // changes to root's bounds.
         BoundingRect = root.BoundingRect;
         // root is added as a child before any lookup. If InitializeComponent then throws, root
         // has already been attached to this node.
         AddChild(root);
         // Runs last in the constructor. A missing or mistyped node makes the constructor throw
         // ViewVerificationException, and by then no Clicked handler has been subscribed.
         InitializeComponent(root);
      }

      /// <summary>
      /// Adds only a trace entry before calling the base. A subclass override that leaves out
      /// base.OnInitialize also leaves out this call and the base class's own initialization.
      /// </summary>
      protected override void OnInitialize()
      {
         Log.Trace("OnInitialize");
         base.OnInitialize();
      }

      /// <summary>
      /// Mirrors OnInitialize: a trace entry, then the base teardown. It does not touch the click
      /// subscriptions; Dispose removes those.
      /// </summary>
      protected override void OnDeinitialize()
      {
         Log.Trace("OnDeinitialize");
         base.OnDeinitialize();
      }
      /// <summary>
      /// Each step searches for one named node of a given type under a parent set by an earlier
      /// step and throws ViewVerificationException naming the field if the result is null. The
      /// order therefore follows the tree: _modes before its descendants, _gifts before its
      /// children, each multiplierFlagStates_N before its multiplierFlagText, _buyBtn before
      /// _saleBadgeStates and _priceText, and _saleBadgeStates before _oldPriceText. Moving a
      /// lookup above the step that sets its parent would dereference a null field. Clicked
      /// handlers are subscribed only after every lookup has succeeded, so a partly matched tree
      /// never has live button handlers.
      /// </summary>
      private void InitializeComponent( Node          root)
      {
      
         _root = root;
      
         _modes = _root.BfSearch<Node>(@"Modes");
      
         if (_modes == null) throw new ViewVerificationException($"Can not find field _modes");
      
         _giftsCollect = _modes.BfSearch<Node>("giftsCollect");
         if (_giftsCollect == null) throw new ViewVerificationException($"Can not find field _giftsCollect");
      
         _giftsCollectamount_4 = _giftsCollect.BfSearch<BitmapTextNode>(@"amount_4");
      
         if (_giftsCollectamount_4 == null) throw new ViewVerificationException($"Can not find field _giftsCollectamount_4");
      
         _giftsCollectamount_3 = _giftsCollect.BfSearch<BitmapTextNode>(@"amount_3");
      
         if (_giftsCollectamount_3 == null) throw new ViewVerificationException($"Can not find field _giftsCollectamount_3");
      
         _giftsCollectamount_2 = _giftsCollect.BfSearch<BitmapTextNode>(@"amount_2");
      
         if (_giftsCollectamount_2 == null) throw new ViewVerificationException($"Can not find field _giftsCollectamount_2");
      
         _giftsCollectamount_1 = _giftsCollect.BfSearch<BitmapTextNode>(@"amount_1");
      
         if (_giftsCollectamount_1 == null) throw new ViewVerificationException($"Can not find field _giftsCollectamount_1");
      
         _giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>(@"amount_0");
      
         if (_giftsCollectamount_0 == null) throw new ViewVerificationException($"Can not find field _giftsCollectamount_0");
      
         _giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>(@"itemHolder_0");
      
         if (_giftsCollectitemHolder_0 == null) throw new ViewVerificationException($"Can not find field _giftsCollectitemHolder_0");
      
         _giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Node>(@"itemHolder_1");
      
         if (_giftsCollectitemHolder_1 == null) throw new ViewVerificationException($"Can not find field _giftsCollectitemHolder_1");
      
         _giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Node>(@"itemHolder_2");
      
         if (_giftsCollectitemHolder_2 == null) throw new ViewVerificationException($"Can not find field _giftsCollectitemHolder_2");
      
         _giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Node>(@"itemHolder_3");
      
         if (_giftsCollectitemHolder_3 == null) throw new ViewVerificationException($"Can not find field _giftsCollectitemHolder_3");
      
         _giftsCollectitemHolder_4 = _giftsCollect.BfSearch<Node>(@"itemHolder_4");
      
         if (_giftsCollectitemHolder_4 == null) throw new ViewVerificationException($"Can not find field _giftsCollectitemHolder_4");
      
         _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
         if (_collectBtn == null) throw new ViewVerificationException($"Can not find field _collectBtn");
      
         _pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");
         if (_pigBtn == null) throw new ViewVerificationException($"Can not find field _pigBtn");
      
         _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
         if (_maxedOutStates == null) throw new ViewVerificationException($"Can not find field _maxedOutStates");
      
         _gifts = _modes.BfSearch<Node>("gifts");
         if (_gifts == null) throw new ViewVerificationException($"Can not find field _gifts");
      
         _toturialTooltip = _gifts.BfSearch<Node>(@"toturialTooltip");
      
         if (_toturialTooltip == null) throw new ViewVerificationException($"Can not find field _toturialTooltip");
      
         _giftsamount_4 = _gifts.BfSearch<BitmapTextNode>(@"amount_4");
      
         if (_giftsamount_4 == null) throw new ViewVerificationException($"Can not find field _giftsamount_4");
      
         _giftsamount_3 = _gifts.BfSearch<BitmapTextNode>(@"amount_3");
      
         if (_giftsamount_3 == null) throw new ViewVerificationException($"Can not find field _giftsamount_3");
      
         _giftsamount_2 = _gifts.BfSearch<BitmapTextNode>(@"amount_2");
      
         if (_giftsamount_2 == null) throw new ViewVerificationException($"Can not find field _giftsamount_2");
      
         _giftsitemHolder_4 = _gifts.BfSearch<Node>(@"itemHolder_4");
      
         if (_giftsitemHolder_4 == null) throw new ViewVerificationException($"Can not find field _giftsitemHolder_4");
      
         _giftsamount_1 = _gifts.BfSearch<BitmapTextNode>(@"amount_1");
      
         if (_giftsamount_1 == null) throw new ViewVerificationException($"Can not find field _giftsamount_1");
      
         _giftsitemHolder_3 = _gifts.BfSearch<Node>(@"itemHolder_3");
      
         if (_giftsitemHolder_3 == null) throw new ViewVerificationException($"Can not find field _giftsitemHolder_3");
      
         _giftsitemHolder_2 = _gifts.BfSearch<Node>(@"itemHolder_2");
      
         if (_giftsitemHolder_2 == null) throw new ViewVerificationException($"Can not find field _giftsitemHolder_2");
      
         _giftsamount_0 = _gifts.BfSearch<BitmapTextNode>(@"amount_0");
      
         if (_giftsamount_0 == null) throw new ViewVerificationException($"Can not find field _giftsamount_0");
      
         _giftsitemHolder_1 = _gifts.BfSearch<Node>(@"itemHolder_1");
      
         if (_giftsitemHolder_1 == null) throw new ViewVerificationException($"Can not find field _giftsitemHolder_1");
      
         _giftsitemHolder_0 = _gifts.BfSearch<Node>(@"itemHolder_0");
      
         if (_giftsitemHolder_0 == null) throw new ViewVerificationException($"Can not find field _giftsitemHolder_0");
      
         _multiplierFlagStates_0 = _gifts.BfSearch<Node>(@"multiplierFlagStates_0");
      
         if (_multiplierFlagStates_0 == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_0");
      
         _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>(@"multiplierFlagText");
      
         if (_multiplierFlagStates_0multiplierFlagText == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_0multiplierFlagText");
      
         _multiplierFlagStates_1 = _gifts.BfSearch<Node>(@"multiplierFlagStates_1");
      
         if (_multiplierFlagStates_1 == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_1");
      
         _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>(@"multiplierFlagText");
      
         if (_multiplierFlagStates_1multiplierFlagText == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_1multiplierFlagText");
      
         _multiplierFlagStates_2 = _gifts.BfSearch<Node>(@"multiplierFlagStates_2");
      
         if (_multiplierFlagStates_2 == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_2");
      
         _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>(@"multiplierFlagText");
      
         if (_multiplierFlagStates_2multiplierFlagText == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_2multiplierFlagText");
      
         _multiplierFlagStates_3 = _gifts.BfSearch<Node>(@"multiplierFlagStates_3");
      
         if (_multiplierFlagStates_3 == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_3");
      
         _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>(@"multiplierFlagText");
      
         if (_multiplierFlagStates_3multiplierFlagText == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_3multiplierFlagText");
      
         _multiplierFlagStates_4 = _gifts.BfSearch<Node>(@"multiplierFlagStates_4");
      
         if (_multiplierFlagStates_4 == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_4");
      
         _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>(@"multiplierFlagText");
      
         if (_multiplierFlagStates_4multiplierFlagText == null) throw new ViewVerificationException($"Can not find field _multiplierFlagStates_4multiplierFlagText");
      
         _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
         if (_closeBtn == null) throw new ViewVerificationException($"Can not find field _closeBtn");
      
         _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
         if (_infoBtn == null) throw new ViewVerificationException($"Can not find field _infoBtn");
      
         _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>(@"LoyaltyPointsText");
      
         if (_loyaltyPointsText == null) throw new ViewVerificationException($"Can not find field _loyaltyPointsText");
      
         _buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");
         if (_buyBtn == null) throw new ViewVerificationException($"Can not find field _buyBtn");
      
         _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
         if (_saleBadgeStates == null) throw new ViewVerificationException($"Can not find field _saleBadgeStates");
      
         _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>(@"OldPriceText");
      
         if (_oldPriceText == null) throw new ViewVerificationException($"Can not find field _oldPriceText");
      
         _priceText = _buyBtn.BfSearch<BitmapTextNode>(@"PriceText");
      
         if (_priceText == null) throw new ViewVerificationException($"Can not find field _priceText");
      
         _collectBtn.Clicked += OncollectBtnClicked;
         _pigBtn.Clicked += OnPigBtnClicked;
         _closeBtn.Clicked += OncloseBtnClicked;
         _infoBtn.Clicked += OninfoBtnClicked;
         _buyBtn.Clicked += OnBuyBtnClicked;
      }
      

      /// <summary>
      /// Sends break_anim_0 to the _modes state machine through ContextMarshaller.MarshalAsync with
      /// this node's Game. The lambda reads _modes when it runs, not when this method is called,
      /// and each call builds a new ParamEvent&lt;string&gt;.
      /// </summary>
      public void Modes_break_anim_0()
      {
         Log.Info("Sending event Modes break_anim_0");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
      }

      /// <summary>
      /// With marshal true, the default, it logs and goes through ContextMarshaller.Marshal instead
      /// of MarshalAsync. With marshal false it sends at once on the calling thread and logs
      /// nothing. Every _Sync method in this class has this same shape, differing only in target
      /// node and event string.
      /// </summary>
      public void Modes_break_anim_0_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break_anim_0");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
         }
         else
         {
            // No ContextMarshaller call is made here, so the caller's thread is the one that
            // reaches the state machine.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
         }
      }

      /// <summary>
      /// break_anim_1 goes to the same _modes state machine as break_anim_0. This class does not
      /// track which of the two was sent last.
      /// </summary>
      public void Modes_break_anim_1()
      {
         Log.Info("Sending event Modes break_anim_1");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
      }

      /// <summary>
      /// Same marshal rules as the other _Sync methods; passing false sends break_anim_1 directly
      /// and logs nothing.
      /// </summary>
      public void Modes_break_anim_1_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break_anim_1");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
         }
      }

      /// <summary>
      /// break_auto and the _auto variants further down go to the same _modes state machine as
      /// break and break_anim_N. Each is sent as its own string, and this class imposes no order
      /// among them.
      /// </summary>
      public void Modes_break_auto()
      {
         Log.Info("Sending event Modes break_auto");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
      }

      public void Modes_break_auto_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break_auto");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
         }
      }

      /// <summary>
      /// Sends the bare break string. Like every sender here, it ignores any result SendEvent may
      /// return and does not report whether the state machine acted on the event.
      /// </summary>
      public void Modes_break()
      {
         Log.Info("Sending event Modes break");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
      }

      public void Modes_break_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break"));
         }
      }

      /// <summary>
      /// break_anim_1_auto pairs by name with break_anim_1 above. Both are plain strings to this
      /// class, so it relates them only by name.
      /// </summary>
      public void Modes_break_anim_1_auto()
      {
         Log.Info("Sending event Modes break_anim_1_auto");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
      }

      public void Modes_break_anim_1_auto_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break_anim_1_auto");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
         }
      }

      /// <summary>
      /// Sends break_anim_0_auto through MarshalAsync with the same lambda pattern as the other
      /// _modes senders.
      /// </summary>
      public void Modes_break_anim_0_auto()
      {
         Log.Info("Sending event Modes break_anim_0_auto");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
      }

      public void Modes_break_anim_0_auto_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes break_anim_0_auto");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
         }
      }

      /// <summary>
      /// default is sent to _modes here. giftsCollect and gifts each have their own gifts_default
      /// string below, and none of these three calls sends the other two.
      /// </summary>
      public void Modes_default()
      {
         Log.Info("Sending event Modes default");
         ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }

      /// <summary>
      /// Calling Modes_default_Sync(false) updates _modes on the caller's thread without any log
      /// line, unlike the marshalled path.
      /// </summary>
      public void Modes_default_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes default");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
         }
      }

      /// <summary>
      /// giftsCollect takes the strings gifts_1 to gifts_5 and gifts_default. The same six strings
      /// are sent to _gifts further down, each to that node's own StateMachine, so updating both
      /// groups takes two calls.
      /// </summary>
      public void giftsCollect_gifts_5()
      {
         Log.Info("Sending event giftsCollect gifts_5");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
      }

      /// <summary>
      /// Uses Marshal when marshal is true and a direct send otherwise. It targets _giftsCollect,
      /// not _gifts, despite the shared string.
      /// </summary>
      public void giftsCollect_gifts_5_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_5");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
         }
      }

      /// <summary>
      /// The number in the event name is part of a fixed string. No method takes a count, so a
      /// caller picking a gifts state from a number must map it to one of these methods itself.
      /// </summary>
      public void giftsCollect_gifts_4()
      {
         Log.Info("Sending event giftsCollect gifts_4");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
      }

      public void giftsCollect_gifts_4_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_4");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
         }
      }

      /// <summary>
      /// Sends gifts_3 to _giftsCollect; same pattern as the other giftsCollect senders.
      /// </summary>
      public void giftsCollect_gifts_3()
      {
         Log.Info("Sending event giftsCollect gifts_3");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
      }

      public void giftsCollect_gifts_3_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_3");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
         }
      }

      /// <summary>
      /// Sends gifts_2 to _giftsCollect through MarshalAsync.
      /// </summary>
      public void giftsCollect_gifts_2()
      {
         Log.Info("Sending event giftsCollect gifts_2");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
      }

      public void giftsCollect_gifts_2_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_2");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
         }
      }

      /// <summary>
      /// Sends gifts_1, the lowest numbered gifts string for _giftsCollect.
      /// </summary>
      public void giftsCollect_gifts_1()
      {
         Log.Info("Sending event giftsCollect gifts_1");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
      }

      public void giftsCollect_gifts_1_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_1");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
         }
      }

      /// <summary>
      /// gifts_default for the _giftsCollect state machine only; _gifts needs gifts_gifts_default.
      /// </summary>
      public void giftsCollect_gifts_default()
      {
         Log.Info("Sending event giftsCollect gifts_default");
         ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
      }

      public void giftsCollect_gifts_default_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event giftsCollect gifts_default");
            ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
         }
         else
         {
            _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
         }
      }

      /// <summary>
      /// spund_play and spund_stop go to the collect button's own StateMachine. They do not raise
      /// collectBtnClicked; only the button's Clicked event, routed through OncollectBtnClicked,
      /// does that.
      /// </summary>
      public void collectBtn_spund_play()
      {
         Log.Info("Sending event collectBtn spund_play");
         ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
      }

      public void collectBtn_spund_play_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event collectBtn spund_play");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
         }
         else
         {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
         }
      }

      /// <summary>
      /// Sends spund_stop to _collectBtn. Other buttons below accept the same string on their own
      /// state machines.
      /// </summary>
      public void collectBtn_spund_stop()
      {
         Log.Info("Sending event collectBtn spund_stop");
         ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
      }

      public void collectBtn_spund_stop_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event collectBtn spund_stop");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
         }
         else
         {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
         }
      }

      /// <summary>
      /// maxedOut_show and maxedOut_hide are the only strings this class sends to _maxedOutStates.
      /// </summary>
      public void maxedOutStates_maxedOut_show()
      {
         Log.Info("Sending event maxedOutStates maxedOut_show");
         ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
      }

      public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
         }
         else
         {
            _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
         }
      }

      /// <summary>
      /// Sends maxedOut_hide through MarshalAsync; the _Sync variant below offers the direct path.
      /// </summary>
      public void maxedOutStates_maxedOut_hide()
      {
         Log.Info("Sending event maxedOutStates maxedOut_hide");
         ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
      }

      public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
         }
         else
         {
            _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
         }
      }

      /// <summary>
      /// These six senders mirror the giftsCollect group string for string but target _gifts, the
      /// parent of the tooltip and multiplier flag nodes.
      /// </summary>
      public void gifts_gifts_5()
      {
         Log.Info("Sending event gifts gifts_5");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
      }

      public void gifts_gifts_5_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_5");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
         }
      }

      /// <summary>
      /// Sends gifts_4 to _gifts through MarshalAsync with this node's Game.
      /// </summary>
      public void gifts_gifts_4()
      {
         Log.Info("Sending event gifts gifts_4");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
      }

      public void gifts_gifts_4_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_4");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
         }
      }

      /// <summary>
      /// Sends gifts_3 to _gifts.
      /// </summary>
      public void gifts_gifts_3()
      {
         Log.Info("Sending event gifts gifts_3");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
      }

      public void gifts_gifts_3_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_3");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
         }
      }

      /// <summary>
      /// Sends gifts_2 to _gifts.
      /// </summary>
      public void gifts_gifts_2()
      {
         Log.Info("Sending event gifts gifts_2");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
      }

      public void gifts_gifts_2_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_2");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
         }
      }

      /// <summary>
      /// Sends gifts_1 to _gifts.
      /// </summary>
      public void gifts_gifts_1()
      {
         Log.Info("Sending event gifts gifts_1");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
      }

      public void gifts_gifts_1_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_1");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
         }
      }

      /// <summary>
      /// gifts_default goes to _gifts here. Sending it does not send gifts_default to
      /// _giftsCollect.
      /// </summary>
      public void gifts_gifts_default()
      {
         Log.Info("Sending event gifts gifts_default");
         ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
      }

      public void gifts_gifts_default_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event gifts gifts_default");
            ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
         }
         else
         {
            _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
         }
      }

      /// <summary>
      /// The tooltip node takes three strings: tooltip_hide, tooltip_show and tooltip_empty. Each
      /// has an async sender and a _Sync sender.
      /// </summary>
      public void toturialTooltip_tooltip_hide()
      {
         Log.Info("Sending event toturialTooltip tooltip_hide");
         ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
      }

      public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event toturialTooltip tooltip_hide");
            ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
         }
         else
         {
            _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
         }
      }

      /// <summary>
      /// Sends tooltip_show to the tooltip found under _gifts.
      /// </summary>
      public void toturialTooltip_tooltip_show()
      {
         Log.Info("Sending event toturialTooltip tooltip_show");
         ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
      }

      public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event toturialTooltip tooltip_show");
            ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
         }
         else
         {
            _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
         }
      }

      /// <summary>
      /// tooltip_empty is a separate string from tooltip_hide, and this class sends exactly the one
      /// requested.
      /// </summary>
      public void toturialTooltip_tooltip_empty()
      {
         Log.Info("Sending event toturialTooltip tooltip_empty");
         ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
      }

      public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event toturialTooltip tooltip_empty");
            ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
         }
         else
         {
            _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
         }
      }

      /// <summary>
      /// Each flag index from 0 to 4 has its own show and hide pair. No method takes an index, so a
      /// caller choosing a flag by number must pick the matching method itself.
      /// </summary>
      public void multiplierFlagStates_0_flag_show()
      {
         Log.Info("Sending event multiplierFlagStates_0 flag_show");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
      }

      /// <summary>
      /// Marshal rules as elsewhere; false sends flag_show to flag 0 directly and logs nothing.
      /// </summary>
      public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
         }
         else
         {
            _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
         }
      }

      /// <summary>
      /// Sends flag_hide to flag 0 only; the other four flags are unaffected by this call.
      /// </summary>
      public void multiplierFlagStates_0_flag_hide()
      {
         Log.Info("Sending event multiplierFlagStates_0 flag_hide");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
      }

      public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
         }
         else
         {
            _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
         }
      }

      /// <summary>
      /// Sends flag_show to _multiplierFlagStates_1, the same string the other flag nodes accept.
      /// </summary>
      public void multiplierFlagStates_1_flag_show()
      {
         Log.Info("Sending event multiplierFlagStates_1 flag_show");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
      }

      public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
         }
         else
         {
            _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
         }
      }

      public void multiplierFlagStates_1_flag_hide()
      {
         Log.Info("Sending event multiplierFlagStates_1 flag_hide");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
      }

      public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
         }
         else
         {
            _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
         }
      }

      /// <summary>
      /// Sends flag_show to _multiplierFlagStates_2.
      /// </summary>
      public void multiplierFlagStates_2_flag_show()
      {
         Log.Info("Sending event multiplierFlagStates_2 flag_show");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
      }

      public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
         }
         else
         {
            _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
         }
      }

      public void multiplierFlagStates_2_flag_hide()
      {
         Log.Info("Sending event multiplierFlagStates_2 flag_hide");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
      }

      public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
         }
         else
         {
            _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
         }
      }

      /// <summary>
      /// Sends flag_show to _multiplierFlagStates_3.
      /// </summary>
      public void multiplierFlagStates_3_flag_show()
      {
         Log.Info("Sending event multiplierFlagStates_3 flag_show");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
      }

      public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
         }
         else
         {
            _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
         }
      }

      public void multiplierFlagStates_3_flag_hide()
      {
         Log.Info("Sending event multiplierFlagStates_3 flag_hide");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
      }

      public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
         }
         else
         {
            _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
         }
      }

      /// <summary>
      /// Sends flag_show to _multiplierFlagStates_4, the last of the five flags.
      /// </summary>
      public void multiplierFlagStates_4_flag_show()
      {
         Log.Info("Sending event multiplierFlagStates_4 flag_show");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
      }

      public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_4 flag_show");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
         }
         else
         {
            _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
         }
      }

      /// <summary>
      /// Sends flag_hide to _multiplierFlagStates_4.
      /// </summary>
      public void multiplierFlagStates_4_flag_hide()
      {
         Log.Info("Sending event multiplierFlagStates_4 flag_hide");
         ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
      }

      public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event multiplierFlagStates_4 flag_hide");
            ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
         }
         else
         {
            _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
         }
      }

      /// <summary>
      /// dis and up go to the close button's state machine. This class keeps its Clicked
      /// subscription whichever string is sent, so whether clicks still arrive after dis depends on
      /// the button, not on this code.
      /// </summary>
      public void closeBtn_dis()
      {
         Log.Info("Sending event closeBtn dis");
         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }

      public void closeBtn_dis_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn dis");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         }
      }

      /// <summary>
      /// Sends up to _closeBtn. Like dis, it changes only the state machine and not the
      /// subscription.
      /// </summary>
      public void closeBtn_up()
      {
         Log.Info("Sending event closeBtn up");
         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }

      public void closeBtn_up_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
         }
      }

      /// <summary>
      /// Sends spund_play to _closeBtn; this does not raise closeBtnClicked.
      /// </summary>
      public void closeBtn_spund_play()
      {
         Log.Info("Sending event closeBtn spund_play");
         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
      }

      public void closeBtn_spund_play_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn spund_play");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
         }
      }

      /// <summary>
      /// Sends spund_stop to _closeBtn.
      /// </summary>
      public void closeBtn_spund_stop()
      {
         Log.Info("Sending event closeBtn spund_stop");
         ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
      }

      public void closeBtn_spund_stop_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn spund_stop");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
         }
      }

      /// <summary>
      /// The info button takes the same four strings as the close button (dis, up, spund_play,
      /// spund_stop), each sent to its own state machine.
      /// </summary>
      public void infoBtn_dis()
      {
         Log.Info("Sending event infoBtn dis");
         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }

      public void infoBtn_dis_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event infoBtn dis");
            ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
         }
         else
         {
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         }
      }

      public void infoBtn_up()
      {
         Log.Info("Sending event infoBtn up");
         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }

      public void infoBtn_up_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event infoBtn up");
            ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
         }
         else
         {
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
         }
      }

      /// <summary>
      /// Sends spund_play to _infoBtn through MarshalAsync.
      /// </summary>
      public void infoBtn_spund_play()
      {
         Log.Info("Sending event infoBtn spund_play");
         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
      }

      public void infoBtn_spund_play_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event infoBtn spund_play");
            ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
         }
         else
         {
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
         }
      }

      /// <summary>
      /// Sends spund_stop to _infoBtn.
      /// </summary>
      public void infoBtn_spund_stop()
      {
         Log.Info("Sending event infoBtn spund_stop");
         ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
      }

      public void infoBtn_spund_stop_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event infoBtn spund_stop");
            ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
         }
         else
         {
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
         }
      }

      /// <summary>
      /// The buy button has only spund_play and spund_stop senders here, with no dis or up pair
      /// like the close and info buttons.
      /// </summary>
      public void BuyBtn_spund_play()
      {
         Log.Info("Sending event BuyBtn spund_play");
         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
      }

      public void BuyBtn_spund_play_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BuyBtn spund_play");
            ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
         }
         else
         {
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
         }
      }

      /// <summary>
      /// Sends spund_stop to _buyBtn.
      /// </summary>
      public void BuyBtn_spund_stop()
      {
         Log.Info("Sending event BuyBtn spund_stop");
         ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
      }

      public void BuyBtn_spund_stop_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BuyBtn spund_stop");
            ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
         }
         else
         {
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
         }
      }

      /// <summary>
      /// sale_show and sale_hide target the badge under the buy button. The price text fields get
      /// no senders in this class, so setting their text is up to the caller.
      /// </summary>
      public void saleBadgeStates_sale_show()
      {
         Log.Info("Sending event saleBadgeStates sale_show");
         ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
      }

      public void saleBadgeStates_sale_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
         }
         else
         {
            _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
         }
      }

      /// <summary>
      /// Sends sale_hide to _saleBadgeStates; _oldPriceText stays in place under the badge either
      /// way.
      /// </summary>
      public void saleBadgeStates_sale_hide()
      {
         Log.Info("Sending event saleBadgeStates sale_hide");
         ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
      }

      public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
         }
         else
         {
            _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
         }
      }

      /// <summary>
      /// Wired to _collectBtn.Clicked at the end of InitializeComponent. It logs, then raises
      /// collectBtnClicked; the ?. call means having no subscriber is not an error.
      /// </summary>
      protected virtual void OncollectBtnClicked()
      {
         Log.Info("collectBtnClicked");
         collectBtnClicked?.Invoke();
      }

      /// <summary>
      /// Handles PigBtn's Clicked event; the only effect of a pig button click in this class is
      /// this log line and event.
      /// </summary>
      protected virtual void OnPigBtnClicked()
      {
         Log.Info("PigBtnClicked");
         PigBtnClicked?.Invoke();
      }

      /// <summary>
      /// Handles closeBtn's Clicked event. It raises closeBtnClicked but does not close or dispose
      /// anything itself.
      /// </summary>
      protected virtual void OncloseBtnClicked()
      {
         Log.Info("closeBtnClicked");
         closeBtnClicked?.Invoke();
      }

      /// <summary>
      /// Handles infoBtn's Clicked event; same log-then-raise pattern.
      /// </summary>
      protected virtual void OninfoBtnClicked()
      {
         Log.Info("infoBtnClicked");
         infoBtnClicked?.Invoke();
      }

      /// <summary>
      /// Handles BuyBtn's Clicked event and raises BuyBtnClicked. No purchase or price logic runs
      /// here.
      /// </summary>
      protected virtual void OnBuyBtnClicked()
      {
         Log.Info("BuyBtnClicked");
         BuyBtnClicked?.Invoke();
      }
      /// <summary>
      /// Detaches the five click handlers whatever the value of disposing, then calls the base
      /// Dispose. The null checks let it run when a button field was never set, for example after
      /// InitializeComponent threw before reaching that button.
      /// </summary>
      protected override void Dispose(bool disposing) 
      {
      
         Log.Trace("Dispose");
      
         if(!(_collectBtn is null)) _collectBtn.Clicked -= OncollectBtnClicked;
      
         if(!(_pigBtn is null)) _pigBtn.Clicked -= OnPigBtnClicked;
      
         if(!(_closeBtn is null)) _closeBtn.Clicked -= OncloseBtnClicked;
      
         if(!(_infoBtn is null)) _infoBtn.Clicked -= OninfoBtnClicked;
      
         if(!(_buyBtn is null)) _buyBtn.Clicked -= OnBuyBtnClicked;
      // Runs after the handlers are detached, so the base Dispose runs with none of this class's
      // click handlers still attached to the buttons.
      base.Dispose(disposing);
      }
   }
}
