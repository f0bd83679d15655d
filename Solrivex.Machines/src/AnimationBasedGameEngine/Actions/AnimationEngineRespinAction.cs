/*
 * Builds the animation step that shows one respin round. It reads the respin data attached to the
 * current spin response. If a round is still pending, it returns a sequence: an instant step moves
 * every non-fixed icon from the main holder into the respin holder, and then the engine's respin
 * animation plays. Otherwise it returns a zero-length empty action.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.Actions
{
    ///<summary>
    /// AnimationBasedMachineEngineRespin action
    ///</summary>
    public class AnimationEngineRespinAction : BuildAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationEngineRespinAction(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The `as` cast gives null when the provided engine is not an
            // AnimationBasedGameEngine.
            _gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine;
        }

        protected override AbstractAction Build()
        {
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

            // A counter equal to the group count still builds the sequence. With 3 groups, counter
            // 3 proceeds and counter 4 returns the empty action.
            if (respinGroup == null || respinGroup.RespinCounter > respinGroup.Groups.Count)
            {
                // respins are over
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(
                // замещаем существующие иконки новым значениями для респина
                new FuncIntervalAction(() =>
                {
                    // The respin placeholder is switched to idle before the icons are moved into
                    // it.
                    _gameEngine.SwitchRespinPlaceholderToIdle();
                    PrepareRespinIcons(respinGroup);
                }, true),
                // вызываем на игровом двиге действие на отображении респина
                _gameEngine.RespinAnimationAction);
        }

        ///<summary>
        /// Prepare respinnable icons for show
        ///</summary>
        private void PrepareRespinIcons(InternalRespinSpecGroup respinGroup)
        {
            // clear respins
            _gameEngine.ClearRespinIcons();

            // gets a list of respin positions
            List<int> poss = GetRespinnedPositions(respinGroup);

            // The id and node are read before RemoveItemIcon runs, so both refer to the icon being
            // moved.
            foreach (int pos in poss)
            {
                // icon id
                int id = _gameEngine.GetIconIdByPosition(pos);

                Node icon = _gameEngine.GetIconByPosition(pos);

                _gameEngine.RemoveItemIcon(pos, false, true);
                // The same node taken from the main holder is reattached, not a freshly fetched
                // icon.
                _gameEngine.SetRespinItemIcon(pos, id, new List<Node> {icon});
            }
        }

        ///<summary>
        /// Gets a list of respin icon positions
        ///</summary>
        private List<int> GetRespinnedPositions(InternalRespinSpecGroup respinGroup)
        {
            // With IconsCount 15 and FixedPositions {0, 4}, this yields the 13 positions 1–3 and
            // 5–14.
            return Enumerable.Range(0, (int)_gameEngine.GameConfig.IconsCount)
                .Where(pos => !respinGroup.CurrentRound.FixedPositions.Contains(pos))
                .ToList();
        }
    }
}
