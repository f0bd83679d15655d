/*
 * Builds one sound action for a set of win lines once, at construction, by choosing a single sound
 * from the per-line actions that an IWinLineActionProvider produces. CreateAction asks the
 * provider to prepare each line in turn and reads its regular, wild and stop sound results after
 * each call. Build then returns that same prebuilt action every time. If no line offers a sound,
 * the reel sound model's generic win sound plays instead. Any chosen stop action is sequenced
 * before the sound.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    public class AllWinLinesSoundAction : BuildAction, IWinLinesAction
    {
        private readonly AbstractIntervalAction _action;
        private readonly IReelSoundModel _reelSound;

        public AllWinLinesSoundAction(ServiceContainer container, List<Line> winLines)
        {
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            WinLines = winLines;
            // This runs last on purpose: the fallback at the end of CreateAction reads both
            // _reelSound and WinLines, so both must already be assigned.
            _action = CreateAction(container, winLines);
        }

        public List<Line> WinLines { get; private set; }

        public bool IsNotEmpty
        {
            get { return WinLines.Any(); }
        }

        protected override AbstractAction Build()
        {
            return _action;
        }

        private AbstractIntervalAction CreateAction(ServiceContainer container, List<Line> winLines)
        {
            if (winLines.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            AbstractIntervalAction soundAction = null,
                soundWildAction = null,
                stopAction = null;
            var actionProvider = container.GetService<IWinLineActionProvider>();
            // A value of -1 means no prioritised sound has been chosen yet, and among prioritised
            // lines the lower number wins. For example, priorities -1, 3 and 1 keep the first
            // line's sound, then switch to the second line (priority 3), then to the third line (1
            // < 3).
            var priority = -1;
            foreach (var line in winLines)
            {
                actionProvider.CreateActions(line, "anim");
                if ((soundAction == null || actionProvider.WinLineSoundPriority != -1) &&
                    actionProvider.WinLineRegularSoundAction != null)
                {
                    if ((actionProvider.WinLineSoundPriority < priority) && priority != -1 ||
                        (actionProvider.WinLineSoundPriority != -1 && priority == -1))
                    {
                        priority = actionProvider.WinLineSoundPriority;
                        soundAction = actionProvider.WinLineRegularSoundAction;
                        stopAction = actionProvider.WinLineStopSoundAction;
                    }
                    if (priority == -1)
                    {
                        soundAction = actionProvider.WinLineRegularSoundAction;
                        stopAction = actionProvider.WinLineStopSoundAction;
                    }
                }
                // A wild sound is only a fallback. It comes from the first line that offers one
                // while no regular sound has been chosen, and a regular sound still takes
                // precedence in the final choice.
                if (soundAction == null && soundWildAction == null && actionProvider.WinLineWildSoundAction != null)
                {
                    soundWildAction = actionProvider.WinLineWildSoundAction;
                    stopAction = actionProvider.WinLineStopSoundAction;
                }
            }

            var sound = soundAction ??
                        soundWildAction ??
                        WinLineActionProvider.PlayWinSound(_reelSound, WinLines);
            return stopAction != null
                ? new SequenceIntervalAction(stopAction, sound)
                : sound;
        }
    }
}
