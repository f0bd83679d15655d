using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.Actions
{
    ///<summary>
    /// AnimationEngineStopAfterRespinAction action
    ///</summary>
    public class AnimationEngineStopAfterRespinAction : BuildAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationEngineStopAfterRespinAction(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as AnimationBasedGameEngine;
        }

        protected override AbstractAction Build()
        {
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

            if (respinGroup == null || respinGroup.RespinCounter > respinGroup.Groups.Count)
            {
                // respins are over
                return new EmptyIntervalAction(0);
            }

            // Order: fill the respin holder with new symbols, play the stop animation, then move
            // those nodes back into the main holder.
            return new SequenceAction(
                // подготавливаем новые значения иконок в респин-холдере
                new FuncIntervalAction(() => PrepareNewViewReels(respinGroup), true),
                // вызываем прокрутку после респина
                _gameEngine.StopAfterRespinAnimationAction,
                // переносим иконки из респин-холдера в основной холдер
                new FuncIntervalAction(() => CopyNewViewReelsToMainSlotHolder(respinGroup), true));
        }

        ///<summary>
        /// Prepare old viewreels for spin forward
        ///</summary>
        private void PrepareNewViewReels(InternalRespinSpecGroup respinGroup)
        {
            // respin helper view clear
            _gameEngine.ClearRespinIcons();

            // gets a list of reins positions for spin forward
            List<int> poss = GetRespinnedPositions(respinGroup);

            foreach (int pos in poss)
            {
                // id with respinned value
                int id = GetNewIconIdByPosition(respinGroup, pos);

                _gameEngine.SetRespinItemIcon(pos, id);
            }
        }

        ///<summary>
        /// Copy viewrails from rspin holder to main view holder
        ///</summary>
        private void CopyNewViewReelsToMainSlotHolder(InternalRespinSpecGroup respinGroup)
        {
            // gets a list of reels positions for spin forward
            List<int> poss = GetRespinnedPositions(respinGroup);

            // Each node is detached from the respin holder without being pooled, so the same
            // instance can be handed to SetItemIcon.
            foreach (int pos in poss)
            {
                // get respin icon id for target postision
                int id = _gameEngine.GetRespinIconIdByPosition(pos);
                // get icon
                Node icon = _gameEngine.GetRespinIconByPosition(pos);

                // remove icon from respin place holder
                _gameEngine.RemoveRespinItemIcon(pos, false, false);
                // set new icon to pos
                _gameEngine.SetItemIcon(pos, id, new List<Node>{icon});
            }
        }

        ///<summary>
        /// Gets a list of respin icon positions
        ///</summary>
        private List<int> GetRespinnedPositions(InternalRespinSpecGroup respinGroup)
        {
            return Enumerable.Range(0, (int)_gameEngine.GameConfig.IconsCount)
                .Where(pos => !respinGroup.CurrentRound.FixedPositions.Contains(pos))
                .ToList();
        }

        private int GetNewIconIdByPosition(InternalRespinSpecGroup respinGroup, int position)
        {
            // Position is indexed column first: column = pos % GroupsCount, row = pos /
            // GroupsCount; with 5 groups, position 7 reads NewViewReels[2][1].
            return respinGroup.CurrentRound.NewViewReels[(int)(position % _gameEngine.GameConfig.GroupsCount)][(int)(position / _gameEngine.GameConfig.GroupsCount)];
        }
    }
}
