/*
 * Builds the substitution animation for the special symbol groups whose type matches a marker. For
 * each group it creates frame scenes at each current and previous cell and plays moving animations
 * from the previous cell to the current one. It then fires a shot at a strike position and
 * switches every affected entity to the group's symbol id. Groups run in parallel. Within a group
 * the steps run in sequence: pre-delay, moving animations in parallel, strike, transforms in
 * parallel, cleanup, a 250 ms pause, and finally removal of the ShowStaticAnimation flags. Frame
 * scenes are added under the slot node's first child by BuildMovingScene and removed from it
 * during cleanup.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game65
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Entities;
    using Pulse.Events;
    using ReelEngine.NetAPI;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using reelengine.pcl;

	public class Game65ChangeIconProvider : SubstituteIconProvider
    {
		protected int _reelsCount;
		protected int _preReelDelay;
		protected int _oneReelDelay;
        protected bool _changeDirection;

		private readonly Node _scene;
		private readonly Node _lightningSoundScene;
		
		private const int EmptyId = 21;

		protected ReelsEngine ReelsEngine;

		private IGameResourcesProvider _gameResourceProvider;

		/// <summary>
		/// Returns a zero-length action when the response has no special symbol groups. Groups
		/// whose Positions is null are skipped.
		/// </summary>
		protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
		{
			var shotProvider = _container.GetService<Game65ShotAnimationProvider>();
			var substituteList = new List<AbstractAction>();

			// список спец. симовлов
			var setSpecialSymbolGroups = CurrentResponse.SpecialSymbolGroups;
			var symbols = setSpecialSymbolGroups?.Where(p => p.Type == marker);
			
			// Скачанные сцены статик анимации
			var fadeNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>("fade_static_icons");

			if (symbols != null)
			{
				foreach (var symbol in symbols)
				{
					if (symbol.Positions == null)
					{
						continue;
					}

					var frames = new Dictionary<int, Node>();
					var positions = new List<int>();
					// основные экшены
					var actionList = new List<AbstractAction>();

					// The starting strike position is the first position of the first group of
					// this marker whose symbol id equals its previous symbol id.
					var strikePosition = symbols
						.Where(x => x.Positions != null && x.SymbolId == x.PreviousSymbolId)
						.First().Positions.First().Value;
						
					var showMovingActions = new List<AbstractAction>();
					var entityCacheHolder = this.ReelsEngine.EntityCacheHolder;
					var replaceId = symbol.SymbolId.Value;

					// собираем экшены
					for (int i = 0; i < symbol.Positions.Count; i++)
					{
						var position = symbol.Positions[i];
						var prevPosition = symbol.PreviousPositions[i];
						positions.Add(position.Value);
						positions.Add(prevPosition.Value);

						var reel = (int)((position % ReelEngine.ReelConfig.ReelCount));
						var line = (int)((position / ReelEngine.ReelConfig.ReelCount));
					
						var prevReel = (int)((prevPosition % ReelEngine.ReelConfig.ReelCount));
						var prevLine = (int)((prevPosition / ReelEngine.ReelConfig.ReelCount));
					
						// For groups whose symbol did not change, the strike moves left. For
						// example, with a strike at 8 (reel 3), position 11 (reel 1) makes the
						// strike 11.
						if (symbol.SymbolId == symbol.PreviousSymbolId)
						{
							var real = (int)(strikePosition % ReelEngine.ReelConfig.ReelCount);
							// если попадание стрелы левее позиции трансформации, выставляем значение страйка
							// для отрисовки выстрела
							if (reel < real)
							{
								strikePosition = position.Value;
							}
						}
					
						var prevReelAnim = (int)((prevPosition % ReelEngine.ReelConfig.ReelCount));
						var prevLineAnim = (int)((prevPosition / ReelEngine.ReelConfig.ReelCount));
					
					
						var showMoving = new List<AbstractAction>();
						Node movingSceneFrame = BuildMovingScene(reel, line);

						shotProvider.RegisterComponent(movingSceneFrame);

						var animName = string.Format("{0}{1}_{2}", substituteStateName, 
													 (prevReelAnim - reel), (prevLineAnim - line));
						
						// Frames are keyed by flat position, and the transform step later looks
						// them up by the same key.
						frames.Add(position.Value, movingSceneFrame);
					
						var entityList = entityCacheHolder.GetAnimationEntities(reel, line);
						foreach (var en in entityList)
						{
							// Entities at the current cell get ShowStaticAnimation while moving,
							// and the removal of that flag is queued in actionList, which runs at
							// the very end of the group. The fade nodes also get "anim".
							showMoving.Add(new FuncIntervalAction(() => en.AddComponent("ShowStaticAnimation", true), true));

                            actionList.Add(new FuncIntervalAction(() => en.RemoveComponent("ShowStaticAnimation"), true));

							showMoving.Add(new FuncIntervalAction(() => {
								// запуск анимации статик
								foreach (var fs in fadeNodes)
								{
									fs.StateMachine.SendEvent(new ParamEvent<string>("anim"));
								}
							}, false));
						}

						// The move animation and source-entity animation run only when the frame
						// scene has a state named animName; otherwise only the static flags and
						// fade events apply.
						if (movingSceneFrame != null && movingSceneFrame.StateMachine.FindStateById(animName) != null)
						{
							var targetEntity = entityCacheHolder.GetAnimationEntities(prevReelAnim, prevLineAnim);
							foreach (var en in targetEntity)
							{
								// Two branches run in parallel. In the first, the source entity
								// plays "anim" for its own duration and then turns static. In the
								// second, after 100 ms the lightning sound and the frame's move
								// state play; after that state's enter duration, the frame returns
								// to "frame".
								showMoving.Add(new ParallelIntervalAction(
									new SequenceIntervalAction(
										new FuncIntervalAction(() => ReelEngine.StartAnimation(en, "anim"), false),
										new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(en, "anim")),
										new FuncIntervalAction(() => en.AddComponent("ShowStaticAnimation", true), true)
									),
									new SequenceIntervalAction(
										new EmptyIntervalAction(100),
										new FuncIntervalAction(() => _lightningSoundScene.StateMachine.SendEvent(new ParamEvent<string>("lightning_play"))),
										new FuncIntervalAction(() => movingSceneFrame.StateMachine.SendEvent(new ParamEvent<string>(animName))),
										new EmptyIntervalAction(((AbstractIntervalAction)movingSceneFrame.StateMachine.FindStateById(animName).EnterAction).Duration),
										new FuncIntervalAction(() => movingSceneFrame.StateMachine.SendEvent(new ParamEvent<string>("frame")))
									)						
								));
                                
								actionList.Add(new FuncIntervalAction(() => en.RemoveComponent("ShowStaticAnimation"), true));
							}
						}
						
						var movingSceneTarget = BuildMovingScene(prevReel, prevLine);
						shotProvider.RegisterComponent(movingSceneTarget);
						frames.Add(prevPosition.Value, movingSceneTarget);

						// Each position's steps form one sequence, and these sequences run in
						// parallel with those of the other positions.
						showMovingActions.Add(new SequenceAction(showMoving));
					}
										
					// выстрел
					var showStrike = new List<AbstractAction>();
						
					// звук выстрела
					showStrike.Add(new FuncIntervalAction(() => _lightningSoundScene.StateMachine.SendEvent(new ParamEvent<string>("play"))));

					// выстрел
					showStrike.Add(new FuncIntervalAction(() => _scene.StateMachine.SendEvent(new ParamEvent<string>(string.Format("fire_{0}", strikePosition)))));
					showStrike.Add(new EmptyIntervalAction(100));
					
					// ждем пока дойдет снаряд
					showStrike.Add(shotProvider.Attach.AttachedAction);
					var duration = ((AbstractIntervalAction)_scene.StateMachine.FindStateById(string.Format("fire_{0}", strikePosition)).EnterAction).Duration;
					showStrike.Add(new EmptyIntervalAction(duration));
						
					// заменение координат
					var showTransforms = new List<AbstractAction>();
					// The positions list holds both the current and the previous cell of every
					// pair, so entities at source and target cells both receive the new drawable.
					// A cell listed twice is processed twice.
					foreach (var position in positions)
					{
						var reel = (int)((position % ReelEngine.ReelConfig.ReelCount));
						var line = (int)((position / ReelEngine.ReelConfig.ReelCount));
							
						var entityList = entityCacheHolder.GetAnimationEntities(reel, line);
						foreach (var en in entityList)
						{
							Node frameScene;
							// When no frame exists for the position, frameScene stays null and
							// only the drawable swap is queued.
							frames.TryGetValue(position, out frameScene);
								
							if (frameScene != null)
							{
								// анимация замены
								showTransforms.Add(new FuncIntervalAction(() => _lightningSoundScene.StateMachine.SendEvent(new ParamEvent<string>("transform_play"))));										
								showTransforms.Add(new SequenceAction(
									new FuncIntervalAction(() => frameScene.StateMachine.SendEvent(new ParamEvent<string>("transform")), false),
									new EmptyIntervalAction(((AbstractIntervalAction)frameScene.StateMachine.FindStateById("transform").EnterAction).Duration)
								));
							}

							// After 290 ms each entity is drawn with the group's symbol id and
							// made visible.
							showTransforms.Add(new SequenceIntervalAction(
								new EmptyIntervalAction(290),
								new FuncIntervalAction(() => {
									en.AddComponent("DrawableIndex", replaceId);
									en.AddComponent("Visible", true);
								}, true)									
							));
						}
					}
						
					substituteList.Add(new SequenceAction(
						PreSubstituteAction(symbol),
						new ParallelAction(showMovingActions),
						new SequenceAction(showStrike),
						new ParallelAction(showTransforms),
						new FuncIntervalAction(() => {
							// Each frame is unregistered from the shot provider, hidden, detached
							// and disposed, and then removed from the slot node's first child,
							// where BuildMovingScene placed it.
							foreach (var frame in frames)
							{									
								shotProvider.UnRegisterComponent(frame.Value);

								frame.Value.Visible = false;
								frame.Value.Parent.RemoveChild(frame.Value, ComponentRemoveMode.Dispose);
								frame.Value.Game.RemoveComponent(frame.Value, ComponentRemoveMode.Dispose);
								frame.Value.Dispose();

								// удаляем ноду анимации из основной ноды анимаций
								_gameResourceProvider.SlotNode.Children[0].RemoveChild(frame.Value);
							}
							frames.Clear();
							frames = null;
								
							// переводим статики обратно
							foreach (var fs in fadeNodes)
							{
								// Returns the fade scenes to "default", undoing the "anim" event
								// sent while moving.
								fs.StateMachine.SendEvent(new ParamEvent<string>("default"));
							}
						}),
						new EmptyIntervalAction(250),
						new ParallelAction(
							actionList
					)));
				}
				// The groups play in parallel, each with its own pre-delay.
				return new ParallelAction(substituteList);
			}

			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Loads a fresh "frame.scene" and sets DrawOrder to int.MaxValue so it draws above other
		/// content. It is positioned at the first stopped entity of the cell, offset by the anim
		/// icons holder's position, and attached under the slot node's first child.
		/// </summary>
		private Node BuildMovingScene(int reel, int line)
		{
			var provider = Container.GetService<ISlotContentManagerProvider>();
            var movingSceneFrame = provider.GetIconsContentManager().Load<Node>("frame.scene");
			movingSceneFrame.DrawOrder = int.MaxValue;
			movingSceneFrame.Visible = true;
			
			var entityList = this.ReelsEngine.GetStopedEntities(reel, line);
			var ent = entityList.FirstOrDefault();
						
			var position = ent.Get<Vector2D>(this.ReelsEngine.EntityEngine.GetComponentIndex("Position")) + 
				_gameResourceProvider.AnimIconsHolder.TransformModel.Position;
						
			movingSceneFrame.TransformModel.Position = position; 
						
			_gameResourceProvider.SlotNode.Children[0].AddChild(movingSceneFrame);

			return movingSceneFrame;
		}

		/// <summary>
		/// Both delays are set to zero on every call, so either branch produces a 0 ms wait. The
		/// formula counts the first position's reel from the left when _changeDirection is set, and
		/// from _reelsCount otherwise.
		/// </summary>
		protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
		{
			_preReelDelay = 0;
			_oneReelDelay = 0;
			var zeroPosition = symbol.Positions.First().GetValueOrDefault();
			var zeroReel = IconAnimationHelper.GetReelIndex(zeroPosition);

			return _changeDirection
				? new EmptyIntervalAction(_preReelDelay + (_oneReelDelay * zeroReel))
				: new EmptyIntervalAction(_preReelDelay + (_oneReelDelay * (_reelsCount - zeroReel)));
		}
	}
}
