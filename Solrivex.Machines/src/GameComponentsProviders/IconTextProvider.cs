/*
 * Writes win values into the text of animated icons once the reels stop. The constructor appends a
 * lazy step after any existing Stop-state enter action, and that step calls SetTextAction with the
 * current spin response and the marker list given at construction. SetTextAction picks the special
 * symbol groups whose type matches a marker and finds the animated icon at each group position. It
 * then schedules setting that icon's text node to the group's TotalJackPotWin. Subclasses can
 * override SetTextAction to change how the texts are produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class IconTextProvider : GameComponentProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IIconModel _iconModel;
        protected readonly IconAnimationHelper IconAnimationHelper;

        public IconTextProvider(ServiceContainer container, List<string> markers = null)
            : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            // The step is lazy so the response is read when the Stop state is entered, not at
            // construction time; the earlier enter action runs first.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => SetTextAction(_gameStateMachine.CurrentResponse, markers))
                );
        }

        protected virtual AbstractAction SetTextAction(ISpinResponse response, List<string> markers)
        {
            AbstractAction SeqAction;

            var actionlist = new List<AbstractAction>();
            var groups = response.SpecialSymbolGroups;
            List<SpecialSymbolGroup> filteringGroups = null;
            // With no groups or no markers nothing is scheduled, so leaving markers at its null
            // default turns the text updates off.
            if (groups != null && markers != null)
            {
                filteringGroups = new List<SpecialSymbolGroup>();
                // Groups are collected marker by marker in marker order, so a marker listed twice
                // adds its matching groups twice.
                foreach (var marker in markers)
                {
                    filteringGroups.AddRange(groups.Where(p => p.Type == marker));
                }
            }
            else
            {
                return new EmptyIntervalAction();
            }


            if (filteringGroups != null && filteringGroups.Any())
            {
                foreach (var symbolGroup in filteringGroups)
                {
                    var symbolActionList = new List<AbstractAction>();
                    for (int i = 0; i < symbolGroup.Positions.Count; i++)
                    {
                        // A null position becomes 0, and the first draw index for that position is
                        // used, or 0 when there is none.
                        int position = symbolGroup.Positions[i].GetValueOrDefault();
                        int drawIndex = IconAnimationHelper.GetDrawIndexes(position).FirstOrDefault();
                        var iconActions = new List<AbstractAction>();
                        var iconAnimList = _iconModel.GetAnimIcon(drawIndex);
                        if (iconAnimList != null && iconAnimList.Any())
                        {
                            BitmapTextNode textNode = null;
                            // Only three group types map to a text node name here; any other type
                            // leaves textNode null, and that icon gets an empty sequence.
                            switch (symbolGroup.Type)
                            {
                                case "AddFreeSpins":
                                    textNode = iconAnimList.Select(p => p as BaseNode).FirstOrDefault().FindById<BitmapTextNode>("extra_spins_text");
                                    break;
                                case "InstantCoins":
                                    textNode = iconAnimList.FirstOrDefault().FindById<BitmapTextNode>("coins_txt");
                                    break;
                                case "MultiplyTotalWin":
                                    textNode = iconAnimList.FirstOrDefault().FindById<BitmapTextNode>("multiple_text");
                                    break;
                            }
                            if (textNode != null)
                            {
                                // The lambda reads TotalJackPotWin when the action runs, not when
                                // it is built, and formats it with NumberFormatter using 2 as the
                                // second argument.
                                iconActions.Add(new FuncIntervalAction(() => textNode.Text = NumberFormatter.Format(symbolGroup.TotalJackPotWin.Value, 2)));
                            }
                        }
                        symbolActionList.Add(new SequenceAction(iconActions));
                    }
                    // The icons of each group update in parallel, and line-by-line every group is
                    // then combined in parallel as well, so no update waits for another.
                    actionlist.Add(new SequenceAction(new AbstractAction[]
                    {
                        new ParallelAction(symbolActionList)
                    }));
                }

                SeqAction = new ParallelAction(actionlist);
            }
            else
                SeqAction = new EmptyIntervalAction();
            return SeqAction;
        }
    }
}
