/*
 * Builds the action sequence for one respin. It can play a start sound, then spin up every reel
 * that is not fully held, and draw static fixed-icon entities over the held cells of the reels
 * that do spin. It then adds a 500-duration interval action conditioned on the slot being
 * accelerated, and finally replaces the entity cache for every entity tagged with the fixed-icon
 * marker. The respin group carried in the state machine's current response decides which reels
 * spin. Spin timing comes from the respin config when it is initialized, and from the regular
 * config otherwise.
 */
#region

using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

#endregion

namespace reelengine.pcl.Actions
{
	public class RespinAction : BuildAction
	{
               /// <summary>
               /// This component name tags the entities made in CreateFixedEntities and is also the
               /// filter key used at the end of Build.
               /// </summary>
               private const string FixedIconMarker = "FixedIcon";
               private readonly ServiceContainer _container;
               private readonly Pulse.Entities.Index _drawableIndex;
               private readonly ReelsEngine _reelsEngine;
               private readonly ISpinConfig _regularSpinConfig;
               private readonly ISpinConfig _freeSpinConfig;
               private readonly ISpinConfig _reSpinConfig;
               private readonly IReelSoundModel _reelSounds;
               private readonly bool _useSounds;
               private readonly bool _useFixedPositionToIconCreation;
               private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public RespinAction(ServiceContainer container, ReelsEngine reelsEngine, GameStateMachine<ISpinResponse> gameStateMachine,
                       ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, ISpinConfig respinConfig, IReelSoundModel reelSounds,
                       bool useSounds, bool useFixedPositionToIconCreation = true)
		{
                        _useFixedPositionToIconCreation = useFixedPositionToIconCreation;
                        _container = container;
			_reelsEngine = reelsEngine;
			_gameStateMachine = gameStateMachine;
                        _regularSpinConfig = regularSpinConfig;
                        _freeSpinConfig = freeSpinConfig;
                        _reSpinConfig = respinConfig;
                        _reelSounds = reelSounds;
                        _useSounds = useSounds;

			// The drawable component index is resolved once here so CreateFixedEntities can read
			// each stopped icon's drawable id cheaply.
			_drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
		}

               /// <summary>
               /// The respin config is used only when it is non-null and Initialized; otherwise the
               /// regular config applies.
               /// </summary>
               protected ISpinConfig SpinConfig => _reSpinConfig == null || !_reSpinConfig.Initialized ? _regularSpinConfig : _reSpinConfig;

               protected override AbstractAction Build()
                {
                        var items = new List<AbstractAction>();
                        if (_useSounds)
                        {
                                items.Add(new PlaySoundAction(PlaySpinSound));
                        }

                        var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
                        // With no respin group, or a counter past the group count, no reel is
                        // spun, but the fixed-icon cache update below still runs.
                        if (respinGroup != null && respinGroup.RespinCounter <= respinGroup.Groups.Count)
                        {
                                // With fixed positions, only the reels not fully held spin;
                                // otherwise every reel up to InternalConfig.ReelCount spins.
                                if (_useFixedPositionToIconCreation)
				{
                                        var reels = GetRespinnedReels(respinGroup);
                                        // Overlays are created while Build runs, before the
                                        // sequence plays, so they copy the icons currently stopped
                                        // on those cells.
                                        CreateFixedEntities(respinGroup, reels);
                                        items.AddRange(reels.Select(GetSpinReelAction));
				}
				else
				{
					for (int reel = 0; reel < (int)_reelsEngine.InternalConfig.ReelCount; reel++)
					{
						items.Add(GetSpinReelAction(reel));
					}
				}
				items.Add(new ConditionIntervalAction(() => _reelsEngine.IsSlotAccelerated).WithDuration(500));
			}

                // The filter matches every registered entity with the marker component, including
                // the ones just created above.
                var entityFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(FixedIconMarker));
                var entities = _reelsEngine.EntityEngine.GetEntities(entityFilter).Array;

                items.AddRange(entities.Select(e => new UpdateEntityCacheAction(_container, e, EntitySystems.UpdateEntityCacheMode.Replace, EntitySystems.UpdateEntityCacheMode.Replace)));

			return new SequenceAction(items);
		}

                private void PlaySpinSound()
                {
                        _reelSounds.StartSpinSound.Play("sound");
                }

		/// <summary>
		/// Reel 0 accelerates at once, while later reels first wait SpinStartDelay; because Build
		/// chains the items in a SequenceAction, this staggers the reels.
		/// </summary>
		protected virtual AbstractIntervalAction GetSpinReelAction(int reel)
		{
                        var actions = new List<AbstractIntervalAction>();
                        if (reel > 0)
                        {
                                actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
                        }

                        // The reel accelerates from rest to a vertical speed of SpinSpeed times
                        // the reel's direction, for example 20 × -1 gives (0, -20), over
                        // AccelerationDuration.
                        actions.Add(new FuncIntervalAction(() => _reelsEngine.AccelerateReel(
                                                                  reel,
                                                                  new Vector2D(0, 0),
                                                                  new Vector2D(0, SpinConfig.SpinSpeed * SpinConfig.Directions[reel]),
                                                                  SpinConfig.AccelerationDuration), true));
                        return new SequenceIntervalAction(actions);
                }

                #region Respin Stop settings adapter
                /// <summary>
                /// Each fixed position is mapped to its reel and counted per reel, and a reel
                /// counts as held only when its count equals LineCount. For example, with LineCount
                /// 3, ReelCount 5 and fixed cells three on reel 1 and one on reel 2, the result is
                /// [0, 2, 3, 4] in ascending order.
                /// </summary>
                private List<int> GetRespinnedReels(InternalRespinSpecGroup respinGroup)
                {
                        var fixedPositions = respinGroup.CurrentRound.FixedPositions
                                                        .Select(pos => _reelsEngine.GetReelByPosition(pos))
                                                        .GroupBy(reel => reel)
                                                        .Select(reel => new KeyValuePair<int, int>(reel.Key, reel.Count()));

                        var fixedReels = fixedPositions.Where(reel => reel.Value == (int)_reelsEngine.ReelConfig.LineCount).Select(reel => reel.Key);
                        return Enumerable.Range(0, (int)_reelsEngine.ReelConfig.ReelCount).Where(reel => !fixedReels.Contains(reel)).ToList();
                }

                private void CreateFixedEntities(InternalRespinSpecGroup respinGroup, List<int> reels)
                {
                        // Only held cells on reels that will spin get overlays; fully held reels
                        // do not move, so their own icons stay visible.
                        var fixedPos = respinGroup.CurrentRound.FixedPositions.Where(p => reels.Contains(_reelsEngine.GetReelByPosition(p)));

                        foreach (var pos in fixedPos)
                        {
                                var reel = _reelsEngine.GetReelByPosition(pos);
                                var line = _reelsEngine.GetLineByPosition(pos);
                                // The first stopped entity at this cell supplies the drawable id,
                                // so the overlay shows the same icon.
                                var entity = _reelsEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                                var drawableId = entity.Get<int>(_drawableIndex);
                                var e = CreateEntity(reel, line, drawableId, FixedIconMarker);
                                var offs = _reelsEngine.InternalConfig.ReelsOffset[reel];
                                e.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + offs.X,
                                                                        _reelsEngine.ReelConfig.SymbolSize.Y * line + offs.Y));
                                e.AddComponent("ShowStaticAnimation", true);
                                // Registering after all components are added lets the entity enter
                                // the engine with Position and ShowStaticAnimation already set.
                                e.Register();
                        }
                }

                /// <summary>
                /// Returns an unregistered entity holding the grid indices, visibility and marker;
                /// the caller adds Position and registers it.
                /// </summary>
                private Entity CreateEntity(int reel, int line, int drawableId, string marker)
                {
                        var entity = new Entity(_reelsEngine.EntityEngine);
                        entity.AddComponent<int>("DrawableIndex", drawableId);
                        entity.AddComponent<int>("ReelIndex", reel);
                        entity.AddComponent<int>("LineIndex", line);
                        entity.AddComponent<bool>("Visible", true);
                        entity.AddComponent<bool>(marker, true);
                        return entity;
                }
                #endregion
                /// <summary>
                /// Logs completion, then defers to the base End.
                /// </summary>
                public override void End()
		{
			Log.Trace("GetSpinReelAction action ended");
			base.End();
		}

                private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RespinAction");
        }
}
