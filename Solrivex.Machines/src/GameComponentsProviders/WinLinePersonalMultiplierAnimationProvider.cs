/*
 * During the short win-line display, puts the buttons of winning lines into a multiplier state.
 * This happens only in free spins after the starting spin, and only while the free-spins mode
 * equals specialModeMark. Every state machine changed is remembered in one list. Leaving the short
 * win-line state sends each of them the default state and empties the list, so each round resets
 * only what it changed.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class WinLinePersonalMultiplierAnimationProvider : GameComponentProvider
    {
        private readonly List<BaseState> _currentRoundNodesStateMachines = new List<BaseState>();

        public WinLinePersonalMultiplierAnimationProvider(ServiceContainer container, string specialModeMark, string btnTemplate = "line_btn_{0}", string multStateName = "x5", string defaultStateName = "up") : base(container)
        {
            {
                var gmStMch = container.GetService<IGameStateMachineProvider>().GameStateMachine;

                gmStMch.ShortWinLines.Entered += () =>
                {
                    ISpinResponse resp = gmStMch.CurrentResponse;
                    // Skips responses without free spins and the spin whose free-spins event is
                    // "started".
                    if (resp.FreeSpinsInfo != null && resp.FreeSpinsInfo.Event != "started")
                    {
                        var freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
                        if (freeSpinsModeProvider.CurrentMode == specialModeMark)
                        {
                            var slotNode = container.GetService<IGameResourcesProvider>().SlotNode;
                            var allLineNodes = new List<Node>();

                            // Ищем кнопки активных линий
                            foreach (Line lineInfo in resp.WinLines ?? new List<Line>())
                            {
                                // Line indexes are zero-based and button ids are one-based: with
                                // the default template, index 0 looks up "line_btn_1". Every node
                                // with that id is collected, and a null result counts as none.
                                allLineNodes.AddRange(slotNode.FindAllById<Node>(string.Format(btnTemplate, lineInfo.LineIndex + 1)) ?? new List<Node>());
                            }

                            // Ставим стейт мультипликатора
                            foreach (BaseState stMach in allLineNodes.Select(node => node.StateMachine).Where(stMach => stMach != null))
                            {
                                // A line listed twice adds its nodes twice, so they get both the
                                // multiplier and the reset event twice.
                                _currentRoundNodesStateMachines.Add(stMach);
                                stMach.SendEvent(new ParamEvent<string>(multStateName));
                            }
                        }
                    }
                };

                gmStMch.ShortWinLines.Exited += () =>
                {
                    // Сбрасываем все затронутые состояния
                    _currentRoundNodesStateMachines.ForEach(sm => sm.SendEvent(new ParamEvent<string>(defaultStateName)));
                    // Emptied so the next round does not reset nodes it never touched.
                    _currentRoundNodesStateMachines.Clear();
                };
            }
        }
    }
}
