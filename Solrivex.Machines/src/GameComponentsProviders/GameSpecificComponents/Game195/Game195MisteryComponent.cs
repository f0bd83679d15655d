/*
 * Plays the mystery-symbol reveal: each listed reel position is covered by a temporary overlay
 * entity that animates into the target symbol while the real entity is hidden and given its new
 * drawable index. TransformMisterySymbol builds the whole sequence in one call and returns it for
 * the caller to run. It first resets any icons left in a win state by the current response, then
 * pauses, then animates every position in parallel. Overlays are created and registered while the
 * sequence is built, and each removes itself when its animation ends.
 */
using Autofac;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195MisteryComponent : FlyActionHelper
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly IReelSoundModel _reelsSoundModel;

        protected readonly IIconsSoundModel _iconSoundModel;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        protected readonly BaseSlotSoundController _slotSoundController;

        private ISlotContentManagerProvider _slotContentManager;
        private Random _rnd = new Random();

        private Node _gameNode;

        public Game195MisteryComponent(ServiceContainer container)
            : base(container)
        {
            _slotContentManager = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Same curve as the flash-cash component: Hermite shaping vectors four symbol sizes
            // from each end, along Y for same-height flights and along X otherwise.
            InterpolationFunction = (start, end, value) =>
            {
                var normalStartPosX = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var normalEndPosX = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var normalPosY = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var normalEndPosY = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;

                return start.Y == end.Y ?
                    Vector2D.HermiteInterpolation(new Vector2D(0, normalPosY), start, end, new Vector2D(0, normalEndPosY), value) :
                    Vector2D.HermiteInterpolation(new Vector2D(normalStartPosX, 0), start, end, new Vector2D(normalEndPosX, 0), value);
            };

        }

        public AbstractAction TransformMisterySymbol(Game195MisteryInfo info)
        {
            // Returns a zero-length action when there is nothing to transform, so no overlays are
            // created and no win states are reset.
            if (info == null || !info.Positions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            // Win lines and win positions are checked while building, but each reset step reads
            // the response again when it runs.
            if (_gameStateMachine.CurrentResponse.WinLines != null && _gameStateMachine.CurrentResponse.WinLines.Any()) 
            {
                actions.Add(new FuncIntervalAction(
                () =>
                {
                    var winlines = _gameStateMachine.CurrentResponse.WinLines;
                    foreach (var line in winlines)
                    {
                        foreach (var pos in line.IconsIndexes)
                        {
                            var entity = _reelsEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                            _reelsEngine.SwitchIconToState(entity, "default");
                        }
                    }
                }));
            }

            if (_gameStateMachine.CurrentResponse.WinPositions!= null && _gameStateMachine.CurrentResponse.WinPositions.Any()) 
            {
                actions.Add(new FuncIntervalAction(
                () =>
                {
                    var winPositions = _gameStateMachine.CurrentResponse.WinPositions;
                    foreach (var wPos in winPositions)
                    {
                        foreach (var pos in wPos.Positions)
                        {
                            var entity = _reelsEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                            _reelsEngine.SwitchIconToState(entity, "default");
                        }
                    }
                }));
            }

            // A pause between resetting win icons and starting the reveals.
            actions.Add(new EmptyIntervalAction(500));
            var parallel = new List<AbstractAction>();
            foreach (var pos in info.Positions)
            {
                var cnf = new List<AbstractAction>();
                // GetReelByPosition gives the column used for X and GetLineByPosition the row used
                // for Y, despite the variable names.
                var position = pos;
                var reelWinLine = _reelsEngine.GetReelByPosition(position);
                var reelNum = _reelsEngine.GetLineByPosition(position);
                var entity = _reelsEngine.GetReelStopedEntities(position, true).FirstOrDefault();
                var newEntity = _reelsEngine.CreateEntity(reelWinLine, reelNum, info.SymbolId, _iconResourceProvider, "FakeAnimIcon");
                var normalOffset = _reelsEngine.InternalConfig.ReelsOffset[reelWinLine];
                // With SymbolSize (100, 120), column 2, row 1 and ReelsOffset[2] of (10, 20), the
                // overlay sits at (210, 140).
                newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelWinLine + normalOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * reelNum + normalOffset.Y));
                newEntity.AddComponent("Visible", false);
                // Registered but invisible, so it exists during the wait and only appears when its
                // step runs.
                newEntity.Register();

                cnf.Add(new FuncIntervalAction(
                () =>
                {
                    _reelsSoundModel.GetSoundInstance($"mystery_transform").Stop("");
                    _reelsSoundModel.GetSoundInstance($"mystery_transform").Play("");
                    _reelsEngine.StartAnimation(newEntity, $"mystery");
                    newEntity.AddComponent("Visible", true);
                    entity.AddComponent("Visible", false);
                    // The real entity gets the new symbol's drawable while hidden; SymbolId 15 is
                    // drawn with index 13 and every other id with itself.
                    var index = info.SymbolId == 15 ? 13 : info.SymbolId;
                    entity.AddComponent("DrawableIndex", index);
                }));
                // The overlay's mystery animation length sets how long the real entity stays
                // hidden.
                cnf.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, $"mystery")));
                cnf.Add(new FuncIntervalAction(
                () =>
                {
                    // Restores the real entity, now showing the new drawable, before the overlay
                    // is hidden and unregistered.
                    _reelsEngine.StopAnimation(entity, "default");
                    entity.AddComponent("Visible", true);
                    _reelsSoundModel.GetSoundInstance($"mystery_transform").Stop("");
                    _reelsEngine.StopAnimation(newEntity, $"mystery");
                    newEntity.AddComponent("Visible", false);
                    newEntity.Unregister();
                }));

                parallel.Add(new SequenceAction(cnf));
            }

            // All positions reveal at the same time, and the parallel step ends when the longest
            // mystery animation does.
            actions.Add(new ParallelAction(parallel));

            return new SequenceAction(actions);
        }
    }
}
