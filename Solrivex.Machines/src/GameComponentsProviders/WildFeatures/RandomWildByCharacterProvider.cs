/*
 * Runs a random-wild feature at the start of the stop state. When the current spin response holds
 * special symbol groups whose type equals the marker, the character plays an animation, then one
 * feature scene per target position flies from the character's "hat_holder" node to that reel
 * cell. A hidden wild icon entity is also created at each cell, registered once all flights end,
 * and then revealed with its "show" animation. The constructor places the lazily built sequence in
 * front of the existing Stop enter action and registers two entity systems keyed by the marker.
 * Break lets the sequence be cut short and puts the character back on its default action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.ReelsEngine;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    /// <summary>
    /// Implements the breaker interface so that an outside trigger can end the running feature
    /// through Break.
    /// </summary>
    public class RandomWildByCharacterProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, TouchProgressiveBraker.IBreakeable
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly IReelSoundModel _reelsSoundModel;

        private readonly string _marker;
        private readonly string _featureSceneName;
        private readonly string _movingSoundName;

        private readonly int _wildIconId;
        private readonly ISoundInstance _wildIconSound;

        private readonly Node _characterScene;
        private readonly string _characterAction;
        private readonly string _characterDefaultAction;

        /// <summary>
        /// BuildRandomWildAction reads CurrentResponse, so it cannot run at construction time;
        /// LazyAction defers that call.
        /// </summary>
        protected readonly AbstractAction _randomWildAction;

        public RandomWildByCharacterProvider(ServiceContainer container,
            string marker,
            int wildIconId,
            string characterNode = "character.scene",
            string characterAction = "RandomWild",
            string featureSceneName = "feature_wild.scene", 
            string characterDefaultAction = "idle",
            string movingSoundName = "sound_random_wild")
            : base(container)
        {
            _marker = marker;
            _characterAction = characterAction;
            _characterDefaultAction = characterDefaultAction;
            _wildIconId = wildIconId;
            _movingSoundName = movingSoundName;
            _featureSceneName = featureSceneName;

            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

            var characterController = container.GetService<CharacterInitializeProvider>();
            // Takes the character scene registered under characterNode; when CharacterId is set,
            // the search narrows to the child node with that id.
            _characterScene = characterController.Characters.FirstOrDefault(e => e.Key == characterNode).Value;
            var characterAnimation = container.GetService<CharacterAnimationProvider>();

            if (characterAnimation.CharacterId != null)
                _characterScene = _characterScene.FindById<Node>(characterAnimation.CharacterId);

            _randomWildAction = new LazyAction(BuildRandomWildAction);

            // The random wild runs first and the previous Stop enter action runs after it; when
            // none was set, a zero-length empty action takes its place.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _randomWildAction,
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            CreateSystems();
        }

        private void CreateSystems()
        {
            // The cache update uses order 501 and removal uses 601, so these two numbers fix the
            // order of the two systems.
            const int wildRemovalOrder = 601;

            // Tracks only entities that carry the marker component; both update modes are Skip.
            var updateEntityCacheSystem = new reelengine.pcl.EntitySystems.UpdateEntityCacheSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, 
                new Index[] {_reelsEngine.EntityEngine.GetComponentIndex(_marker)},
                reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Skip, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Skip)
            {
                UpdateOrder = 501
            };

            updateEntityCacheSystem.Register();

            var entityRemovalSystem = new Solrivex.Machines.Slots.ReelsEngine.Systems.EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, _marker)
            {
                UpdateOrder = wildRemovalOrder
            };

            entityRemovalSystem.Register();
        }

        public void Break()
        {
            // Acts only while the feature has not finished: the default-action event pulls the
            // character out of the random wild animation before the sequence is ended.
            if (_randomWildAction != null && !_randomWildAction.IsDone)
            {
                _characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterDefaultAction));
                _randomWildAction.End();
            }
        }

        private AbstractAction BuildRandomWildAction()
        {
            // Keeps only the groups whose Type matches the marker; the result is null when the
            // response carries no groups at all.
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == _marker)
                : null;

            // With no matching groups the feature is a zero-length action, so Stop continues at
            // once.
            if (specialSymbolGroups == null || !specialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Flattens every group's positions into one list, and null positions become the
            // default value. For example, groups [3, null] and [7] give [3, 0, 7].
            var positions = specialSymbolGroups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault()))
                .ToList();

            if (!positions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // The four lists run in order: the character step, then all flights in parallel, then
            // entity registration, then the wild reveals.
            var characterActionStep = new List<AbstractAction>();
            var featureMoveActionStep = new List<AbstractAction>();
            var addEntityToScoreAnimAction = new List<AbstractAction>();
            var addWildIconAction = new List<AbstractAction>();

            // Sending the default action before the feature action makes the animation restart
            // even if the character is already playing it.
            characterActionStep.Add(new FuncIntervalAction(() =>
            {
                _characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterDefaultAction));
                _characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterAction));
            }, false));

            // Gives the character animation time to play before any flight starts.
            characterActionStep.Add(new EmptyIntervalAction(700));
            
            foreach (var position in positions)
            {
                var move = new List<AbstractAction>();

                // A flat response position maps to a reel (column) and a line (row) on the engine
                // grid.
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);
                // Each position gets its own feature scene, which is loaded, hidden and attached
                // to the slot node.
                var featureScene = BuildMovingScene();

                // Reads the hat_holder world position when the step runs, not when it is built.
                move.Add(new FuncIntervalAction(() => featureScene.TransformModel.Position = _characterScene.FindById("hat_holder").TransformModel.WorldPosition, true));

                // Takes the symbol entity already cached at the target cell. Its Position is used
                // for the flight target, and its EnumerationIndex is copied to the wild.
                var symbol = _reelsEngine.EntityCacheHolder
                    .GetAnimationEntities(reel, line, true)
                    .FirstOrDefault();

                var resultPosition = symbol.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position"));
                var ei = symbol.Get<uint>(_reelsEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));

                // The flight ends at the cell centre: the symbol position plus the AnimIconsHolder
                // offset plus half the symbol size. For example, (200,100) + (50,40) + (60,50)
                // gives (310,190). The duration is taken from the scene's "anim" state, so the
                // flight lasts as long as that animation.
                move.Add(
                    new ParallelAction(
                        // Вылет
                        FeatureMoveAction(featureScene, _characterScene.FindById("hat_holder").TransformModel.WorldPosition,
                            resultPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.Position + new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X / 2f, _reelsEngine.ReelConfig.SymbolSize.Y / 2f),
                            ((featureScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration)
                        ),
                        // Если вылет запущен, то запускаем анимацию и включаем из звук
                        new FuncIntervalAction(() =>
                        {
                            // Shows the scene and drives it through "default" into "anim".
                            // Stopping the moving sound before playing it restarts the sound for
                            // each flight.
                            featureScene.Visible = true;
                            featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                            var movingSound = _reelsSoundModel.GetSoundInstance(_movingSoundName);

                            movingSound.Stop(string.Empty);
                            movingSound.Play(string.Empty);
                        }, false)
                    )
                );

                // После анимации феатуры, убираем ее из сцены
                move.Add(new FuncIntervalAction(() =>
                {
                    // Detaching the scene after its flight keeps feature scenes from building up
                    // under the slot node from spin to spin.
                    featureScene.Visible = false;
                    _gameResourceProvider.SlotNode.RemoveChild(featureScene);
                }, true));

                featureMoveActionStep.Add(new SequenceAction(move));

                var wildIconEntity = _reelsEngine.CreateEntity(reel, line, _wildIconId, new[] { _marker });
                var resPos = _reelsEngine.InternalConfig.ReelsOffset[reel];
                
                wildIconEntity.AddComponent("Position",
                    new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + resPos.X,
                        _reelsEngine.ReelConfig.SymbolSize.Y * line + resPos.Y));

                // это компонент - показатель что энтити_анимации - это Symbol-ы,
                // каждый из которых имеет свой enumeration_index
                wildIconEntity.AddComponent("EnumerationIndex", ei);

                // включаем компонент, указывающий, что эта энтити отвечает за Wild и нужно ее убрать после окончания феатуры
                wildIconEntity.AddComponent("ToRemoveIndex", true);

                // Скрываем анимацию вайлда до тех пор, пока в него не влетит феатура
                wildIconEntity.AddComponent("Visible", false);
                
                // Registration waits until every flight has finished, because this list runs after
                // the parallel flight step.
                addEntityToScoreAnimAction.Add(new FuncIntervalAction(() => { wildIconEntity.Register(); }, true));

                // Each reveal starts the "show" animation, makes the wild visible, and then waits
                // for the length of that animation. All reveals run in parallel.
                addWildIconAction.Add(
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _reelsEngine.IconAnimationHelper.StartAnimOnEntity(wildIconEntity, "show", false);
                            wildIconEntity.AddComponent("Visible", true);
                        }, false),
                        new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(wildIconEntity, "show"))
                    ));
            }

            // Звук, сигнализирующий об окончании разбрасывания
            addWildIconAction.Add(new FuncIntervalAction(() =>
            {
                // This step sits in the same parallel list as the reveals, so the sound begins
                // together with them rather than after them.
                _wildIconSound.Stop(string.Empty);
                _wildIconSound.Play(string.Empty);
            }, false));

            // Total length: the character step, then the longest flight, then registration, then
            // the longest reveal.
            return new SequenceAction(
                new SequenceAction(characterActionStep),
                new ParallelAction(featureMoveActionStep),
                new ParallelAction(addEntityToScoreAnimAction),
                new ParallelAction(addWildIconAction)
            );
        }

        private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
        {
            // Moves the scene in a straight line. The coefficient runs from start to end, so at
            // 0.5 the scene sits at the midpoint of the two positions.
            var result = new InterpolateIntervalAction<Vector2D>
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = endPosition,
                InterpolateFunction =
                    (start, end, coeff) => Vector2D.LinearInterpolation(start, end, coeff)
            };

            // Each interpolation step writes its value straight to the scene's transform.
            result.ValueChange += pos => { featureScene.TransformModel.Position = pos; };

            return result;
        }

        private Node BuildMovingScene()
        {
            // Loads a new copy of the feature scene for each flight, so several scenes can fly at
            // the same time.
            var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                _slotContentManagerProvider.GetSlotContentManager(),
                _featureSceneName);

            // The maximum draw order puts the flying scene above the other children. It stays
            // hidden until its flight step shows it.
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;

            // The scene is detached again in the cleanup step after its flight.
            _gameResourceProvider.SlotNode.AddChild(scene);

            return scene;
        }
    }
}
