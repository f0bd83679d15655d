/*
 * Adds a special-symbol highlight at the start of the Animation state. The constructor collects
 * the state machine, the reel engine, the fade provider and the icon sound model from the
 * container. It then puts a lazy step in front of Animation's existing enter action, so
 * BuildWinLinesAction reads the response that is current when the state is entered, not the one
 * current at construction. The built action plays the marked symbol's sound and, alongside it,
 * animates each marked position with the reels faded.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81SantaFeatureProvider : GameComponentProvider
    {
        private readonly GameResourcesProvider _gameResourceProvider;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;

        public Game81SantaFeatureProvider(ServiceContainer container, string marker) 
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // The existing enter action still runs after the highlight; if it is null, an
            // EmptyIntervalAction takes its place, so the sequence always has two items.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(new[]
                { 
                    new ReelEngine.Actions.Infra.LazyAction(() => BuildWinLinesAction(_gameStateMachine.CurrentResponse, marker)),
                    _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction()
                });
        }

        protected AbstractAction BuildWinLinesAction(ISpinResponse response, string marker)
        {
            // Only the first special-symbol group whose Type equals the marker string is used; a
            // null group list or no match gives null and leads to the empty action below.
            var reqLine = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == marker);
            // The highlight is skipped when the free-spins event is started or freeGiftStarted; a
            // response with no free-spins info still qualifies.
            if (reqLine != null && (response.FreeSpinsInfo == null || response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Event != "freeGiftStarted"))
            {
                var actions = new List<AbstractIntervalAction>();
                AbstractIntervalAction soundAction = new EmptyIntervalAction();
                // A null SymbolId is treated as 0, and the sound step stays empty unless the sound
                // model has a sound for that id.
                if (_iconSoundModel.HasSound(reqLine.SymbolId.GetValueOrDefault()))
                {
                    var sound = _iconSoundModel.GetIconSound(reqLine.SymbolId.GetValueOrDefault());                   
                    soundAction = new FuncIntervalAction(() =>
                    {
                        sound.Stop();
                        sound.Play();
                    });
                }
                actions.Add(soundAction);
            
                // Each position gets its own sequence: enable the fade, start the anim animation,
                // wait that position's longest anim duration, then stop it. A null position is
                // treated as 0. The wait length is read when this action is built, not when the
                // step runs.
                foreach (var pos in reqLine.Positions)
                {
                    actions.Add(new SequenceIntervalAction(new AbstractIntervalAction[]
                   {
                       new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)),
                       new FuncIntervalAction(() => _reelEngine.IconAnimationHelper.StartAnimOnFinalPosition(pos.GetValueOrDefault(), "anim")),
                       new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetMaxAnimDurationOnFinalPosition(pos.GetValueOrDefault(), "anim")),
                       new FuncIntervalAction(() => _reelEngine.IconAnimationHelper.StopAnimOnFinalPosition(pos.GetValueOrDefault(), "anim")),
                   }));                    
                }
                // The sound step and all position sequences are combined into one parallel action,
                // so the positions animate side by side instead of one after another.
                return new ParallelIntervalAction(actions);
            }
            // If no group matches or the event excludes it, an empty interval action is returned,
            // and the step in front of Animation does nothing.
            return new EmptyIntervalAction();
        }       
    }
}
