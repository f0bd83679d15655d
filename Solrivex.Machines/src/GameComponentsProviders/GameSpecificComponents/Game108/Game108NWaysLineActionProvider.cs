/*
 * Builds the win-line actions for each spin result. WinLineAction plays a short n-ways action and
 * then a full n-ways action. The special action first highlights a bonus frame and then runs
 * SpecialNWaysAction with the win event name.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        public Game108NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base update runs before the three action properties are assigned below, so these
            // assignments are the ones that remain.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);

            var node = Container.GetService<ISlotGame>().GameNode;
            var bonusFrame = node.FindById("bonusFrame");

            // This is the first position of the first win position, or -1 when there are none. A
            // negative value skips the frame event, while 4, for example, sends frame_4 to
            // bonusFrame.
            var position = winPositions.Count > 0
                ? winPositions.FirstOrDefault().Positions.FirstOrDefault()
                : -1;

            var specialLinesAction = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    if (position >= 0)
                    {
                        bonusFrame.StateMachine.SendEvent(new ParamEvent<string>($"frame_{position}"));
                    }
                }, true),
                new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "win"));

            WinLineAction = new SequenceAction(shortWinLinesAction, winLinesAction);
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialLinesAction;
        }
    }
}
