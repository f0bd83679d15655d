/*
 * When the game state machine enters its Stop state, this plays a character animation. Then, for
 * each position in the spin response's special symbol groups whose type equals the marker, it
 * flies a loaded feature scene from the character's "hat_holder" node to that reel cell. After
 * that it registers a wild icon entity tagged with the marker there, plays its "show" animation
 * and plays the wild icon sound. The sequence is built from the current response and put in front
 * of the existing Stop enter action. Break ends it early.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl.EntitySystems;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class RandomWildByCharacterProvider : GameComponentProvider, TouchProgressiveBraker.IBreakeable
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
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

		protected readonly AbstractAction _randomWildAction;


		public RandomWildByCharacterProvider(ServiceContainer container, string marker, int wildIconId, string characterNode = "character.scene", string characterAction = "RandomWild", string featureSceneName = "feature_wild.scene", string characterDefaultAction = "idle", string movingSoundName= "sound_random_wild")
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


			var characterInitializeProvider = container.GetService<CharacterInitializeProvider>();
			// FirstOrDefault on the character dictionary yields a default pair with a null Value
			// when no key equals characterNode.
			_characterScene =
				characterInitializeProvider.Characters.FirstOrDefault(elem => elem.Key == characterNode).Value;

			var characterProvider = container.GetService<CharacterAnimationProvider>();
			if (characterProvider.CharacterId != null)
			{
				// When a character id is set, the scene is narrowed to the child node with that
				// id, and all later state events and "hat_holder" lookups go to that node.
				_characterScene = _characterScene.FindById<Node>(characterProvider.CharacterId);
			}

            // BuildRandomWildAction reads CurrentResponse, so it is handed over as a builder
            // rather than called here, before any spin result exists.
            _randomWildAction = new LazyAction(BuildRandomWildAction);

            // The random wild sequence runs before whatever Stop already did on entry; a
            // zero-length empty action stands in when Stop had no enter action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_randomWildAction, _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            CreateSystems();
        }

        private void CreateSystems()
        {
            // Keeps marker-tagged entities in the entity cache; the removal system below uses the
            // same marker and runs at a later UpdateOrder (601 after 501).
            new UpdateEntityCacheSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, new[]{
                _reelsEngine.EntityEngine.GetComponentIndex(_marker)
            }, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable){UpdateOrder = 501}.Register();

            new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, _marker){UpdateOrder = 601}.Register();

        }

        public void Break()
        {
            // Acts only while the sequence is still running; otherwise nothing happens.
            if (_randomWildAction != null && !_randomWildAction.IsDone)
            {
                _characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterDefaultAction));
                _randomWildAction.End();
            }
        }

        private AbstractAction BuildRandomWildAction()
        {
            // A missing group list or no group of the marker type gives an empty action, so Stop
            // goes on with no feature.
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
            if (groups == null || !groups.Any())
                return new EmptyIntervalAction();

            // Positions are nullable; GetValueOrDefault turns a null into 0, the first cell. A
            // repeated position yields a second flight and a second wild entity on the same cell.
            var list = groups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();

            if(!list.Any())
                return new EmptyIntervalAction();

            var beforeSequences = new List<AbstractAction>();
            var parallelChars = new List<AbstractAction>();
            var afterfsequences = new List<AbstractAction>();
            var markParallels = new List<AbstractAction>();
            
			// The default event goes out before the feature event, so the character passes through
			// its default state before the random wild animation.
			beforeSequences.Add(new FuncIntervalAction(() => {
			    _characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterDefaultAction));
				_characterScene.StateMachine.SendEvent(new ParamEvent<string>(_characterAction));
			}, false));

			// Pause between starting the character animation and launching the flights.
			beforeSequences.Add(new EmptyIntervalAction(700));

            foreach (var i in list)
            {
                var markSequences = new List<AbstractAction>();
                
                var reelIndex = _reelsEngine.GetReelByPosition(i);
                var lineIndex = _reelsEngine.GetLineByPosition(i);

                // One feature scene is loaded and attached, hidden, per position at build time. It
                // is shown only when its flight starts.
                var featureScene = BuildMovingScene();

                markSequences.Add(new FuncIntervalAction(() =>
                {
                    // Snaps the scene to the hat holder's world position at run time, just before
                    // its flight.
                    featureScene.TransformModel.Position = _characterScene.FindById("hat_holder").TransformModel.WorldPosition;
                }, true));
                  
                // Reads the position and enumeration index of the first animation entity in the
                // target cell. The index is copied onto the new wild entity.
                var entity = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex).FirstOrDefault();
                var entPos = entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position"));
                var entIndex = entity.Get<uint>(_reelsEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));
	            
                // The flight lasts as long as the "anim" state's enter action, so the move ends
                // with the animation. The target is the cell's centre: entity at (400,360), icon
                // holder at (50,20) and symbol size 200x180 give (400+50+100, 360+20+90) =
                // (550,470). The start point is read at build time.
                markSequences.Add(new ParallelAction(
                    FeatureMoveAction(featureScene, _characterScene.FindById("hat_holder").TransformModel.WorldPosition,
							entPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position + new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X / 2, _reelsEngine.ReelConfig.SymbolSize.Y / 2),
                          (featureScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                             {
                                 featureScene.Visible = true;
                                 featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                 // Stop before Play restarts the sound if it is still playing.
                                 var sound = _reelsSoundModel.GetSoundInstance(_movingSoundName);
                                sound.Stop();
                                sound.Play();
                             }, false)

                    ));

                // Once the flight ends, the scene is hidden and detached from the slot node, which
                // undoes BuildMovingScene.
                markSequences.Add(new FuncIntervalAction(() =>
                {
                    featureScene.Visible = false;
                    _gameResourceProvider.SlotNode.RemoveChild(featureScene);
                   }, true));

                parallelChars.Add(new SequenceAction(markSequences));
                

                // The wild entity is created now but registered only in the third stage, so it
                // appears after every flight has landed.
                var entityMarked = _reelsEngine.CreateEntity(reelIndex, lineIndex, _wildIconId, _marker);

                var offset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];

                entityMarked.AddComponent("Position",
                    new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));

                entityMarked.AddComponent("EnumerationIndex", entIndex);
                entityMarked.AddComponent("ToRemoveIndex",true);

	            markParallels.Add(new FuncIntervalAction(() =>
		                                                   {
			                                                   entityMarked.Register();
	                                                   }, true));

                // Each show animation is followed by a wait of its own length. Since these run in
                // parallel, the last stage lasts as long as the longest one.
                afterfsequences.Add(new SequenceAction(
                    new FuncIntervalAction(() => { _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entityMarked, "show", false); }, false),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entityMarked, "show"))
                    ));
            }




            // Added to the parallel set, so the wild sound starts once, together with the show
            // animations.
            afterfsequences.Add(new FuncIntervalAction(() =>
            {
                _wildIconSound.Stop();
                _wildIconSound.Play();
            }, false));

            // Four stages in order: character animation and pause; all flights at once;
            // registering every wild entity; show animations with the sound.
            return new SequenceAction( new AbstractAction[]{
                    new SequenceAction(beforeSequences),
                    new ParallelAction(parallelChars),
                    new ParallelAction(markParallels),
                    new ParallelAction(afterfsequences)
                });
        }


        private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
        {
            // Moves linearly from start to end over the given duration. ValueChange writes each
            // step's value into the scene's position.
            var interpolateAction = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = endPosition,
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            interpolateAction.ValueChange += (pos => featureScene.TransformModel.Position = pos);

            return interpolateAction;
        }

        private Node BuildMovingScene()
        {
            var featureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_featureSceneName);
            // The highest draw order keeps the flying scene drawn above its siblings on the slot
            // node.
            featureScene.DrawOrder = int.MaxValue;
            featureScene.Visible = false;

            _gameResourceProvider.SlotNode.AddChild(featureScene);

            return featureScene;
        }
    }
}
