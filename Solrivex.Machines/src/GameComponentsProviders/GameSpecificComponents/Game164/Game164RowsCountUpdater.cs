/*
 * Swaps the drawable ids of the icons stopped on the reels between two id ranges, labels positions
 * that start a pay group with their win, reconfigures the reel layout, and drives scene state
 * machines for blur and the icon holder. Services are resolved once in the constructor and shared
 * by every method, while the total-win controller is fetched on first use. Each public method
 * returns a SequenceAction whose steps run only when that action is played. The icon-switching
 * steps go in a fixed order: replace entity ids, update the reels config and positions, wait, then
 * rebuild the static icons node's descriptions.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164RowsCountUpdater
	{
        /// <summary>
        /// Its Init state's Entered event is subscribed in the constructor, and SwitchIconsToBig
        /// reads its CurrentResponse when that action runs.
        /// </summary>
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private Game164ReelsEngine _reelsEngine;
        /// <summary>
        /// Resolved as the game-specific subtype so the switch methods can call UpdateConfig and
        /// then read the resulting ReelsConfig.
        /// </summary>
        private Game164ReelsConfigProvider _configUpdater;
        private ServiceContainer _container;
        /// <summary>
        /// Its StaticIconsNode is cast to IconsNode and to ScissorIconsNode after every reel update
        /// so its descriptions are cleared and regenerated.
        /// </summary>
        private readonly IIconsNodeProvider _iconNodeProvider;
        /// <summary>
        /// Passed to Game141HelperComponent.ReplaceEntityId each time an entity's drawable id is
        /// changed.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Node _root;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Looks up the controller through ITotalWinControllerProvider on the first read and caches
        /// it. The provider must be registered by then, not at construction. Every caller here
        /// casts it to Game164TotalWinController.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game164RowsCountUpdater(ServiceContainer container)
		{
            _container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as Game164ReelsEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _configUpdater = container.GetService<IReelsConfigProvider>() as Game164ReelsConfigProvider;
            _root = container.GetService<ISlotGame>().GameNode;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Each time the state machine enters Init, the ways count is reset. The loop
            // multiplies 1 by 4 five times (4, 16, 64, 256, 1024), so the value sent is 1024.
            _gameStateMachine.Init.Entered += () =>
            {
                int waysCount = 1;
                for (int i = 0; i < 5; i++)
                {
                    waysCount = waysCount * 4;
                }
                ((Game164TotalWinController)TotalWinController).SetWaysCountWithoutState(waysCount);
            };
        }

        /// <summary>
        /// The "blur" node is looked up when the action runs, not when it is built, and is sent the
        /// "blur_on" event. DisableBlur below follows the same pattern with "blur_off".
        /// </summary>
        public AbstractAction EnableBlur()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    _root.FindById("blur").StateMachine.SendEvent(new ParamEvent<string>("blur_on"));
                                }));
        }

        public AbstractAction DisableBlur()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    _root.FindById("blur").StateMachine.SendEvent(new ParamEvent<string>("blur_off"));
                                }));
        }

        /// <summary>
        /// The ways count of 1024 is set immediately when this method is called, before the
        /// returned action is played. SwitchIconsToBig sets it only when its action runs.
        /// </summary>
        public AbstractAction SwitchIconsToSmall(List<SpecialSymbolGroup> payGroups)
        {
            int waysCount = 1;
            for (int i = 0; i < 5; i++)
            {
                waysCount = waysCount * 4;
            }
            ((Game164TotalWinController)TotalWinController).SetWaysCountWithoutState(waysCount);
            return new SequenceAction(new FuncIntervalAction(() =>
                                      {
                                          // The bounds come from the reel config in effect before
                                          // UpdateConfig runs at the end of this step, so the old
                                          // layout's positions are visited.
                                          for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; ++i)
                                          {
                                              for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; ++j)
                                              {
                                                  List<Entity> entities = _reelsEngine.GetStopedEntities(i, j);
                                                  foreach (Entity entity in entities)
                                                  {
                                                      // The entity's current drawable id is read through
                                                      // the "DrawableIndex" component. Ids below 30 are
                                                      // shifted up by 20 (for example, 7 becomes 27), and
                                                      // ids of 30 or more are left unchanged.
                                                      int drawable_id = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                                      if (drawable_id < 30)
                                                        Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, drawable_id + 20);
                                                      
                                                      // The null-conditional operator means a null
                                                      // payGroups gives a null group, so no text is
                                                      // written. Otherwise the first group whose
                                                      // FirstPosition equals this cell's position is used.
                                                      SpecialSymbolGroup group = payGroups?.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j));
                                                      // Writes the group's TotalJackPotWin into the
                                                      // entity's "icon_txt" text. A null win is shown as
                                                      // 0.
                                                      if (group != null)
                                                          Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, payGroups.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j)).TotalJackPotWin??0, _reelsEngine.GetPosition(i, j), null, "icon_txt");
                                                  }
                                              }
                                          }
                                          // Called only after all ids are replaced at their old
                                          // positions. The third argument is true here and in the
                                          // respin switch, and false in SwitchIconsToBig.
                                          _configUpdater.UpdateConfig(_container, (0), true, 0);
                                          // Repositions the reels using the ReelsConfig that
                                          // UpdateConfig just produced.
                                          _reelsEngine.UpdateReelsConfigAndPositions(_configUpdater.ReelsConfig);
                                      }),
                                    new EmptyIntervalAction(50),
                                    new FuncIntervalAction(() =>
                                      {
                                          ((IconsNode) _iconNodeProvider.StaticIconsNode).ClearDescriptions();
                                          ((ScissorIconsNode) _iconNodeProvider.StaticIconsNode).GenerateRasterizerDescriptions();
                                      }));
        }

        /// <summary>
        /// Does the same as SwitchIconsToSmall, except that every stopped entity gets id 34
        /// whatever its current id. It also leaves the ways count unchanged.
        /// </summary>
        public AbstractAction SwitchIconsForRespinTriggeredInFreespins(List<SpecialSymbolGroup> payGroups)
        {
            return new SequenceAction(new FuncIntervalAction(() =>
                                      {
                                          for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; ++i)
                                          {
                                              for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; ++j)
                                              {
                                                  List<Entity> entities = _reelsEngine.GetStopedEntities(i, j);
                                                  foreach (Entity entity in entities)
                                                  {
                                                      // No range check is made here, unlike the below-30
                                                      // check in SwitchIconsToSmall.
                                                      Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, 34);

                                                      // Here payGroups is dereferenced directly, without
                                                      // the null-conditional operator used in
                                                      // SwitchIconsToSmall.
                                                      SpecialSymbolGroup group = payGroups.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j));
                                                      if (group != null)
                                                          Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, payGroups.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j)).TotalJackPotWin ?? 0, _reelsEngine.GetPosition(i, j), null, "icon_txt");
                                                  }
                                              }
                                          }
                                          _configUpdater.UpdateConfig(_container, (0), true, 0);
                                          _reelsEngine.UpdateReelsConfigAndPositions(_configUpdater.ReelsConfig);
                                      }),
                                    new EmptyIntervalAction(50),
                                    new FuncIntervalAction(() =>
                                      {
                                          ((IconsNode) _iconNodeProvider.StaticIconsNode).ClearDescriptions();
                                          ((ScissorIconsNode) _iconNodeProvider.StaticIconsNode).GenerateRasterizerDescriptions();
                                      }));
        }

        /// <summary>
        /// Restores the icon-holder state by event name, then rebuilds the static icon descriptions
        /// after an empty interval of 5.
        /// </summary>
        public AbstractAction UpdateViewOnRecovery(int stage, string round)
        {
            return new SequenceAction(
          new FuncIntervalAction(() =>
          {
              // The round suffix is kept only for stage 3. For example, stage 2 with round "b"
              // sends "step2", and stage 3 with round "b" sends "step3b".
              if (stage != 3)
                  round = "";
              _container.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("step" + stage + round));
          }),
          new EmptyIntervalAction(5),
          new FuncIntervalAction(() =>
          {
              ((IconsNode)_iconNodeProvider.StaticIconsNode).ClearDescriptions();
              ((ScissorIconsNode)_iconNodeProvider.StaticIconsNode).GenerateRasterizerDescriptions();
          }));
        }


        /// <summary>
        /// Subtracts 20 from every stopped entity's drawable id without a range check (for example,
        /// 27 becomes 7), then resets the ways count to 1024. The layout is rebuilt only outside an
        /// active free-spins sequence.
        /// </summary>
        public AbstractAction SwitchIconsToBig(List<SpecialSymbolGroup> payGroups)
        {
            return new SequenceAction(new FuncIntervalAction(() =>
                                      {
                                          for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; ++i)
                                          {
                                              for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; ++j)
                                              {
                                                  List<Entity> entities = _reelsEngine.GetStopedEntities(i, j);
                                                  foreach (Entity entity in entities)
                                                  {
                                                      int drawable_id = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                                      Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, drawable_id - 20);

                                                      // Uses the same pay-group lookup and text labelling
                                                      // as the other switch methods, but dereferences
                                                      // payGroups directly.
                                                      if (payGroups.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j)) != null)
                                                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, payGroups.FirstOrDefault(x => x.FirstPosition == _reelsEngine.GetPosition(i, j)).TotalJackPotWin ?? 0, _reelsEngine.GetPosition(i, j), null, "icon_txt");

                                                  }
                                              }
                                          }
                                          // Runs inside the action, so the 1024 ways count is
                                          // applied only when the sequence is played.
                                          int waysCount = 1;
                                          for (int i = 0; i < 5; i++)
                                          {
                                              waysCount = waysCount * 4;
                                          }
                                          ((Game164TotalWinController)TotalWinController).SetWaysCountWithoutState(waysCount);
                                          // The layout is restored only when the current response
                                          // has no FreeSpinsInfo or its Event is "finished".
                                          // Otherwise the ids are changed but the reel config and
                                          // positions stay as they are.
                                          if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                                              _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
                                          {
                                              // Sends "BG" to the icon-holder state machine, then
                                              // applies UpdateConfig with false. Unlike the other
                                              // methods, the description rebuild happens in the
                                              // same step, with no interval in between.
                                              _container.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("BG"));
                                              _configUpdater.UpdateConfig(_container, (0), false, 0);
                                              _reelsEngine.UpdateReelsConfigAndPositions(_configUpdater.ReelsConfig);
                                              ((IconsNode) _iconNodeProvider.StaticIconsNode).ClearDescriptions();
                                              ((ScissorIconsNode) _iconNodeProvider.StaticIconsNode).GenerateRasterizerDescriptions();
                                          }
                                      }));
        }
	}
}
