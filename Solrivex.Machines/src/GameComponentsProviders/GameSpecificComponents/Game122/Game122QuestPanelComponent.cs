/*
 * Keeps an on-screen quest panel and a map in step with the quest data carried in each spin
 * response. The constructor caches scene nodes by id. It also wraps the game state machine's enter
 * actions: SetQuestInfo runs before Init's own action and after Animation's, and FinishQuest runs
 * after BeginBonus's and BeginFreeSpins's. SetQuestInfo redraws the panel from the
 * "QuestInfoGroup" entry. FinishQuest plays a congratulations and map sequence from
 * "NextQuestInfoGroup" and leaves one-shot handlers that close and reset the map later. The
 * _isQuestFinished flag, cleared on entering Accelerate, lets FinishQuest build its sequence at
 * most once between two Accelerate entries.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
  using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
  public class Game122QuestPanelComponent
  {
    protected readonly ReelsEngine ReelEngine;
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    protected readonly ServiceContainer _container;
    private Pulse.Scene.Node _gameNode;
    protected readonly IGameResourcesProvider _gameResourceProvider;
    protected readonly IReelSoundModel _reelsSoundModel;

    // main game nodes
    private Pulse.Scene.Node _instructions;
    private Pulse.Scene.Node _bonus_types;
    private Pulse.Scene.Node _symbol;
    private Pulse.Scene.Node _fs_top_bar;
    private Pulse.Scene.Node _collect_count_anim;

    private Pulse.Scene.Node _congratulations;

    private Pulse.Scene.BitmapTextNode _win_count;
    private Pulse.Scene.BitmapTextNode _collect_count;
    private Pulse.Scene.BitmapTextNode _collect_count_next;

    private Game122MapComponent _mapComponent;

    /// <summary>
    /// Set when FinishQuest builds its sequence, so a bonus and a free-spins start reached between
    /// two Accelerate entries play the finish only once.
    /// </summary>
    private bool _isQuestFinished;

    public Game122QuestPanelComponent(ServiceContainer container)
    {
      _isQuestFinished = false;

      _container = container;

      _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      _gameResourceProvider = container.GetService<IGameResourcesProvider>();
      _mapComponent = container.GetService<Game122MapComponent>();

      ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

      _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

      // Nodes are looked up once here and reused by every later action.
      _instructions = _gameNode.FindById<Pulse.Scene.Node>("instructions");
      _bonus_types = _gameNode.FindById<Pulse.Scene.Node>("bonus_types");
      _symbol = _gameNode.FindById<Pulse.Scene.Node>("symbol");
      _fs_top_bar = _gameNode.FindById<Pulse.Scene.Node>("fs_top_bar");
      _collect_count_anim = _gameNode.FindById<Pulse.Scene.Node>("collect_count_anim");
      _congratulations = _gameNode.FindById<Pulse.Scene.Node>("congratulations");

      _win_count = _gameNode.FindById<Pulse.Scene.BitmapTextNode>("win_count");
      _collect_count = _gameNode.FindById<Pulse.Scene.BitmapTextNode>("collect_count");
      _collect_count_next = _gameNode.FindById<Pulse.Scene.BitmapTextNode>("collect_count_next");

      // SetQuestInfo is passed as a delegate rather than called here, because it reads
      // CurrentResponse, which only exists once a state is entered. On Init it runs first with
      // skipAnim true, so a changed counter plays the silent animation.
      _gameStateMachine.Init.EnterAction = new SequenceAction(
        new LazyAction(() => SetQuestInfo(true)),
        _gameStateMachine.Init.EnterAction);

      // Appended after the existing action, so the panel updates only once the spin's own
      // animation has finished.
      _gameStateMachine.Animation.EnterAction = new SequenceAction(
        _gameStateMachine.Animation.EnterAction,
        new LazyAction(() => SetQuestInfo(false)));

      // Free-spin starts get the same append below; the _isQuestFinished guard stops a duplicate
      // sequence.
      _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
        _gameStateMachine.BeginBonus.EnterAction,
        new LazyAction(FinishQuest));

      _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
        _gameStateMachine.BeginFreeSpins.EnterAction,
        new LazyAction(FinishQuest));

      _gameStateMachine.Accelerate.Entered += () =>
      {
        _isQuestFinished = false;
      };

      _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
      {
        // Dereferences FreeSpinsInfo, so a response reaching this popup must carry it.
        _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
      };

      _gameStateMachine.ReBuyFreeSpinsPopup.Exited += () =>
      {
        // When a next quest is announced, FreeSpinsInfo is cleared and TotalWin zeroed on the
        // shared response object, so states that read CurrentResponse later see neither.
        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((g) => g.Type == "NextQuestInfoGroup"))
        {
          _gameStateMachine.CurrentResponse.FreeSpinsInfo = null;
          _gameStateMachine.CurrentResponse.TotalWin = 0;
        }
      };

      _gameStateMachine.FreeSpinsRecovery.Entered += () =>
      {
        _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
      };

      _gameStateMachine.EndBonus.Entered += () =>
      {
        // Only when the response is in free spins does the top bar return to the free-spins name
        // after a bonus.
        if (_gameStateMachine.CurrentResponse.IsFreeSpins)
        {
          _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
        }
      };

      _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
      {
        _fs_top_bar.StateMachine.SendEvent(new ParamEvent<string>("default"));
      };
    }

    /// <summary>
    /// Returns a zero-length action when there is no QuestInfoGroup or its PreviousSymbolId is 0.
    /// Otherwise it returns three steps: redraw the panel and map, wait 500 ms only if the counter
    /// changes, then store the new counter value.
    /// </summary>
    private AbstractAction SetQuestInfo(bool skipAnim)
    {
      List<AbstractAction> actions = new List<AbstractAction>();

      var response = _gameStateMachine.CurrentResponse;

      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any((g) => g.Type == "QuestInfoGroup"))
      {
        return new EmptyIntervalAction(0);
      }

      var group = response.SpecialSymbolGroups.FirstOrDefault((g) => g.Type == "QuestInfoGroup");
      if (group.PreviousSymbolId == 0)
      {
        return new EmptyIntervalAction(0);
      }

      // The new value goes into _collect_count_next at once, while _collect_count changes only in
      // the last step; comparing the two texts detects a change. Example: the panel shows "3" and
      // PreviousSymbolId is 4. The texts differ, so the animation plays, 500 ms pass, and then
      // _collect_count becomes "4".
      _collect_count_next.Text = group.PreviousSymbolId.ToString();

      actions.Add(new FuncIntervalAction(
        () =>
        {
          _instructions.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
          // Only the first entry of Positions picks the bonus-type state.
          _bonus_types.StateMachine.SendEvent(new ParamEvent<string>($"bonus_types_{group.Positions.FirstOrDefault()}"));
          _symbol.StateMachine.SendEvent(new ParamEvent<string>($"icon_{group.SymbolId}"));
          _win_count.Text = group.TotalJackPotWin.ToString();

          // A null CollectCount moves the map to step 0.
          _mapComponent.SetMapStep(group.CollectCount.GetValueOrDefault());

          if (_collect_count_next.Text != _collect_count.Text)
          {
            // Sound plays only on the Animation path (skipAnim false) and outside free spins.
            if (!skipAnim && !response.IsFreeSpins)
            {
              _collect_count_anim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
            else
            {
              _collect_count_anim.StateMachine.SendEvent(new ParamEvent<string>("anim_no_sound"));
            }
          }
        }, doActionOnEnd: true));

      // Checked when the sequence is built; the result matches the runtime check above because
      // _collect_count is only written in the last step.
      if (_collect_count_next.Text != _collect_count.Text)
      {
        actions.Add(new EmptyIntervalAction(500));
      }

      actions.Add(new FuncIntervalAction(
        () =>
        {
          _collect_count.Text = group.PreviousSymbolId.ToString();
          _collect_count_anim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }, doActionOnEnd: true));

      return new SequenceAction(actions);
    }

    private AbstractAction FinishQuest()
    {
      List<AbstractAction> actions = new List<AbstractAction>();

      var response = _gameStateMachine.CurrentResponse;
      // Nothing happens if the finish already ran since the last Accelerate, or if no next quest
      // is announced.
      if (_isQuestFinished || response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any((g) => g.Type == "NextQuestInfoGroup"))
      {
        return new EmptyIntervalAction(0);
      }

      _isQuestFinished = true;

      var nextGroup = response.SpecialSymbolGroups.FirstOrDefault((g) => g.Type == "NextQuestInfoGroup");

      if (nextGroup != null)
      {
        // Shows the congratulations, waits 500 ms, then loads the next quest's instructions, icon,
        // win and counter into the panel.
        actions.Add(new FuncIntervalAction(() =>
        {
          _congratulations.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }, doActionOnEnd: true));

        actions.Add(new EmptyIntervalAction(500));

        actions.Add(new FuncIntervalAction(
          () =>
          {
            _instructions.StateMachine.SendEvent(new ParamEvent<string>(nextGroup.SubType));
            _bonus_types.StateMachine.SendEvent(new ParamEvent<string>($"bonus_types_{nextGroup.Positions.FirstOrDefault()}"));
            _symbol.StateMachine.SendEvent(new ParamEvent<string>($"icon_{nextGroup.SymbolId}"));
            _win_count.Text = nextGroup.TotalJackPotWin.ToString();
            _collect_count.Text = nextGroup.PreviousSymbolId.ToString();
          }, doActionOnEnd: true));

        // A positive CollectCount is used as is; null or non-positive becomes 100, since a null
        // comparison is false. Example: 7 gives 7, while 0 or null gives 100.
        var step = (nextGroup.CollectCount > 0 ? nextGroup.CollectCount : 100) ?? 100;

        // The map opens on the target step, holds 1000 ms, is set to that step, and holds another
        // 2000 ms.
        actions.Add(new FuncIntervalAction(
          () =>
          {
            _mapComponent.OpenMapOnStep(step);
          }, doActionOnEnd: true));

        actions.Add(new EmptyIntervalAction(1000));

        actions.Add(new FuncIntervalAction(
          () =>
          {
            _mapComponent.SetMapStep(step);
          }, doActionOnEnd: true));

        actions.Add(new EmptyIntervalAction(2000));

        actions.Add(new FuncIntervalAction(
          () =>
          {
            // action starts as null so the lambda can capture the variable and remove itself after
            // firing once. Bonus responses hook Bonus entry and free-spin responses hook
            // BeginFreeSpinsPopup entry. Any other response registers nothing.
            System.Action action = null;
            if (response.IsBonus)
            {
              action = () =>
              {
                _mapComponent.CloseMap();
                _congratulations.StateMachine.SendEvent(new ParamEvent<string>("hide"));

                _gameStateMachine.Bonus.Entered -= action;
              };

              _gameStateMachine.Bonus.Entered += action;
            }
            else if (response.IsFreeSpins)
            {
              action = () =>
              {
                _mapComponent.CloseMap();
                _congratulations.StateMachine.SendEvent(new ParamEvent<string>("hide"));

                _gameStateMachine.BeginFreeSpinsPopup.Entered -= action;
              };

              _gameStateMachine.BeginFreeSpinsPopup.Entered += action;
            }
          }, doActionOnEnd: true));

        actions.Add(new FuncIntervalAction(
          () =>
          {
            // A second one-shot handler resets the map to the raw CollectCount (null gives 0, not
            // the 100 used above). It runs on EndBonus exit for a bonus, or on BeginFreeSpinsPopup
            // exit for free spins.
            System.Action action = null;
            if (response.IsBonus)
            {
              action = () =>
              {
                _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                _gameStateMachine.EndBonus.Exited -= action;
              };

              _gameStateMachine.EndBonus.Exited += action;
            }
            else if (response.IsFreeSpins)
            {
              action = () =>
              {
                _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                _gameStateMachine.BeginFreeSpinsPopup.Exited -= action;
              };

              _gameStateMachine.BeginFreeSpinsPopup.Exited += action;
            }
          }, doActionOnEnd: true));

        actions.Add(new EmptyIntervalAction(0));
      }

      return new SequenceAction(actions);
    }
  }
}
