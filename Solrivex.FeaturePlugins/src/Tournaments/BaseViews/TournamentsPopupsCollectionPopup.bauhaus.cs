/*
 * Wraps a loaded scene subtree in a node, finds its named child nodes once at construction and
 * exposes them as read-only properties. Each lookup that fails throws ViewVerificationException,
 * so a built instance always holds every node. For each named event on a node's StateMachine there
 * is a pair of methods: one hands the send to ContextMarshaller.MarshalAsync, the other to
 * ContextMarshaller.Marshal or, when asked, sends it directly. A click on the collect button
 * passes through a virtual handler to the public collectBtnClicked event, and Dispose detaches
 * that handler.
 */
using System;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using MetroLog;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
  /// <summary>
  /// Each node field is paired with a property that returns it. The fields are protected, so only
  /// subclasses can replace them after InitializeComponent has set them.
  /// </summary>
  public class TournamentsPopupsCollectionPopupViewBase : Node
  {
    /// <summary>
    /// The node passed to the constructor. It is added as this node's child, and every other field
    /// is found beneath it.
    /// </summary>
    protected Node _root;
    public Node SceneRoot => _root;
    /// <summary>
    /// Scope for every lookup except the three giftAmount text nodes, so soundStates, collectBtn,
    /// giftsStates and the gift nodes must all sit somewhere under the node named "Modes".
    /// </summary>
    protected Node _modes;
    public Node Modes => _modes;
    /// <summary>
    /// Its state machine takes only the two inbox_collect_sound events sent below, apart from the
    /// Modes machine's own events.
    /// </summary>
    protected Node _soundStates;
    public Node SoundStates => _soundStates;
    /// <summary>
    /// Found as a ButtonNode, not a plain Node, because InitializeComponent subscribes to its
    /// Clicked event.
    /// </summary>
    protected ButtonNode _collectBtn;
    public ButtonNode CollectBtn => _collectBtn;
    protected Node _giftsStates;
    public Node GiftsStates => _giftsStates;
    /// <summary>
    /// The Modes events below are numbered gift_1 to gift_3, while the text and holder nodes are
    /// numbered 0 to 2. The class itself links no event number to any node number.
    /// </summary>
    protected Node _giftTextStates_2;
    public Node GiftTextStates_2 => _giftTextStates_2;
    /// <summary>
    /// All three text nodes share the name giftAmount, so each is searched inside its own
    /// giftTextStates node and not under Modes.
    /// </summary>
    protected BitmapTextNode _giftTextStates_2giftAmount;
    public BitmapTextNode GiftTextStates_2giftAmount => _giftTextStates_2giftAmount;
    /// <summary>
    /// No event method in this class targets the holder nodes, so they are reached only through the
    /// GiftHolder properties.
    /// </summary>
    protected Node _giftHolder_2;
    public Node GiftHolder_2 => _giftHolder_2;
    protected Node _giftHolder_1;
    public Node GiftHolder_1 => _giftHolder_1;
    protected Node _giftHolder_0;
    public Node GiftHolder_0 => _giftHolder_0;
    protected Node _giftTextStates_1;
    public Node GiftTextStates_1 => _giftTextStates_1;
    protected BitmapTextNode _giftTextStates_1giftAmount;
    public BitmapTextNode GiftTextStates_1giftAmount => _giftTextStates_1giftAmount;
    protected Node _giftTextStates_0;
    public Node GiftTextStates_0 => _giftTextStates_0;
    protected BitmapTextNode _giftTextStates_0giftAmount;
    public BitmapTextNode GiftTextStates_0giftAmount => _giftTextStates_0giftAmount;

    /// <summary>
    /// Runs in a fixed order: the base takes the root's Game and ContentManager, the bounding rect
    /// is copied, the root is attached, then the nodes are resolved. If resolution throws, the
    /// constructor fails after the root has already been added as a child.
    /// </summary>
    public TournamentsPopupsCollectionPopupViewBase(Node root) : base(root.Game, root.ContentManager)
    {
  Log.Trace("Constructor");
      // Copied once here. Nothing in this class updates it if the root's rect changes later.
      BoundingRect = root.BoundingRect;

      AddChild(root);

      // Searches start from the root argument itself, so this call does not rely on the AddChild
      // above.
      InitializeComponent(root);
    }

    /// <summary>
    /// Only traces and defers to the base. A subclass that overrides this must still call
    /// base.OnInitialize.
    /// </summary>
    protected override void OnInitialize()
    {
  Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize: trace, then the base teardown. The click handler is detached in
    /// Dispose, not here.
    /// </summary>
    protected override void OnDeinitialize()
    {
  Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

  /// <summary>
  /// Each lookup is followed by a null check that throws ViewVerificationException naming the
  /// field. For example, a missing "giftTextStates_1" throws "Can not find field
  /// _giftTextStates_1", and every field after it stays null. The order matters because each
  /// giftAmount search uses the giftTextStates field resolved just before it. Clicked is subscribed
  /// last, so the handler is attached only when all thirteen lookups have succeeded.
  /// </summary>
  private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");
      if (_modes == null)
      throw new ViewVerificationException("Can not find field _modes");
      _soundStates = _modes.BfSearch<Node>("soundStates");
      if (_soundStates == null)
      throw new ViewVerificationException("Can not find field _soundStates");
      _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
      if (_collectBtn == null)
      throw new ViewVerificationException("Can not find field _collectBtn");
      _giftsStates = _modes.BfSearch<Node>("giftsStates");
      if (_giftsStates == null)
      throw new ViewVerificationException("Can not find field _giftsStates");
      _giftTextStates_2 = _modes.BfSearch<Node>("giftTextStates_2");
      if (_giftTextStates_2 == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_2");
      _giftTextStates_2giftAmount = _giftTextStates_2.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_2giftAmount == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
      _giftHolder_2 = _modes.BfSearch<Node>("giftHolder_2");
      if (_giftHolder_2 == null)
      throw new ViewVerificationException("Can not find field _giftHolder_2");
      _giftHolder_1 = _modes.BfSearch<Node>("giftHolder_1");
      if (_giftHolder_1 == null)
      throw new ViewVerificationException("Can not find field _giftHolder_1");
      _giftHolder_0 = _modes.BfSearch<Node>("giftHolder_0");
      if (_giftHolder_0 == null)
      throw new ViewVerificationException("Can not find field _giftHolder_0");
      _giftTextStates_1 = _modes.BfSearch<Node>("giftTextStates_1");
      if (_giftTextStates_1 == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_1");
      _giftTextStates_1giftAmount = _giftTextStates_1.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_1giftAmount == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
      _giftTextStates_0 = _modes.BfSearch<Node>("giftTextStates_0");
      if (_giftTextStates_0 == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_0");
      _giftTextStates_0giftAmount = _giftTextStates_0.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_0giftAmount == null)
      throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");

      _collectBtn.Clicked += OncollectBtnClicked;
    }

    /// <summary>
    /// This is the pattern for every parameterless event method: log, then pass a lambda to
    /// ContextMarshaller.MarshalAsync with Game. The lambda reads _modes and builds a new
    /// ParamEvent&lt;string&gt; only when the marshaller runs it, and this method does not wait for
    /// or inspect the send.
    /// </summary>
    public void Modes_hide_gift_3()
    {
      Log.Info("Sending event Modes hide_gift_3");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_3")));
    }
    /// <summary>
    /// This is the pattern for every _Sync method. With marshal true (the default) it logs and
    /// hands the send to ContextMarshaller.Marshal. With false it skips both the log and the
    /// marshaller, so SendEvent runs immediately on the caller's thread.
    /// </summary>
    public void Modes_hide_gift_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide_gift_3");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_3"));
      }
    }

    /// <summary>
    /// Sends anim_gift_3 to the same Modes machine. Which state it reaches depends on the machine's
    /// current state, not on anything in this class.
    /// </summary>
    public void Modes_anim_gift_3()
    {
      Log.Info("Sending event Modes anim_gift_3");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_3")));
    }
    public void Modes_anim_gift_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim_gift_3");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_3"));
      }
    }

    /// <summary>
    /// The show_gift events cover 1 to 3 and go to the Modes machine like the hide and anim events.
    /// </summary>
    public void Modes_show_gift_2()
    {
      Log.Info("Sending event Modes show_gift_2");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_2")));
    }
    public void Modes_show_gift_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show_gift_2");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_2"));
      }
    }

    /// <summary>
    /// Same as Modes_show_gift_2 but with the event string "show_gift_3".
    /// </summary>
    public void Modes_show_gift_3()
    {
      Log.Info("Sending event Modes show_gift_3");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_3")));
    }
    public void Modes_show_gift_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show_gift_3");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_3"));
      }
    }

    /// <summary>
    /// Same as the other show events, with the event string "show_gift_1".
    /// </summary>
    public void Modes_show_gift_1()
    {
      Log.Info("Sending event Modes show_gift_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_1")));
    }
    public void Modes_show_gift_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show_gift_1");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gift_1"));
      }
    }

    /// <summary>
    /// Like anim_gift_3, this sends its string unchanged to the Modes machine.
    /// </summary>
    public void Modes_anim_gift_2()
    {
      Log.Info("Sending event Modes anim_gift_2");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_2")));
    }
    public void Modes_anim_gift_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim_gift_2");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_2"));
      }
    }

    /// <summary>
    /// Each hide method differs from the others only in the number inside its event string.
    /// </summary>
    public void Modes_hide_gift_2()
    {
      Log.Info("Sending event Modes hide_gift_2");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_2")));
    }
    public void Modes_hide_gift_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide_gift_2");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_2"));
      }
    }

    /// <summary>
    /// hide_gift_1 completes the set of hide events for 1 to 3 on the Modes machine.
    /// </summary>
    public void Modes_hide_gift_1()
    {
      Log.Info("Sending event Modes hide_gift_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_1")));
    }
    public void Modes_hide_gift_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide_gift_1");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_gift_1"));
      }
    }

    /// <summary>
    /// anim_gift_1 is the last of the three anim events.
    /// </summary>
    public void Modes_anim_gift_1()
    {
      Log.Info("Sending event Modes anim_gift_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_1")));
    }
    public void Modes_anim_gift_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim_gift_1");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_1"));
      }
    }

    /// <summary>
    /// Sends "empty" to the Modes machine. It is the only Modes event without a gift number.
    /// </summary>
    public void Modes_empty()
    {
      Log.Info("Sending event Modes empty");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
    }
    public void Modes_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes empty");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
      }
    }

    /// <summary>
    /// Sent to the soundStates machine, not to Modes, so these sound events do not change the Modes
    /// state.
    /// </summary>
    public void soundStates_inbox_collect_sound_play()
    {
      Log.Info("Sending event soundStates inbox_collect_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_play")));
    }
    public void soundStates_inbox_collect_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event soundStates inbox_collect_sound_play");
        ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_play")));
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_play"));
      }
    }

    /// <summary>
    /// The stop counterpart. No check here prevents sending it before or without a play event.
    /// </summary>
    public void soundStates_inbox_collect_sound_stop()
    {
      Log.Info("Sending event soundStates inbox_collect_sound_stop");
      ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_stop")));
    }
    public void soundStates_inbox_collect_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event soundStates inbox_collect_sound_stop");
        ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_stop")));
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("inbox_collect_sound_stop"));
      }
    }

    /// <summary>
    /// Targets the button's own StateMachine. This is separate from the Clicked event wired in
    /// InitializeComponent, and sending it does not raise collectBtnClicked.
    /// </summary>
    public void collectBtn_play_sound()
    {
      Log.Info("Sending event collectBtn play_sound");
      ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }
    public void collectBtn_play_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event collectBtn play_sound");
        ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }
      else
      {
        _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
      }
    }

    /// <summary>
    /// The stop counterpart on the button's state machine.
    /// </summary>
    public void collectBtn_stop_sound()
    {
      Log.Info("Sending event collectBtn stop_sound");
      ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }
    public void collectBtn_stop_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event collectBtn stop_sound");
        ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    /// <summary>
    /// giftsStates takes two events, gift_last and gift_regular. Which one to send is up to the
    /// caller.
    /// </summary>
    public void giftsStates_gift_last()
    {
      Log.Info("Sending event giftsStates gift_last");
      ContextMarshaller.MarshalAsync(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last")));
    }
    public void giftsStates_gift_last_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftsStates gift_last");
        ContextMarshaller.Marshal(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last")));
      }
      else
      {
        _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last"));
      }
    }

    /// <summary>
    /// The other giftsStates event, paired with gift_last above.
    /// </summary>
    public void giftsStates_gift_regular()
    {
      Log.Info("Sending event giftsStates gift_regular");
      ContextMarshaller.MarshalAsync(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular")));
    }
    public void giftsStates_gift_regular_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftsStates gift_regular");
        ContextMarshaller.Marshal(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular")));
      }
      else
      {
        _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular"));
      }
    }

    /// <summary>
    /// Each giftTextStates node takes four events: text_itemGift and text_coins, plus an _anim form
    /// of each. The methods for indices 2, 1 and 0 differ only in the node they target.
    /// </summary>
    public void giftTextStates_2_text_itemGift_anim()
    {
      Log.Info("Sending event giftTextStates_2 text_itemGift_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
    }
    public void giftTextStates_2_text_itemGift_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_itemGift_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim"));
      }
    }

    /// <summary>
    /// The animated coins event for text node 2.
    /// </summary>
    public void giftTextStates_2_text_coins_anim()
    {
      Log.Info("Sending event giftTextStates_2 text_coins_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
    }
    public void giftTextStates_2_text_coins_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_coins_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim"));
      }
    }

    /// <summary>
    /// The non-animated item event for text node 2.
    /// </summary>
    public void giftTextStates_2_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_2 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }
    public void giftTextStates_2_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    /// <summary>
    /// The non-animated coins event for text node 2. This class sets no text on
    /// GiftTextStates_2giftAmount.
    /// </summary>
    public void giftTextStates_2_text_coins()
    {
      Log.Info("Sending event giftTextStates_2 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }
    public void giftTextStates_2_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    /// <summary>
    /// The same four events as node 2, sent to giftTextStates_1's state machine.
    /// </summary>
    public void giftTextStates_1_text_itemGift_anim()
    {
      Log.Info("Sending event giftTextStates_1 text_itemGift_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
    }
    public void giftTextStates_1_text_itemGift_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_itemGift_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim"));
      }
    }

    /// <summary>
    /// The animated coins event for text node 1.
    /// </summary>
    public void giftTextStates_1_text_coins_anim()
    {
      Log.Info("Sending event giftTextStates_1 text_coins_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
    }
    public void giftTextStates_1_text_coins_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_coins_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim"));
      }
    }

    /// <summary>
    /// The non-animated item event for text node 1.
    /// </summary>
    public void giftTextStates_1_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_1 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }
    public void giftTextStates_1_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    /// <summary>
    /// The non-animated coins event for text node 1.
    /// </summary>
    public void giftTextStates_1_text_coins()
    {
      Log.Info("Sending event giftTextStates_1 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }
    public void giftTextStates_1_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    /// <summary>
    /// The same four events again, sent to giftTextStates_0's state machine.
    /// </summary>
    public void giftTextStates_0_text_itemGift_anim()
    {
      Log.Info("Sending event giftTextStates_0 text_itemGift_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
    }
    public void giftTextStates_0_text_itemGift_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_itemGift_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift_anim"));
      }
    }

    /// <summary>
    /// The animated coins event for text node 0.
    /// </summary>
    public void giftTextStates_0_text_coins_anim()
    {
      Log.Info("Sending event giftTextStates_0 text_coins_anim");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
    }
    public void giftTextStates_0_text_coins_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_coins_anim");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins_anim"));
      }
    }

    /// <summary>
    /// The non-animated item event for text node 0.
    /// </summary>
    public void giftTextStates_0_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_0 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }
    public void giftTextStates_0_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    /// <summary>
    /// The coins event for text node 0, the last of the generated event pairs.
    /// </summary>
    public void giftTextStates_0_text_coins()
    {
      Log.Info("Sending event giftTextStates_0 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }
    public void giftTextStates_0_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    /// <summary>
    /// Raised with no arguments each time the collect button's Clicked fires, and only after
    /// InitializeComponent has subscribed the handler.
    /// </summary>
    public event Action collectBtnClicked;

    /// <summary>
    /// Virtual, so a subclass can react to the click. An override that does not call the base
    /// method stops collectBtnClicked from being raised.
    /// </summary>
    protected virtual void OncollectBtnClicked()
    {
      Log.Info("collectBtnClicked");
      // The null-conditional call reads the delegate once and does nothing when there are no
      // subscribers.
      collectBtnClicked?.Invoke();
    }

    /// <summary>
    /// Detaches the click handler before the base dispose, so the button no longer calls back into
    /// this object afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // The null check keeps Dispose from throwing if _collectBtn was never assigned.
      if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
      base.Dispose(disposing);
    }

    /// <summary>
    /// Static, so every instance writes to the same logger under the class name. It is initialised
    /// before any instance constructor uses it.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsCollectionPopupViewBase");
  }
}
