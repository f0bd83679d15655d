/*
 * Resets the reel icon enumeration when a free-spin round with a listed name starts or ends, or
 * when the free-spin group switches. It appends ResetIndexes to the entry actions of the begin and
 * end free-spin popups and of the FreeSpins state, using an empty action where none exists.
 * ResetIndexes draws one random strip position and zeroes the mapped win indexes on every reel. It
 * then gives each stopped icon that is not held an enumeration index counting down from that
 * position, row by row.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.Respins
{
    public class RespinResetIndexesProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly Random _random = new Random();

        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        /// <summary>
        /// Names that trigger a reset; when none are given it defaults to freeRespin alone.
        /// </summary>
        private System.Collections.Generic.List<string> _fsNames;
        protected readonly GameConfigController _config;

        public RespinResetIndexesProvider(ServiceContainer container, System.Collections.Generic.List<string> fsNames = null) : base(container)
        {
            _fsNames = fsNames;
            if (_fsNames == null)
            {
                _fsNames = new System.Collections.Generic.List<string>(){ "freeRespin" };
            }
            _config = container.GetService<GameConfigController>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ResetIndexes)
                );

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ResetIndexes)
                );

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
               _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ResetIndexes)
                );
        }

        private AbstractAction ResetIndexes()
        {
            // Any groupSwitched event also qualifies, whatever the group name.
            if (_config != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_fsNames.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name) ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                // With LineCount 4 and a shortest strip of 30, the draw is Random.Next(5, 29),
                // which gives 5 to 28 because the upper bound is exclusive.
                var fsLines = _config.GetReelsByFreeSpinsName(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                // The position is drawn from LineCount+1 up to one below the shortest free-spin
                // strip, so stepping back by up to LineCount+1 rows keeps the index at zero or
                // above. With no strips, ReelCount*LineCount is the upper bound. Math.Max stops
                // the upper bound falling below the lower one, which would make Random.Next throw.
                var randomPosition = _random.Next(
                                (int)_reelEngine.InternalConfig.LineCount + 1,
                                Math.Max(fsLines.Any() ? fsLines.Min(arg => arg.Length) - 1 : (int)(_reelEngine.InternalConfig.ReelCount * _reelEngine.InternalConfig.LineCount), (int)_reelEngine.InternalConfig.LineCount + 1));
                // The position is drawn once when the action is built, and the same value is used
                // for every reel.
                return new FuncIntervalAction(
                              () =>
                              {                                
                                  var longStopingEnumerator = _iconEnumerator as LongStoppingIconEnumerator;
                                  for (var i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                                  {                                      
                                      // Mapped win indexes are zeroed only for the visible lines,
                                      // leaving out the additional lines.
                                      for (var j = 0; j < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalLines; j++)
                                      {
                                          _iconEnumerator.SetMappedWinIndex(i, j, 0);
                                      }

                                      if (longStopingEnumerator != null)
                                      {
                                          longStopingEnumerator.CleareMapedIcons(i);
                                      }
                                  }

                                  for (var i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                                  {
                                      // Rows 0 through LineCount inclusive are stamped; with
                                      // position 10 and LineCount 4 they get 9, 8, 7, 6 and 5.
                                      for (var j = 0; j <= _reelEngine.InternalConfig.LineCount; j++)
                                      {
                                          var enumerationIndex = randomPosition - j - 1;
                                          // Row j is shifted by AdditionalUpLines before the
                                          // engine is asked for the stopped entities there.
                                          var entities = _reelEngine.GetStopedEntities(i, j - (int)_reelEngine.InternalConfig.AdditionalUpLines, false);
                                          foreach (var entity in entities)
                                          {   
                                              // When free spins have finished, TopLayerIcon is
                                              // removed before the hold check, so held icons lose
                                              // it too.
                                              if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" && entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
                                              {
                                                  entity.RemoveComponent("TopLayerIcon");
                                              }

                                              // Held icons keep whatever enumeration index they
                                              // already have.
                                              if (entity == null || entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("HoldedPositions")))
                                                  continue;

                                              entity.AddComponent("EnumerationIndex", (uint)enumerationIndex);
                                          }
                              
                                      }
                                  }                               
                              }, true
                              );
            }
            else
            {
                return new EmptyIntervalAction();
            }
        }
    }
}
