/*
 * Connects the multiplier panel to the game state machine by wrapping the enter actions of its
 * states. Init and Accelerate refresh the value from the response after their own actions.
 * Entering or recovering free spins opens the panel as a multiplier. Regular spins and the end of
 * free spins close it and reset it to 0. When a scatter game provider exists, its bonus updates
 * open the panel at once using the bonus free-spins info.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178FsMultPanelController
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Game178FsMultPanel _fsMultPanel;
        private readonly bool _hideUnderPopup;
        private readonly ScatterGameProvider _scatterGameProvider;

        public Game178FsMultPanelController(ServiceContainer serviceContainer, bool hideUnderPopup = false)
        {
            _fsMultPanel = serviceContainer.GetService<Game178FsMultPanel>();
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _hideUnderPopup = hideUnderPopup;
            _scatterGameProvider = serviceContainer.GetService<ScatterGameProvider>();
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {

            // Appended after the existing action, so the state's own work runs before the
            // multiplier is read.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new FuncIntervalAction(UpdateMult));

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpins.EnterAction, new FuncIntervalAction(()=> ToFreeSpins(false)));
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new FuncIntervalAction(() => ToFreeSpins(false)));
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction, new FuncIntervalAction(UpdateMult));

            // Prepended, so the panel is closed and zeroed before the regular-spins action begins.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(new FuncIntervalAction(ToBaseGame), _gameStateMachine.RegularSpins.EnterAction);
            
            if (_hideUnderPopup)
            {
                // The reset runs in parallel with the popup, 600 after it starts, so the panel
                // disappears while the popup covers the reels.
                _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                    _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                    new SequenceAction(
                        new EmptyIntervalAction(600),
                        new FuncIntervalAction(ToBaseGame)));
            }
            else
            {
                _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new FuncIntervalAction(ToBaseGame),
                    _gameStateMachine.EndFreeSpins.EnterAction);
            }
            
            if (_scatterGameProvider != null)
            {
                _scatterGameProvider.BonusUpdated += OnScatterUpdated;
            }
        }

        private void OnScatterUpdated(IBonusRound bonusRound)
        {
            var freeSpinsInfo = _scatterGameProvider.BonusGame.BonusResponse?.FreeSpinsInfo;
            if (freeSpinsInfo != null)
            {
                var backFreeSpinsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                // The bonus free-spins info is swapped in only while ToFreeSpins reads it, then
                // the original is put back.
                _gameStateMachine.CurrentResponse.FreeSpinsInfo = freeSpinsInfo;
                ToFreeSpins(true);
                _gameStateMachine.CurrentResponse.FreeSpinsInfo = backFreeSpinsInfo;
            }
        }

        private void UpdateMult()
        {
            var dataBase = _gameStateMachine.CurrentResponse;
            if (dataBase?.FreeSpinsInfo == null)
            {
                return;
            }

            if (!dataBase.IsFreeSpins)
            {
                return;
            }

            // A "finished" event zeroes the panel. Otherwise the value comes from the
            // "CurrentMultiplier" group, and nothing changes when that group is absent.
            if (dataBase.FreeSpinsInfo.Event == "finished")
            {
                _fsMultPanel.Value = 0;
            }
            else
            {
                var group = dataBase.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "CurrentMultiplier");
                if (group == null)
                {
                    return;
                }

                // Reading .Value on a null CollectCount throws InvalidOperationException.
                var value = group.CollectCount.Value;
                _fsMultPanel.Value = value;
            }
        }

        private void ToFreeSpins(bool immediately = false)
        {
            // Free-spin groups named "Free1" or "freeRespin" do not get the multiplier panel.
            // CurrentResponse.FreeSpinsInfo must be non-null here.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(group =>
                group.Name == "Free1"|| group.Name == "freeRespin"))
            {
                return;
            }
            _fsMultPanel.OpenMultiplier(immediately);
        }

        private void ToBaseGame()
        {
            _fsMultPanel.Close();
            // Setting 0 after closing clears the text in multiplier mode without animating.
            _fsMultPanel.Value = 0;
        }
    }
}
