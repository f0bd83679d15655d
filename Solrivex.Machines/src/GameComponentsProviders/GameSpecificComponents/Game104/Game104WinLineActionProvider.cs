/*
 * Builds the win-line presentation for this game: per-icon animation actions, the action that
 * stops them, and the sound actions for a line. It also offers static helpers for multiplier text,
 * the win sound and line blinking. For each icon entity on a win line, CreateAnimationActions
 * makes a lazily built start–stop sequence. At positions that are keys of the floating feature
 * provider's static scene map, the sequence sets a "ShowStaticAnimation" flag instead of playing
 * the named animation. All icon actions are stretched to the longest one and run in parallel, and
 * the stop action substitutes icons, clears the flag and ends each action. Results go into
 * base-class properties such as WinLineAnimationAction, WinLineStopAnimationAction,
 * AnimationDuration, SoundId and the sound actions.
 */
using System.Collections.Generic;
using System.Linq;

using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;

using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game104WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider = null;
        
        private Pulse.ServiceContainer _container;
        
        private Game104FloatingFeatureProvider _game104FloatingFeatureProvider;

        protected bool _initialized = false;

        public Game104WinLineActionProvider(Pulse.ServiceContainer container, 
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null) : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            // The cast throws InvalidCastException if the engine provider holds another engine
            // type.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // Resolved once by name; the stop action uses it to read each entity's draw id.
            _drawableIndex = _reelEngine.EntityEngine
                .GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();        
        }

        public static void ProcessMultiplier(Pulse.ServiceContainer container, int multiplier)
        {

            // A multiplier of 3 gives "x3"; a multiplier of 1 or less gives an empty string, which
            // clears the labels.
            string multiplierText = multiplier > 1 ? string.Format("x{0}", multiplier) : string.Empty;

            // Every node found under "multiplier" gets the same text.
            List<Node> multiplierNodes = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
            if (multiplierNodes != null)
                multiplierNodes.Select(i => i as BitmapTextNode).ForEach(i => i.Text = multiplierText);
            
        }

        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // With no winning lines, an empty action is returned and no sound plays.
            if (!winLines.Any())
                return new EmptyIntervalAction();
            
            return new FuncIntervalAction(() => reelSoundModel.WinSound.Play(string.Empty), doActionOnEnd: true);
        }

        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // The first step adds each win line's model to the lines node when it ends; the blink
            // then uses the spin config's timing.
            return new SequenceIntervalAction(
                
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), doActionOnEnd:true),
                new LineBlinkAction(linesNode, spinConfig));
        }

        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // Same as BlinkAllLines but with a fixed blink duration of 100 and 3 iterations
            // instead of the spin config.
            return new SequenceIntervalAction(             
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), doActionOnEnd:true),
                new LineBlinkAction(linesNode, blinkDuration: 100, blinkIterations: 3));
        }

        #region Lines&animations&sounds logic
        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            List<AbstractIntervalAction> res = new List<AbstractIntervalAction>();
            var positionsWithBubbles = _game104FloatingFeatureProvider.GetStaticSceneMap().Keys;
            
            List<Entity> allEntities = new List<Entity>();

            foreach (var itPosition in winLine.IconsIndexes)
            {
                List<Entity> entities = _iconAnimationHelper.GetEntities(itPosition);

                foreach (var itEntity in entities)
                {
                    allEntities.Add(itEntity);
                    Entity closureEntity = itEntity;
                    
                    // At a position in the static scene map, the flag is added once instead of the
                    // animation starting. The duration is 300 when fast spins are active during
                    // auto spins or free spins, and otherwise the entity's own animation length.
                    FuncIntervalAction startAnimAct = new FuncIntervalAction(() =>
                    {
                        if(positionsWithBubbles.Count != 0 && positionsWithBubbles.Contains(itPosition))
                        {
                            if(!itEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                itEntity.AddComponent<bool>("ShowStaticAnimation", true);
                        } 
                        else 
                            _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
                    }, doActionOnEnd: true)
                    {
                        //Cap animation time, so we will not wait too much
                        Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(itEntity, animName)
                    };

                    // Undoes the start action the same way: it removes the flag at those positions
                    // and stops the animation elsewhere.
                    FuncIntervalAction stopAnimAct = new FuncIntervalAction(() =>
                    {
                        if(positionsWithBubbles.Count != 0 && positionsWithBubbles.Contains(itPosition))
                        {
                            if(itEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                itEntity.RemoveComponent("ShowStaticAnimation");
                        }
                        else
                            _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName);
                    }, doActionOnEnd: true); 

                    ParallelIntervalAction parallelActionStart; 
                    ParallelIntervalAction parallelActionStop;

                    // _animStates comes from the base class; when it is set, start also sends
                    // "icon_{SymbolId}" (for example "icon_5") and stop sends "default".
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            startAnimAct
                        );

                        parallelActionStop = new ParallelIntervalAction(
                            stopAnimAct
                        );
                    }
                    else
                    {
                        
                        parallelActionStart = new ParallelIntervalAction(
                            
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}")), doActionOnEnd:true),
                            
                            startAnimAct
                        );
                        
                        parallelActionStop = new ParallelIntervalAction(
                            
                            stopAnimAct,
                            
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), doActionOnEnd:true)
                        );
                    }

                    // The sequence is only built when the action runs. Its duration is set here so
                    // the longest icon duration can be found without building it. The last step
                    // sets the flag again once the icon has stopped.
                    LazyAction lazyAction = new LazyAction(() => new SequenceIntervalAction(
                        new TimedIntervalAction(parallelActionStart, startAnimAct.Duration),
                        parallelActionStop,
                        new FuncIntervalAction(() => itEntity.AddComponent<bool>("ShowStaticAnimation", true), doActionOnEnd:true))
                     )
                        {Duration = startAnimAct.Duration};

                    res.Add(lazyAction);

                }
            }
            
            
            // Requires at least one entity on the line, since Max on an empty sequence throws
            // InvalidOperationException.
            int maxIconDuration = res.Select(e => e.Duration).Max();
            // For example, durations of 800 and 1200 both become 1200, so the parallel icon
            // actions finish together.
            res.ForEach(e => e.Duration = maxIconDuration);

            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => allEntities.ForEach(e =>
                {
                    // When the draw id has an entry in the substitute map, a "SubstituteIcon"
                    // component with the mapped id is added before the flag is removed.
                    int drawId = e.Get<int>(_drawableIndex);
                    if (_substituteAnimatedIcons != null &&
                        _substituteAnimatedIcons.ContainsKey(drawId))
                    {
                        e.AddComponent<int>("SubstituteIcon", _substituteAnimatedIcons[drawId]);
                    }
                    e.RemoveComponent("ShowStaticAnimation");
                }), doActionOnEnd:true),
                new FuncIntervalAction(() => res.ForEach(e => e.End()), doActionOnEnd:true)
            );

            // Tells the base class how long the whole line animation lasts.
            AnimationDuration = maxIconDuration;
            WinLineAnimationAction = new ParallelIntervalAction(res);
        }

        protected override void CreateSoundActionsUsingRegularPriority(Line winLine)
        {
            //Attempt to find sounds
            foreach (int iconPosition in winLine.IconsIndexes)
            {
                // Get all symbols lying on given position
                List<int> soundIconIds = zio.GetSoundIconIds(iconPosition);

                // The ids returned here only decide whether this position counts; the sound itself
                // is chosen from the line's symbol.
                if (soundIconIds != null && soundIconIds.Any())
                {
                    // drawId is the same for every position, so the HasSound check gives the same
                    // answer on each iteration.
                    int drawId = winLine.SymbolId;
                    SequenceIntervalAction sia;
                    // A symbol with its own sound pauses the background and plays that sound.
                    // Because of the break, only the first position with sound ids is used.
                    if (_iconSoundModel.HasSound(drawId))
                    {
                        sia = new SequenceIntervalAction(
                            new FuncIntervalAction(() => PauseBackgroundSound(drawId), doActionOnEnd: true),
                            new FuncIntervalAction(() => PlayIconSound(drawId)));

                        // Same thing for stopping
                        WinLineStopSoundAction = new SequenceIntervalAction(
                            new FuncIntervalAction(() => PlayBackgroundSound(), doActionOnEnd: true), 
                            new FuncIntervalAction(() => StopIconSound(drawId)));

                        SoundId = drawId;
                        WinLineRegularSoundAction = sia;
                        break;
                    }

                    // Otherwise the generic win sound is used. The loop keeps going, and each
                    // later position with sound ids rebuilds the same actions.
                    sia = new SequenceIntervalAction(
                        new FuncIntervalAction(() => PauseBackgroundSound(drawId), doActionOnEnd: true),
                        new FuncIntervalAction(() => _reelSoundModel.WinSound.Play(string.Empty))
                    );

                    // Same thing for stopping
                    WinLineStopSoundAction = new SequenceIntervalAction(
                        new FuncIntervalAction(() => PlayBackgroundSound(), doActionOnEnd: true), 
                        new FuncIntervalAction(() => _reelSoundModel.WinSound.Stop(string.Empty))
                    );

                    SoundId = drawId;
                    WinLineRegularSoundAction = sia;
                }
            }
        }

        #endregion

    }
}
