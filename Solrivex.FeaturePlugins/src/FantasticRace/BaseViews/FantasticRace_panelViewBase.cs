using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Xml.Serialization;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
  /// <summary>
  /// Base class for FantasticRace_panelView
  ///
  /// Node events:
  /// wordsBtnClicked
  /// arrowBtnClicked
  /// </summary>
  public class FantasticRace_panelViewBase : Node {
    /// <summary>
    /// A scene missing any expected widget makes this constructor throw, through
    /// InitializeComponent. The view then never exists half-wired.
    /// </summary>
    public FantasticRace_panelViewBase(Node root) : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");

      // The view takes over the scene root's bounds, so it covers the same area as the content it
      // wraps.
      BoundingRect = root.BoundingRect;
      // The scene root becomes a child of this view, so it is initialized, drawn and disposed
      // along with the view.
      AddChild(root);
    
      // initialize shortcut references to widgets
      InitializeComponent(root);

  
    }

    /// <summary>
    /// Adds only a trace entry. Initialization of the children is left to the base class.
    /// </summary>
    protected override void OnInitialize() {
      Log.Trace("OnInitialize");
      base.OnInitialize();
  
    }

    /// <summary>
    /// Adds only a trace entry before the base class deinitializes.
    /// </summary>
    protected override void OnDeinitialize() {
      Log.Trace("OnDeinitialize");

  
      base.OnDeinitialize();
    }

    /// <summary>
    /// Each lookup searches below the node found just before it, not from the root, so a parent
    /// must be found before its children. This is why the two "timerStates" nodes and the two
    /// "timerTxt" nodes get distinct references: one set is under timerBGStatesChallenge and the
    /// other under timerBGStates. The first name that cannot be found throws
    /// ViewVerificationException and ends the method. The Clicked handlers are attached last, so
    /// they are only attached once every widget has been found.
    /// </summary>
    private void InitializeComponent(Node root) {
      _root = root;
  

                                                                                                                                                                                                                                                                                                  _btnPanel = _root.BfSearch<Node>("btnPanel");
                      if (_btnPanel == null) throw new ViewVerificationException("Can not find field _btnPanel");
                                _tooltipPlaceholder = _btnPanel.BfSearch<Node>("tooltipPlaceholder");
                      if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
                                _holder = _btnPanel.BfSearch<Node>("holder");
                      if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
                                _tooltip = _btnPanel.BfSearch<Node>("tooltip");
                      if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
                                _tooltipTimer = _tooltip.BfSearch<BitmapTextNode>("tooltipTimer");
                      if (_tooltipTimer == null) throw new ViewVerificationException("Can not find field _tooltipTimer");
                                _btnAnim = _btnPanel.BfSearch<Node>("btnAnim");
                      if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
                                _wordsBtn = _btnPanel.BfSearch<ButtonNode>("wordsBtn");
                      if (_wordsBtn == null) throw new ViewVerificationException("Can not find field _wordsBtn");
                                _indicator = _wordsBtn.BfSearch<Node>("indicator");
                      if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
                                _value = _indicator.BfSearch<BitmapTextNode>("value");
                      if (_value == null) throw new ViewVerificationException("Can not find field _value");
                                _indicatorSwitcher = _wordsBtn.BfSearch<Node>("indicatorSwitcher");
                      if (_indicatorSwitcher == null) throw new ViewVerificationException("Can not find field _indicatorSwitcher");
                                _timerBGStatesChallenge = _indicatorSwitcher.BfSearch<Node>("timerBGStatesChallenge");
                      if (_timerBGStatesChallenge == null) throw new ViewVerificationException("Can not find field _timerBGStatesChallenge");
                                _timerBGStatesChallengetimerStates = _timerBGStatesChallenge.BfSearch<Node>("timerStates");
                      if (_timerBGStatesChallengetimerStates == null) throw new ViewVerificationException("Can not find field _timerBGStatesChallengetimerStates");
                                _timerBGStatesChallengetimerStatestimerTxt = _timerBGStatesChallengetimerStates.BfSearch<BitmapTextNode>("timerTxt");
                      if (_timerBGStatesChallengetimerStatestimerTxt == null) throw new ViewVerificationException("Can not find field _timerBGStatesChallengetimerStatestimerTxt");
                                _timerBGStates = _indicatorSwitcher.BfSearch<Node>("timerBGStates");
                      if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
                                _timerBGStatestimerStates = _timerBGStates.BfSearch<Node>("timerStates");
                      if (_timerBGStatestimerStates == null) throw new ViewVerificationException("Can not find field _timerBGStatestimerStates");
                                _timerBGStatestimerStatestimerTxt = _timerBGStatestimerStates.BfSearch<BitmapTextNode>("timerTxt");
                      if (_timerBGStatestimerStatestimerTxt == null) throw new ViewVerificationException("Can not find field _timerBGStatestimerStatestimerTxt");
                                _arrowBtn = _btnPanel.BfSearch<ButtonNode>("arrowBtn");
                      if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
      _wordsBtn.Clicked += OnwordsBtnClicked;
      _arrowBtn.Clicked += OnarrowBtnClicked;
    }

                                        /// <summary>
                                        /// Returns the scene root passed to the constructor, which
                                        /// is also this view's child.
                                        /// </summary>
                                        public Node SceneRoot {
      get { return _root; }
    }

                                        public Node BtnPanel {
      get { return _btnPanel; }
    }

                                        public Node TooltipPlaceholder {
      get { return _tooltipPlaceholder; }
    }

                                        public Node Holder {
      get { return _holder; }
    }

                                        public Node Tooltip {
      get { return _tooltip; }
    }

                                        public BitmapTextNode TooltipTimer {
      get { return _tooltipTimer; }
    }

                                        public Node BtnAnim {
      get { return _btnAnim; }
    }

                                        public ButtonNode WordsBtn {
      get { return _wordsBtn; }
    }

                                        public Node Indicator {
      get { return _indicator; }
    }

                                        public BitmapTextNode Value {
      get { return _value; }
    }

                                        public Node IndicatorSwitcher {
      get { return _indicatorSwitcher; }
    }

                                        public Node TimerBGStatesChallenge {
      get { return _timerBGStatesChallenge; }
    }

                                        public Node TimerBGStatesChallengetimerStates {
      get { return _timerBGStatesChallengetimerStates; }
    }

                                        /// <summary>
                                        /// Reads the timerTxt text node found under
                                        /// timerBGStatesChallenge.
                                        /// </summary>
                                        public BitmapTextNode TimerBGStatesChallengetimerStatestimerTxt {
      get { return _timerBGStatesChallengetimerStatestimerTxt; }
    }

                                        public Node TimerBGStates {
      get { return _timerBGStates; }
    }

                                        public Node TimerBGStatestimerStates {
      get { return _timerBGStatestimerStates; }
    }

                                        /// <summary>
                                        /// Reads the timerTxt text node found under timerBGStates.
                                        /// </summary>
                                        public BitmapTextNode TimerBGStatestimerStatestimerTxt {
      get { return _timerBGStatestimerStatestimerTxt; }
    }

                                        public ButtonNode ArrowBtn {
      get { return _arrowBtn; }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'minimize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_bonus() {
      Log.Info("Sending event btnPanel minimize_bonus");
      // MarshalAsync returns without waiting. The state machine receives the event later on the
      // Game's context, so the state has not necessarily changed when this method returns. The
      // same holds for every other method here without the _Sync suffix.
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'minimize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_bonus_Sync(bool marshal = true) {
      // With marshal left at true, the call waits until the event has been handled on the Game's
      // context. With false, the event is sent on the calling thread and nothing is logged. That
      // only fits a caller already running on the context that Marshal would otherwise switch to.
      // The same rule applies to every _Sync method below.
      if (marshal) {
        Log.Info("Sending event btnPanel minimize_bonus");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus")));
      } else {
        // This branch skips the Log.Info call made on the marshalled path, so unmarshalled sends
        // leave no trace in the log.
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'hide_anim_minimize' event to button state machine.
    /// </summary>
    public void btnPanel_hide_anim_minimize() {
      Log.Info("Sending event btnPanel hide_anim_minimize");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'hide_anim_minimize' event to button state machine.
    /// </summary>
    public void btnPanel_hide_anim_minimize_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel hide_anim_minimize");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'minimize' event to button state machine.
    /// </summary>
    public void btnPanel_minimize() {
      Log.Info("Sending event btnPanel minimize");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'minimize' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel minimize");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'minimize_to_minimize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_to_minimize_bonus() {
      Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'minimize_to_minimize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_to_minimize_bonus_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'maximize' event to button state machine.
    /// </summary>
    public void btnPanel_maximize() {
      Log.Info("Sending event btnPanel maximize");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'maximize' event to button state machine.
    /// </summary>
    public void btnPanel_maximize_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel maximize");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'hide_anim_maximize' event to button state machine.
    /// </summary>
    public void btnPanel_hide_anim_maximize() {
      Log.Info("Sending event btnPanel hide_anim_maximize");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'hide_anim_maximize' event to button state machine.
    /// </summary>
    public void btnPanel_hide_anim_maximize_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel hide_anim_maximize");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'maximize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_maximize_bonus() {
      Log.Info("Sending event btnPanel maximize_bonus");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'maximize_bonus' event to button state machine.
    /// </summary>
    public void btnPanel_maximize_bonus_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel maximize_bonus");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'minimize_bonus_to_minimize' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_bonus_to_minimize() {
      Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'minimize_bonus_to_minimize' event to button state machine.
    /// </summary>
    public void btnPanel_minimize_bonus_to_minimize_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'default' event to button state machine.
    /// </summary>
    public void btnPanel_default() {
      Log.Info("Sending event btnPanel default");
      // Each event name is a plain string. It must match an event defined in the target node's
      // state machine in the scene. A renamed scene event is not caught at compile time.
      ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'default' event to button state machine.
    /// </summary>
    public void btnPanel_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnPanel default");
        ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default")));
      } else {
        _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_raiseBetTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_raiseBetTooltip() {
      Log.Info("Sending event tooltip show_game_raiseBetTooltip");
      // Tooltip events go to the tooltip node's own state machine, not to a button's.
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_raiseBetTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_raiseBetTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_challengeTimeTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_challengeTimeTooltip() {
      Log.Info("Sending event tooltip show_game_challengeTimeTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeTimeTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_challengeTimeTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_challengeTimeTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_challengeTimeTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeTimeTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeTimeTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_spinTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_spinTooltip() {
      Log.Info("Sending event tooltip show_game_spinTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_spinTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_spinTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_spinTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_HigherBetTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_HigherBetTooltip() {
      Log.Info("Sending event tooltip show_game_HigherBetTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_HigherBetTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_HigherBetTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_HigherBetTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_HigherBetTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_HigherBetTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_HigherBetTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_availableTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_availableTooltip() {
      Log.Info("Sending event tooltip show_game_availableTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_availableTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_availableTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_availableTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_availableTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_availableTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_availableTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_challengeOneMinTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_challengeOneMinTooltip() {
      Log.Info("Sending event tooltip show_game_challengeOneMinTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeOneMinTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_challengeOneMinTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_challengeOneMinTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_challengeOneMinTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeOneMinTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_challengeOneMinTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_game_goodLuckTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_goodLuckTooltip() {
      Log.Info("Sending event tooltip show_game_goodLuckTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_game_goodLuckTooltip' event to button state machine.
    /// </summary>
    public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip show_game_goodLuckTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'hide_raceTooltip' event to button state machine.
    /// </summary>
    public void tooltip_hide_raceTooltip() {
      Log.Info("Sending event tooltip hide_raceTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_raceTooltip")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'hide_raceTooltip' event to button state machine.
    /// </summary>
    public void tooltip_hide_raceTooltip_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event tooltip hide_raceTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_raceTooltip")));
      } else {
        _tooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_raceTooltip"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'anim' event to button state machine.
    /// </summary>
    public void btnAnim_anim() {
      Log.Info("Sending event btnAnim anim");
      ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'anim' event to button state machine.
    /// </summary>
    public void btnAnim_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnAnim anim");
        ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
      } else {
        _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'empty' event to button state machine.
    /// </summary>
    public void btnAnim_empty() {
      Log.Info("Sending event btnAnim empty");
      ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'empty' event to button state machine.
    /// </summary>
    public void btnAnim_empty_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event btnAnim empty");
        ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty")));
      } else {
        _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'dis' event to button state machine.
    /// </summary>
    public void wordsBtn_dis() {
      Log.Info("Sending event wordsBtn dis");
      ContextMarshaller.MarshalAsync(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'dis' event to button state machine.
    /// </summary>
    public void wordsBtn_dis_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event wordsBtn dis");
        ContextMarshaller.Marshal(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
      } else {
        _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'up' event to button state machine.
    /// </summary>
    public void wordsBtn_up() {
      Log.Info("Sending event wordsBtn up");
      ContextMarshaller.MarshalAsync(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'up' event to button state machine.
    /// </summary>
    public void wordsBtn_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event wordsBtn up");
        ContextMarshaller.Marshal(Game, () => _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
      } else {
        _wordsBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'add' event to button state machine.
    /// </summary>
    public void indicator_add() {
      Log.Info("Sending event indicator add");
      // Indicator events target the node found under wordsBtn, so they only affect the indicator
      // inside that button.
      ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("add")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'add' event to button state machine.
    /// </summary>
    public void indicator_add_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicator add");
        ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("add")));
      } else {
        _indicator.StateMachine.SendEvent(new ParamEvent<String>("add"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show_static' event to button state machine.
    /// </summary>
    public void indicator_show_static() {
      Log.Info("Sending event indicator show_static");
      ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("show_static")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show_static' event to button state machine.
    /// </summary>
    public void indicator_show_static_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicator show_static");
        ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("show_static")));
      } else {
        _indicator.StateMachine.SendEvent(new ParamEvent<String>("show_static"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'show' event to button state machine.
    /// </summary>
    public void indicator_show() {
      Log.Info("Sending event indicator show");
      ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("show")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'show' event to button state machine.
    /// </summary>
    public void indicator_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicator show");
        ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("show")));
      } else {
        _indicator.StateMachine.SendEvent(new ParamEvent<String>("show"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'hide' event to button state machine.
    /// </summary>
    public void indicator_hide() {
      Log.Info("Sending event indicator hide");
      ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'hide' event to button state machine.
    /// </summary>
    public void indicator_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicator hide");
        ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<String>("hide")));
      } else {
        _indicator.StateMachine.SendEvent(new ParamEvent<String>("hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'regular_anim' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular_anim() {
      Log.Info("Sending event indicatorSwitcher regular_anim");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_anim")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'regular_anim' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher regular_anim");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_anim")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_anim"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'challenge' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge() {
      Log.Info("Sending event indicatorSwitcher challenge");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'challenge' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher challenge");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'challenge_regular' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge_regular() {
      Log.Info("Sending event indicatorSwitcher challenge_regular");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_regular")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'challenge_regular' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge_regular_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher challenge_regular");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_regular")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_regular"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'challenge_anim' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge_anim() {
      Log.Info("Sending event indicatorSwitcher challenge_anim");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_anim")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'challenge_anim' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_challenge_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher challenge_anim");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_anim")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("challenge_anim"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'regular_challenge' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular_challenge() {
      Log.Info("Sending event indicatorSwitcher regular_challenge");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_challenge")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'regular_challenge' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular_challenge_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher regular_challenge");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_challenge")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular_challenge"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'regular' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular() {
      Log.Info("Sending event indicatorSwitcher regular");
      ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'regular' event to button state machine.
    /// </summary>
    public void indicatorSwitcher_regular_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event indicatorSwitcher regular");
        ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular")));
      } else {
        _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<String>("regular"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_hide' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_hide() {
      Log.Info("Sending event timerBGStatesChallenge timer_hide");
      // This node and timerBGStates accept the same event names but are separate nodes. Sending to
      // one leaves the other unchanged.
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_hide' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallenge timer_hide");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_hide")));
      } else {
        _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_static_hide' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_static_hide() {
      Log.Info("Sending event timerBGStatesChallenge timer_static_hide");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_static_hide' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_static_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallenge timer_static_hide");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide")));
      } else {
        _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_show' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_show() {
      Log.Info("Sending event timerBGStatesChallenge timer_show");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_show")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_show' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallenge timer_show");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_show")));
      } else {
        _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_show"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_static' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_static() {
      Log.Info("Sending event timerBGStatesChallenge timer_static");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_static' event to button state machine.
    /// </summary>
    public void timerBGStatesChallenge_timer_static_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallenge timer_static");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static")));
      } else {
        _timerBGStatesChallenge.StateMachine.SendEvent(new ParamEvent<String>("timer_static"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'last_day_timer' event to button state machine.
    /// </summary>
    public void timerBGStatesChallengetimerStates_last_day_timer() {
      Log.Info("Sending event timerBGStatesChallengetimerStates last_day_timer");
      // This targets the timerStates node under timerBGStatesChallenge, not the identically named
      // node under timerBGStates.
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'last_day_timer' event to button state machine.
    /// </summary>
    public void timerBGStatesChallengetimerStates_last_day_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallengetimerStates last_day_timer");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
      } else {
        _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'default_timer' event to button state machine.
    /// </summary>
    public void timerBGStatesChallengetimerStates_default_timer() {
      Log.Info("Sending event timerBGStatesChallengetimerStates default_timer");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'default_timer' event to button state machine.
    /// </summary>
    public void timerBGStatesChallengetimerStates_default_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatesChallengetimerStates default_timer");
        ContextMarshaller.Marshal(Game, () => _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
      } else {
        _timerBGStatesChallengetimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_hide' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_hide() {
      Log.Info("Sending event timerBGStates timer_hide");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_hide' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStates timer_hide");
        ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_hide")));
      } else {
        _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_static_hide' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_static_hide() {
      Log.Info("Sending event timerBGStates timer_static_hide");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_static_hide' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_static_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStates timer_static_hide");
        ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide")));
      } else {
        _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static_hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_show' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_show() {
      Log.Info("Sending event timerBGStates timer_show");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_show")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_show' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStates timer_show");
        ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_show")));
      } else {
        _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_show"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'timer_static' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_static() {
      Log.Info("Sending event timerBGStates timer_static");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'timer_static' event to button state machine.
    /// </summary>
    public void timerBGStates_timer_static_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStates timer_static");
        ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static")));
      } else {
        _timerBGStates.StateMachine.SendEvent(new ParamEvent<String>("timer_static"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'last_day_timer' event to button state machine.
    /// </summary>
    public void timerBGStatestimerStates_last_day_timer() {
      Log.Info("Sending event timerBGStatestimerStates last_day_timer");
      // This targets the timerStates node under timerBGStates, not the identically named node
      // under timerBGStatesChallenge.
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'last_day_timer' event to button state machine.
    /// </summary>
    public void timerBGStatestimerStates_last_day_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatestimerStates last_day_timer");
        ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
      } else {
        _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'default_timer' event to button state machine.
    /// </summary>
    public void timerBGStatestimerStates_default_timer() {
      Log.Info("Sending event timerBGStatestimerStates default_timer");
      ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'default_timer' event to button state machine.
    /// </summary>
    public void timerBGStatestimerStates_default_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event timerBGStatestimerStates default_timer");
        ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
      } else {
        _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'up2' event to button state machine.
    /// </summary>
    public void arrowBtn_up2() {
      Log.Info("Sending event arrowBtn up2");
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'up2' event to button state machine.
    /// </summary>
    public void arrowBtn_up2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event arrowBtn up2");
        ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
      } else {
        _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'hide' event to button state machine.
    /// </summary>
    public void arrowBtn_hide() {
      Log.Info("Sending event arrowBtn hide");
      // arrowBtn and the indicator both accept "hide", but each goes only to its own node's state
      // machine.
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'hide' event to button state machine.
    /// </summary>
    public void arrowBtn_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event arrowBtn hide");
        ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
      } else {
        _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
      }
    }

    /// <summary>
    /// Method provides a strong type asynchronous send of 'up' event to button state machine.
    /// </summary>
    public void arrowBtn_up() {
      Log.Info("Sending event arrowBtn up");
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
    }

    /// <summary>
    /// Method provides a strong type synchronous send of 'up' event to button state machine.
    /// </summary>
    public void arrowBtn_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event arrowBtn up");
        ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
      } else {
        _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
      }
    }
    /// <summary>
    /// Raised on each wordsBtn click through OnwordsBtnClicked. Handlers run on whatever thread the
    /// button raises Clicked on.
    /// </summary>
    public event Action wordsBtnClicked;

    /// <summary>
    /// Raises the <see cref="FantasticRace_panelViewBase.wordsBtnClicked">FantasticRace_panelViewBase.wordsBtnClicked</see> event.
    /// </summary>
    protected virtual void OnwordsBtnClicked() {
      Log.Info("wordsBtnClicked");
      // Without subscribers the event is null, so a click with no listener is only logged.
      if (wordsBtnClicked != null) {
        wordsBtnClicked();
      }
    }
    /// <summary>
    /// Raised on each arrowBtn click through OnarrowBtnClicked.
    /// </summary>
    public event Action arrowBtnClicked;

    /// <summary>
    /// Raises the <see cref="FantasticRace_panelViewBase.arrowBtnClicked">FantasticRace_panelViewBase.arrowBtnClicked</see> event.
    /// </summary>
    protected virtual void OnarrowBtnClicked() {
      Log.Info("arrowBtnClicked");
      // Without subscribers the event is null, so a click with no listener is only logged.
      if (arrowBtnClicked != null) {
        arrowBtnClicked();
      }
    }

    protected override void Dispose(bool disposing) {
      Log.Trace("Dispose");

      // The null checks cover a view whose lookups stopped before these buttons were assigned.
      // Unsubscribing stops a button that outlives this view from calling back into it after
      // disposal.
      if (_wordsBtn != null) _wordsBtn.Clicked -= OnwordsBtnClicked;
      if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
      // Handlers are removed before the base disposal runs, so no click can arrive while children
      // are being torn down.
      base.Dispose(disposing);
    }

    /// <summary>
    /// The logger is shared by all instances and named after this base class, so derived views log
    /// under the same name.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelViewBase");

    /// <summary>
    /// All widget fields are assigned only in InitializeComponent. Once the constructor has
    /// returned, none of them is null.
    /// </summary>
    protected Node _root;
                                        protected Node _btnPanel;
                                protected Node _tooltipPlaceholder;
                                protected Node _holder;
                                protected Node _tooltip;
                                protected BitmapTextNode _tooltipTimer;
                                protected Node _btnAnim;
                                protected ButtonNode _wordsBtn;
                                protected Node _indicator;
                                protected BitmapTextNode _value;
                                protected Node _indicatorSwitcher;
                                protected Node _timerBGStatesChallenge;
                                protected Node _timerBGStatesChallengetimerStates;
                                protected BitmapTextNode _timerBGStatesChallengetimerStatestimerTxt;
                                protected Node _timerBGStates;
                                protected Node _timerBGStatestimerStates;
                                protected BitmapTextNode _timerBGStatestimerStatestimerTxt;
                                protected ButtonNode _arrowBtn;
              }
}
