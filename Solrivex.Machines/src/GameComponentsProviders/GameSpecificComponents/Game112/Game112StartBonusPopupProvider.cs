/*
 * Plays a floating popup when a bonus begins. It appends its action to the state machine's
 * `BeginBonus` enter action and keeps any action already there. The popup scene is chosen from the
 * bonus type, and the action then waits as long as that state's enter animation lasts.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using Pulse;
  using Pulse.Actions;
  using Pulse.Actions.Interval;
  using Pulse.Events;
  using Pulse.Scene;
  using ReelEngine.Actions.Infra;
  using ReelEngine.GameComponentsProviders;
  using ReelEngine.GameStateMachine;
  using ReelEngine.NetAPI;
  using System.Collections.Generic;

  public class Game112StartBonusPopupProvider
  {
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

    private readonly Node _popupScene;

    public Game112StartBonusPopupProvider(ServiceContainer container)
    {
      var rootScene = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
      this._popupScene = rootScene.FindById<Node>("floatingPopups");
      this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      // The existing enter action runs first. `LazyAction` defers building the popup until the
      // state is entered, so `CurrentResponse` is the bonus response.
      this._gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
        new[]
          {
            this._gameStateMachine.BeginBonus.EnterAction ?? new EmptyIntervalAction(0),
            new LazyAction(() => FloatingPopupAction())
          });
    }

    protected AbstractAction FloatingPopupAction()
    {
      var response = this._gameStateMachine.CurrentResponse;
      var scene = string.Empty;
      // Type "1" maps to `popup_2` and "2" to `popup_3`; "0" and any other value fall back to
      // `popup_1`.
      switch (response.BonusInfo.type)
      {
        case "1":
          scene = "popup_2";
        break;
        case "2":
          scene = "popup_3";
        break;
        case "0":
        default:
          scene = "popup_1";
        break;
      }

      var actions = new List<AbstractAction>();

      // The chosen state must exist on the floating popups node and its enter action must be an
      // `AbstractIntervalAction` to supply a duration.
      var duration = (this._popupScene.StateMachine.FindStateById(scene).EnterAction as AbstractIntervalAction).Duration;

      var show = new FuncIntervalAction(() =>
      {
        this._popupScene.StateMachine.SendEvent(new ParamEvent<string>(scene));
      });
      actions.Add(show);

      // The empty wait keeps the bonus entry from moving on until the popup animation's length has
      // passed.
      actions.Add(new EmptyIntervalAction(duration));
      return new SequenceAction(actions);
    }
  }
}
