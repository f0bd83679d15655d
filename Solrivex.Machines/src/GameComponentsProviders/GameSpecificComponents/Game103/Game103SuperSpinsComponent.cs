/*
 * Keeps the "super_spins" progress node in step with the spin responses. The constructor builds
 * three FuncIntervalAction callbacks and places each ahead of the existing enter action of the
 * Init, Accelerate and EndFreeSpinsPopup states. Each callback reads CurrentResponse only when it
 * runs. Progress comes from the special symbol group of type "SuperSpinsProgress", whose
 * CollectCount becomes a "step_N" event. An unfinished "superGame" round instead shows a final or
 * fixed state.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103SuperSpinsComponent
    {
        private ServiceContainer _container;
        private Node _superNode;
        protected readonly global::ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game103SuperSpinsComponent(ServiceContainer container)
        {
            _container = container;
            var _gameNode = container.GetService<ISlotGame>().GameNode;
            _superNode = _gameNode.FindById("super_spins");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The builders run once here, and their checks happen inside the callbacks when a
            // state is entered. Game103ModuleSwitcher also wraps EndFreeSpinsPopup, so whichever
            // component is constructed later has its action run first.
            _gameStateMachine.Init.EnterAction = new SequenceAction(InitSuperSpinsAction(), _gameStateMachine.Init.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(AccelerateSuperSpinsAction(), _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(EndFreeSpinsPopupSuperSpinsAction(), _gameStateMachine.EndFreeSpinsPopup.EnterAction);
        }

        /// <summary>
        /// On Init, an unfinished "superGame" round sends "final_step". Otherwise the progress
        /// group's CollectCount, with null counting as 0, picks the event: a count of 4 sends
        /// "step_4" and no count sends "step_0". Without special groups or the progress group, the
        /// node is left unchanged.
        /// </summary>
        private AbstractAction InitSuperSpinsAction()
        {
            return new FuncIntervalAction(
                () =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "superGame" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                        _superNode.StateMachine.SendEvent(
                            new ParamEvent<string>("final_step")
                        );
                    else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        var symbolGroup =
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(
                                x => x.Type == "SuperSpinsProgress");
                        if (symbolGroup != null)
                            _superNode.StateMachine.SendEvent(
                                new ParamEvent<string>(
                                    string.Format("step_{0}", symbolGroup.CollectCount ?? 0)));
                    }
                }, true);
        }

        /// <summary>
        /// On Accelerate, the node is left unchanged during an ongoing superGame round, meaning any
        /// event other than "finished", "started" or "groupSwitched". Otherwise, when a progress
        /// group exists, a superGame response with event "started" or "groupSwitched" sends
        /// "step_10". Other responses send "default" for a zero or null count, and "step_N"
        /// otherwise.
        /// </summary>
        private AbstractAction AccelerateSuperSpinsAction()
        {
            return new FuncIntervalAction(
                () =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "superGame" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
                    { }
                    else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        var symbolGroup =
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(
                                x => x.Type == "SuperSpinsProgress");

                        if (symbolGroup != null)
                        {
                            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "superGame" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                            {
                                var step = 10;
                                _superNode.StateMachine.SendEvent(
                                    new ParamEvent<string>(string.Format("step_{0}", step)));
                            }
                            else
                            {
                                var step = symbolGroup.CollectCount ?? 0;
                                // Unlike InitSuperSpinsAction, a zero count here sends "default"
                                // rather than "step_0".
                                if (step == 0)
                                    {
                                    _superNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("default"));
                                }
                                else
                                {
                                    _superNode.StateMachine.SendEvent(
                                        new ParamEvent<string>(string.Format("step_{0}", step)));
                                }
                            }
                        }     
                    }
                }, true);
        }

        /// <summary>
        /// Acts when the end popup opens for a finished round whose free-spin groups include
        /// "superGame". It sets the node from the progress group as Accelerate does, with "default"
        /// for zero and "step_N" otherwise. Nothing is sent when there are no special groups or no
        /// progress group.
        /// </summary>
        private AbstractAction EndFreeSpinsPopupSuperSpinsAction()
        {
            return new FuncIntervalAction(
                () =>
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "superGame") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                    {
                        var symbolGroup =
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(
                                x => x.Type == "SuperSpinsProgress");
                        if (symbolGroup != null)
                        {
                            var step = symbolGroup.CollectCount ?? 0;
                            if (step == 0)
                            {
                                _superNode.StateMachine.SendEvent(
                                    new ParamEvent<string>("default")
                                );
                            }
                            else
                            {
                                _superNode.StateMachine.SendEvent(
                                    new ParamEvent<string>(string.Format("step_{0}", step)));
                            }
                        }
                    }
                }, true);
        }
    }
}
