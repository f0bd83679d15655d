/*
 * Drives the quest map overlay and the collect progress bar for this game. It loads map.scene
 * under the game node, scrolls the map bar with the arrow buttons or by dragging (with momentum
 * after release), and shows or hides the map from two buttons and from the Accelerate state. Its
 * public methods return actions for the spin flow to run: restoring saved quest progress,
 * animating collect progress and a prize win, finishing a quest step, and flying an icon to the
 * collect holder. Map position and collect progress are stored as bar fractions: 0.01 per map step
 * and 1/85 per collected item. Every scroll animation runs on the `_activator` field, so each new
 * scroll ends the one before it.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Map
{
  using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
  public class Game190MapComponent
  {
    protected readonly ReelsEngine ReelEngine;
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    private readonly Game190Constants _constants;
    protected readonly ServiceContainer _container;
    private readonly IHierarchicContentManager _featureContentManager;
    /// <summary>
    /// Game node taken from ISlotGame. Lookups of step_states, bar_anim_stm and Collect_holder go
    /// through it, and the map scene is added as its child.
    /// </summary>
    private Node _rootNode;
    private readonly Node _barAnimNode;
    /// <summary>
    /// Quadratic Bezier path used for icons flying to the collect holder; it is built once in the
    /// constructor.
    /// </summary>
    private Func<Vector2D, Vector2D, float, Vector2D> _collectInterpolation;
    private FlyActionHelper _flyActionHelper;
    private Node _map;
    private ButtonNode _mapBtn;
    private ButtonNode _mapLeftBtn;
    private ButtonNode _mapRightBtn;
    private ProgressBarNode _mapProgressBar;
    private ButtonNode _backtoGameBtn;
    private readonly ProgressBarNode _collectProgressBar;
    /// <summary>
    /// Last touch seen during a drag, or null when no drag is in progress.
    /// </summary>
    private Touch _prevTouch;
    /// <summary>
    /// Horizontal move of the last drag step; on release it becomes the starting speed of the
    /// momentum scroll.
    /// </summary>
    private float _dt;
    private ActionActivator _activator;
    private ActionActivator _updateProgressActivator;
    /// <summary>
    /// Whether the map was last told to show. Both toggle buttons flip it, and Accelerate clears
    /// it.
    /// </summary>
    private bool _isShown = false;

    /// <summary>
    /// Step last passed to SetMapStep. It positions the bar when the map opens and picks the node
    /// that ActivateCurrent animates.
    /// </summary>
    public int CurrentStep;
    private ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider _slotContentManagerProvider;
    protected readonly IGameResourcesProvider _gameResourceProvider;
    protected readonly IReelSoundModel _reelsSoundModel;

    /// <summary>
    /// Map bar fraction per step, for example step 37 gives 0.37, so step 100 reaches the bar
    /// maximum of 1.
    /// </summary>
    private const float _mapMinNumericStep = 0.01f;
    /// <summary>
    /// Collect bar fraction per item, for example 17 items give 0.2 and 85 items fill the bar.
    /// </summary>
    private const float _collectBarMinNumericStep = 1f / 85;

    /// <summary>
    /// Returns a zero-length action on null. Otherwise the work is deferred into the action, so
    /// nodes change only when it runs: step_states switches to the prize's free-spins name, map
    /// steps are marked, and the collect bar jumps to its value without animation.
    /// </summary>
    public AbstractAction RecoveryProgress(QuestInfoGroup questInfoGroup)
    {
      if (questInfoGroup == null)
      {
        return new EmptyIntervalAction(0);
      }

      return new FuncIntervalAction(() =>
      {
        var prizeName = Game190Constants.PrizeIdToFgName(questInfoGroup.QuestStepType);
        var stepsStates = _rootNode.FindById("step_states");
        stepsStates.StateMachine.SwitchToState(prizeName);
        SetMapStep(questInfoGroup.StepNumber);
        _collectProgressBar.Numeric.Value = questInfoGroup.ItemsToAlreadyCollected * _collectBarMinNumericStep;
      });
    }

    private AbstractAction ActivateCurrent()
    {
      // Resolves step_{CurrentStep} when the action is built, so it uses CurrentStep as it is at
      // that moment.
      return new ChangeStateAndWaitDurationAction(_map.FindById($"step_{CurrentStep}"), "activation", null, 1);
    }

    /// <summary>
    /// Step 0 resets all MAP_STEPS nodes to step_default. Any other step marks step_0 up to
    /// step_{step-1} as activated, for example step 3 activates 0, 1 and 2, and leaves later nodes
    /// unchanged.
    /// </summary>
    public void SetMapStep(int step)
    {
      CurrentStep = step;
      if (step == 0)
      {
        for (int i = 0; i < Game190Constants.MAP_STEPS; i++)
        {
          _map.FindById($"step_{i}").StateMachine.SwitchToState("step_default");
        }
      }
      else
      {
        for (int i = 0; i < step; i++)
        {
          _map.FindById($"step_{i}").StateMachine.SwitchToState("activated");
        }
      }
    }

    private AbstractAction InterpolateBarAction(float numericStep, int duration)
    {
      // Lazy, so StartValue is read when the action starts, not when it is built; the bar then
      // animates from whatever value it has at that time.
      return new LazyAction(() =>
      {
        var result = new InterpolateIntervalAction<float>
        {
          Duration = duration,
          StartValue = _collectProgressBar.Numeric.Value,
          EndValue = numericStep,
          InterpolateFunction = MathHelper.LinearInterpolation
        };

        result.ValueChange += v => _collectProgressBar.Numeric.Value = v;
        return result;
      });
    }

    /// <summary>
    /// Skips differences under 0.01, which is less than one item (1/85 ≈ 0.0118). For example,
    /// going from 17 to 18 items (0.2 to 0.2118) animates over 200 while bar_anim plays, then the
    /// prize win runs if the quest is completed.
    /// </summary>
    public AbstractAction UpdateProgress(QuestInfoGroup questInfoGroup, bool isQuestCompleted)
    {
      if (questInfoGroup == null)
      {
        return new EmptyIntervalAction(0);
      }

      var from = _collectProgressBar.Numeric.Value;
      var to = questInfoGroup.ItemsToAlreadyCollected * _collectBarMinNumericStep;

      if (Math.Abs(to - from) < 0.01)
      {
        return new EmptyIntervalAction(0);
      }

      return new SequenceAction(
        new ParallelAction(
          new ChangeStateAction(_barAnimNode, "bar_anim"),
          InterpolateBarAction(to, 200)
        ),
        AnimateCurrentPrize(questInfoGroup, isQuestCompleted)
      );
    }
  
    public AbstractAction AnimateCurrentPrize(QuestInfoGroup questInfoGroup, bool isQuestCompleted)
    {
      if (!isQuestCompleted)
      {
        return new EmptyIntervalAction(0);
      }

      // The prize node is the child of step_states named after the prize's free-spins name; it
      // plays win and then win_off.
      var prize = _rootNode.FindById("step_states").FindById(Game190Constants.PrizeIdToFgName(questInfoGroup.QuestStepType));
      return new ChangeStateAndWaitDurationAction(prize, "win", "win_off", 1);
    }

    public AbstractAction UpdateMapAction(float numericStep, int duration)
    {
      // Same lazy pattern as InterpolateBarAction, but applied to the map bar.
      return new LazyAction(() =>
      {
        var result = new InterpolateIntervalAction<float>
        {
          Duration = duration,
          StartValue = _mapProgressBar.Numeric.Value,
          EndValue = numericStep,
          InterpolateFunction = MathHelper.LinearInterpolation
        };

        result.ValueChange += v => _mapProgressBar.Numeric.Value = v;
        return result;
      });
    }
  
    public AbstractAction FinishQuest(QuestInfoGroup questInfoGroup)
    {
      // Computed when the action is built, from the new step number; for example, step 100 gives
      // 1, which disables the right arrow.
      var endValue = questInfoGroup.StepNumber * _mapMinNumericStep;
      return new SequenceAction(
        new FuncIntervalAction(() => OpenMapOnStep(CurrentStep)),
        new FuncIntervalAction(() =>
        {
          _mapBtn.IsTouchable = false;
          _map.IsTouchable = false;
          _mapRightBtn.IsTouchable = false;
          _mapLeftBtn.IsTouchable = false;
          _backtoGameBtn.IsTouchable = false;
        }),
        ActivateCurrent(),
        new FuncIntervalAction(() =>
        {
          CloseMapAnim(() =>
          {
            SetMapStep(questInfoGroup.StepNumber);
            _mapRightBtn.IsTouchable = endValue < 1;
            _mapLeftBtn.IsTouchable = endValue > 0;
            _backtoGameBtn.IsTouchable = true;
            _collectProgressBar.Numeric.Value = questInfoGroup.ItemsToAlreadyCollected * _collectBarMinNumericStep;
            _rootNode.FindById("step_states").StateMachine.SwitchToState(
              Game190Constants.PrizeIdToFgName(
                questInfoGroup.QuestStepType));
          });
        })
      );
    }
    
    public Game190MapComponent(ServiceContainer container, IHierarchicContentManager featureContentManager)
    {
      _constants = container.GetService<Game190Constants>();
      _container = container;
      _featureContentManager = featureContentManager;
      _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      _gameResourceProvider = container.GetService<IGameResourcesProvider>();
      _slotContentManagerProvider = container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
      ReelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
      _rootNode = container.GetService<ISlotGame>().GameNode;
      _barAnimNode = _rootNode.FindById("bar_anim_stm");
      var slotSizeY = ReelEngine.InternalConfig.SlotSize.Y;
      // Control point X is half the horizontal distance from start to end; Y is a quarter of the
      // slot height, truncated to int.
      _collectInterpolation = (start, end, value) =>
        Vector2D.SquaredBezieInterpolation(start,
          new Vector2D(((end.X - start.X) / 2), (int) (slotSizeY * 0.25f)), end, value);
      _flyActionHelper = container.GetService<IFlyActionHelper>() as FlyActionHelper;

      _mapBtn = _rootNode.FindById<ButtonNode>("button_map");
      // Must run before the back-to-game handler below is attached, because it assigns
      // _backtoGameBtn.
      LoadMap();
      // Looks map_bar up again from the root node, replacing the reference LoadMap took from the
      // map scene.
      _mapProgressBar = _rootNode.FindById<ProgressBarNode>("map_bar");
      _collectProgressBar = _rootNode.FindById<ProgressBarNode>("progress_bar");
      _activator = new ActionActivator(_rootNode.Game);
      _updateProgressActivator = new ActionActivator(_rootNode.Game);

      // Hides the map and locks the map button on every acceleration, except on the spin whose
      // free spins event is "started".
      _gameStateMachine.Accelerate.Entered += () =>
      {
        if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
        {
          return;
        }

        _mapBtn.IsTouchable = _map.IsTouchable = _isShown = false;
        _map.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      };
      _gameStateMachine.Stop.Exited += () => { _mapBtn.IsTouchable = true; };
      
      // Ends any running scroll and toggles the map. When opening, the bar jumps to CurrentStep
      // without animation.
      _mapBtn.Clicked += () =>
      {
        _activator.End();
        var state = _isShown ? "hide" : "show";
        _isShown = !_isShown;
        if (_isShown)
        {
          _mapProgressBar.Numeric.Value = CurrentStep * _mapMinNumericStep;
        }

        _map.IsTouchable = _isShown;
        _map.StateMachine.SendEvent(new ParamEvent<string>(state));
      };

      // Same toggle as the map button, so either button can open or close the map.
      _backtoGameBtn.Clicked += () =>
      {
        _activator.End();
        var state = _isShown ? "hide" : "show";
        _isShown = !_isShown;
        if (_isShown)
        {
          _mapProgressBar.Numeric.Value = CurrentStep * _mapMinNumericStep;
        }

        _map.IsTouchable = _isShown;
        _map.StateMachine.SendEvent(new ParamEvent<string>(state));
      };
    }

    private void LoadMap()
    {
      _map = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_featureContentManager, "map.scene");
      _map.Initialize();
      _rootNode.AddChild(_map);
      // Draws the map above other children of the root node with a lower draw order.
      _map.DrawOrder = 1000;
      _mapProgressBar = _map.FindById<ProgressBarNode>("map_bar");
      _backtoGameBtn = _map.FindById<ButtonNode>("backtogame");
      _mapLeftBtn = _map.FindById<ButtonNode>("map_left");
      _mapRightBtn = _map.FindById<ButtonNode>("map_right");

      _activator = new ActionActivator(_rootNode.Game);

      _mapLeftBtn.Clicked += () =>
      {
        _activator.End();
        // Rounds to 4 decimals to drop float drift, for example 0.37 minus 5 steps gives 0.32. The
        // arrows' touchability is set from the target before the animation starts.
        var endValue = (float) Math.Round(_mapProgressBar.Numeric.Value - (_mapMinNumericStep * _constants.MapStepsPerButtonClick), 4);
        _mapRightBtn.IsTouchable = endValue < 1;
        _mapLeftBtn.IsTouchable = endValue > 0;

        var interpolationAction = new InterpolateIntervalAction<float>
        {
          Duration = 500,
          StartValue = _mapProgressBar.Numeric.Value,
          EndValue = endValue,
          InterpolateFunction = (value1, value2, amount) => {
            // Quadratic ease-out: t=0 returns the start, t=0.5 covers three quarters of the
            // distance, t=1 returns the end.
            value2 = value2 - value1;
            return -value2 * amount * (amount - 2) + value1;
          }
       };

       interpolationAction.ValueChange += v =>
       {
         _mapProgressBar.Numeric.Value = v;
       };

        // Stops the activator once the interpolation finishes.
        _activator.Action = new SequenceAction(
         interpolationAction,
         new FuncIntervalAction(() => _activator.Stop())
        );

       _activator.Start();
      };

      _mapRightBtn.Clicked += () =>
      {
        _activator.End();
        var endValue = (float) Math.Round(_mapProgressBar.Numeric.Value + (_mapMinNumericStep * _constants.MapStepsPerButtonClick), 4);
        _mapRightBtn.IsTouchable = endValue < 1;
        _mapLeftBtn.IsTouchable = endValue > 0;
        var interpolationAction = new InterpolateIntervalAction<float>
        {
          Duration = 500,
          StartValue = _mapProgressBar.Numeric.Value,
          EndValue = endValue,
          InterpolateFunction = (value1, value2, amount) =>
          {
            value2 = value2 - value1;
            return -value2 * amount * (amount - 2) + value1;
          }
        };

        interpolationAction.ValueChange += v =>
        {
          // Clamps at 1, the bar maximum.
          if (v > 1) v = 1;
          _mapProgressBar.Numeric.Value = v;
        };

        _activator.Action = new SequenceAction(
          interpolationAction,
          new FuncIntervalAction(() => _activator.Stop())
        );

        _activator.Start();
      };

      // Touch down records the touch and ends any scroll. Each move subtracts dx /
      // MapTouchSensitivity, so dragging right moves the bar toward 0. Release starts a momentum
      // scroll.
      _map.TouchEvent += (s, e) =>
      {
        var moveEvent = e as MoveEvent;
        var touchEvent = e as TouchEvent;
        var upEvent = e as UpEvent;

        if (touchEvent != null && _prevTouch == null)
        {
          _prevTouch = touchEvent.Touch;
          _activator.End();
        }

        if (moveEvent != null && _prevTouch != null)
        {
          _dt = moveEvent.MoveTouch.Location.X - _prevTouch.Location.X;
          _mapProgressBar.Numeric.Value -= _dt / _constants.MapTouchSensitivity;
          _prevTouch = moveEvent.MoveTouch;
        }

        if (upEvent != null)
        {
          // Momentum decays from the last move delta to 0 over 500. Each ValueChange subtracts
          // again, so the total shift builds up frame by frame; the value is clamped at 1 and the
          // arrows are updated.
          var interpolationAction = new InterpolateIntervalAction<float>
          {
            Duration = 500,
            StartValue = _dt,
            EndValue = 0,
            InterpolateFunction = (value1, value2, amount) => {
                value2 = value2 - value1;
                return -value2 * amount * (amount - 2) + value1;
            }
          };

          interpolationAction.ValueChange += v =>
          {
            _mapProgressBar.Numeric.Value -= v / _constants.MapTouchSensitivity;
            if (_mapProgressBar.Numeric.Value > 1)
            {
              _mapProgressBar.Numeric.Value = 1;
            }
            
            _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < 1;
            _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;
          };

          _activator.Action = new SequenceAction(
            interpolationAction,
            new FuncIntervalAction(() => _activator.Stop())
          );

          _activator.Start();
          // Resetting is safe here because the interpolation already captured _dt as its
          // StartValue.
          _dt = 0;
          _prevTouch = null;
        }
        e.Accept();
      };
    }

    public void OpenMapOnStep(int step)
    {
      // Jumps the bar and shows the map without changing _isShown or touch state.
      _mapProgressBar.Numeric.Value = step * _mapMinNumericStep;
      _map.StateMachine.SendEvent(new ParamEvent<string>("show"));
    }

    public void CloseMapAnim(Action completeAction)
    {
      _map.SendEventWithCompleteAction("hide_anim", completeAction);
    }
  
    /// <summary>
    /// Replaces the fly helper's interpolation function with the Bezier path; this setting stays on
    /// the helper. Item1 runs first, then particles play alongside a wait of
    /// ParticlesEndAnimDuration followed by Item2.
    /// </summary>
    public AbstractAction CollectFromIcon(int position, Vector2D startOffset)
    {
      var destinationPoint = _flyActionHelper.GetDestinationMovingScenePosition("Collect_holder");
      _flyActionHelper
        .InterpolationFunction = _collectInterpolation;
      var scene = "feature_map_bar.scene";
      var textNode = $"icon_txt";
      var anim = $"anim";
      var spinImageAction = _flyActionHelper.CollectFromIconToMachineHolder(position, destinationPoint, 0, 
        false, false, scene, textNode, anim, null, true, true, true, startOffset);

      return new SequenceAction(spinImageAction.Item1,
        new ParallelAction(
          PlayParticles(),
          new SequenceAction(
            new EmptyIntervalAction(_constants.ParticlesEndAnimDuration),
            spinImageAction.Item2)));
    }

    /// <summary>
    /// Loads the scene and attaches it to Collect_holder as soon as this is called, which is when
    /// CollectFromIcon builds its action. The returned action plays anim and then removes the
    /// scene.
    /// </summary>
    private AbstractAction PlayParticles()
    {
      var explosionInProgressScene = _flyActionHelper.LoadSceneToSlot("explosion_in_progress.scene");
      explosionInProgressScene.DrawOrder = 710;
      _rootNode.FindById("Collect_holder").AddChild(explosionInProgressScene);
      explosionInProgressScene.Visible = true;
      explosionInProgressScene.TransformModel.Position = Vector2D.Zero;
      
      return new SequenceAction(
        new ChangeStateAndWaitDurationAction(explosionInProgressScene, "anim"),
        _flyActionHelper.RemoveCreatedSceneFromSlotAction(explosionInProgressScene));
    }
  }
}
