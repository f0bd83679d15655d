/*
 * For each qualifying wild icon, this builds a chain of actions: the icon plays anim_2 with its
 * sound and holds it, then plays anim_3 while a freshly loaded feature scene flies to the
 * character and the character plays its start state. All chains go into one SequenceAction, so the
 * wilds are handled one after another rather than together. The character node is resolved once in
 * the constructor. Each feature scene is created per wild by BuildMovingScene and torn down at the
 * end of its own chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game57
{
    /// <summary>
    /// Before wilds are substituted, each wild icon plays its animation and a feature scene flies
    /// from that icon to the character's hat.
    /// </summary>
    public class Game57MoveSceneOverLineProvider : MoveSceneOverLineProvider
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly Node _scene;
        private readonly string _marker;
        private readonly int _wildIconId;
        /// <summary>
        /// Name of the sound taken from _reelsSoundModel and restarted at the start of each wild's
        /// flight.
        /// </summary>
        private readonly string _droidSoundName;

        /// <summary>
        /// movieSceneName is the key looked up among the registered characters, and marker is
        /// passed to the base class as well as stored.
        /// </summary>
        public Game57MoveSceneOverLineProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems, string movieSceneName = "droid.scene",
                                               string marker = "substituteIconGroup", int wildIconId = 2, string droidSoundName = "feature") : base(container, substituteIconItems, movieSceneName, marker)
        {
            _serviceContainer = container;
            var characterInitializeProvider = _serviceContainer.GetService<CharacterInitializeProvider>();
            // Throws if no character is registered under _movieSceneName, because Value is then
            // null.
            _scene = characterInitializeProvider.Characters.FirstOrDefault(e => e.Key == _movieSceneName).Value.FindById("droid");

            _marker = marker;
            _wildIconId = wildIconId;
            _droidSoundName = droidSoundName;
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            // Only wildIconsGroup entries with _wildIconId count. Without them, no character
            // movement happens.
            var wildSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "wildIconsGroup" && g.SymbolId == _wildIconId);
            // The ?. operator gives null when the response has no SpecialSymbolGroups, which is
            // handled here like an empty match.
            if (wildSymbol == null || !wildSymbol.Any())
                return new EmptyIntervalAction(0);

            // ToList fixes the order: groups in response order, then positions in stored order. A
            // null position becomes 0 through GetValueOrDefault.
            var positions  = wildSymbol.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();            
            // Matching groups whose Positions lists are all empty reach this check.
            if (!positions.Any())
                return new EmptyIntervalAction(0);

            var moveActions = new List<AbstractAction>();           
            foreach (int pos in positions)
            {
                // The reel and line are derived from the flat position, and they select the entity
                // and its on-screen placement.
                int reel = ReelEngine.GetReelByPosition(pos);
                int line = ReelEngine.GetLineByPosition(pos);

                // Each wild gets its own feature scene instance, which is destroyed once its
                // flight ends.
                var scene = BuildMovingScene();

                // When no animation entity exists at this reel and line, FirstOrDefault gives null
                // and the Get calls below throw.
                var placeholderEntity = ReelEngine.EntityCacheHolder.GetAnimationEntities(reel, line, true).FirstOrDefault();
                // Position and drawable index come from the first animation entity at this reel
                // and line. The drawable index selects the icon sound.
                Vector2D posInReel = placeholderEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
                int drawableIndex = placeholderEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                ISoundInstance iconSound = wwz.GetIconSound(drawableIndex);

                // The same named instance is fetched for every wild, so each flight restarts one
                // shared sound.
                ISoundInstance droidSound = _reelsSoundModel.GetSoundInstance(_droidSoundName);

                moveActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(placeholderEntity, "anim_2"), false));
                moveActions.Add(new FuncIntervalAction(() => 
                {
                    // Calling Stop before Play restarts the icon sound from the beginning if an
                    // earlier wild left it playing.
                    iconSound.Stop();
                    iconSound.Play();
                }));
                // Holds the last frame of anim_2 and keeps the icon visible while it waits for
                // anim_3.
                moveActions.Add(new FuncIntervalAction(() => placeholderEntity.AddComponent("KeepLastAnimationFrame", true), true));
                moveActions.Add(new FuncIntervalAction(() => placeholderEntity.AddComponent("Visible", true), true));
                // The anim_2 length is measured while the sequence is built, so the next step
                // waits exactly one anim_2 pass.
                moveActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(placeholderEntity, "anim_2")));
                // anim_3 on the icon runs in parallel with the flight, the character's start state
                // and the scene cleanup.
                moveActions.Add(new ParallelAction(
                    new SequenceAction(
                        new FuncIntervalAction(() => ReelEngine.StartAnimation(placeholderEntity, "anim_3"), false),
                        new FuncIntervalAction(() => placeholderEntity.RemoveComponent("KeepLastAnimationFrame"), true),
                        new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(placeholderEntity, "anim_3"))
                    ),

                    new SequenceAction(
                        new ParallelAction(
                            new FuncIntervalAction(() =>
                            {
                                droidSound.Stop();
                                droidSound.Play();
                            }),

                            FeatureMoveAction(scene, posInReel + (_gameResourceProvider.AnimIconsHolder.TransformModel.Position) + 
                                                      new Vector2D(ReelEngine.ReelConfig.SymbolSize.X / 2, ReelEngine.ReelConfig.SymbolSize.Y / 2), 
                                                      _scene.FindById("hat_holder").TransformModel.WorldPosition, 200),

                            new FuncIntervalAction(() =>
                            {
                                // Runs in parallel with a 200 ms move that starts at the icon
                                // centre and ends at hat_holder. The centre is the entity position
                                // plus the AnimIconsHolder offset plus half the symbol size.
                                // hat_holder's world position is read while building, not at
                                // flight time. Showing the scene here makes it appear when the
                                // flight starts.
                                scene.Visible = true;
                                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            }, false)                            
                        ),

                        new FuncIntervalAction(() =>
                        {
                            // The feature scene returns to default only after the whole parallel
                            // flight group has finished.
                            scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }, true),

                        new FuncIntervalAction(() =>
                        {
                            // The wait that follows uses the duration of the start state's enter
                            // action, read at build time. A start state whose enter action is
                            // missing or is not an interval action makes that read throw while the
                            // sequence is being built.
                            _scene.StateMachine.SendEvent(new ParamEvent<string>("start"));
                        }, true),

                        new EmptyIntervalAction(((AbstractIntervalAction)_scene.StateMachine.FindStateById("start").EnterAction).Duration),

                        new FuncIntervalAction(() =>
                        {
                            scene.Visible = false;
                            // Removes the scene from contestMovingNode, where BuildMovingScene
                            // added it, and disposes it.
                            scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                        }, true)
                    )
                ));
            }

            // After all wilds are handled, the character is sent to step_0.
            var animState = _scene.StateMachine.FindStateById<BaseState>("step_0");
            // step_0 is looked up while building, and its Id is sent as the event name once every
            // wild chain has finished.
            moveActions.Add(new FuncIntervalAction(() => _scene.StateMachine.SendEvent(new ParamEvent<string>(animState.Id)), true));

            // The total duration is the sum of all wild chains plus the final step_0 event.
            return new SequenceAction(moveActions);
        }

        /// <summary>
        /// Builds a linear interpolation from startPosition to endPosition over duration
        /// milliseconds.
        /// </summary>
        private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
        {
            var mover = new InterpolateIntervalAction<Vector2D>
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = endPosition,
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            // Each interpolated value is written to the scene's local Position, so the scene
            // follows the path frame by frame.
            mover.ValueChange += pos => featureScene.TransformModel.Position = pos;

            return mover;
        }

        /// <summary>
        /// Each call loads a new feature scene, so every wild gets its own instance to dispose.
        /// </summary>
        private Node BuildMovingScene()
        {                    
            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");

            // Drawn above everything else, and stays hidden until its flight starts.
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;

            // _container comes from the base class, not from the _serviceContainer field set in
            // this class.
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            var contestMovingNode = gameNode.FindById("contestMovingNode");
            // Attaching the scene under contestMovingNode is what lets the cleanup step reach it
            // through scene.Parent.
            contestMovingNode.AddChild(scene);
            return scene;
        }
    }
}
