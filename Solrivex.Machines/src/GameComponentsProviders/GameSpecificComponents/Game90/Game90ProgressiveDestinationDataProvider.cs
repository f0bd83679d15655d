/*
 * Supplies the scene nodes, positions and counts that the progressive bonus uses to move items
 * into holders during free spins. When free spins start, it resets the target holder index, points
 * three bonus action providers at contexts 0 to 2 and sends each of three module holders its
 * starting round and cap states. The responses saved on entering the Stopping state feed the
 * module-open check and the remaining-symbol count. The holder index goes up by one on each
 * UpdateTargetDestination call.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Vector = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public class Game90ProgressiveDestinationDataProvider : StateMachineListener, IProgressiveDestinationDataProvider
    {
        private BaseModularSlotGame _modularSlotGame;
        /// <summary>
        /// Both are set on each Stopping entry; either one is null when its response is not a
        /// ModularSpinResponse, and then IsAnyModuleWasOpen returns false and GetLeftSymbolCount
        /// returns 20.
        /// </summary>
        private ModularSpinResponse _currentResponse;
        private ModularSpinResponse _prevResponse;
        public Node RootNode { get; set; }
        public Node FsSwitcher { get; }
        /// <summary>
        /// Index of the next holder to fill; it is reset to 0 when free spins start and raised only
        /// by UpdateTargetDestination.
        /// </summary>
        public int TargetNumberOfHolderId { get; set; } = 0;

        public Game90ProgressiveDestinationDataProvider(ServiceContainer container) : base(container)
        {
            _modularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            RootNode = _modularSlotGame.GameNode;
            FsSwitcher = RootNode.FindById("fs_switcher");
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsPopupEntered(currentResponse, previousResponse);
            // Only the start of free spins resets the holders; other free-spin events leave them
            // as they are.
            if (currentResponse.FreeSpinsInfo.Event != null && currentResponse.FreeSpinsInfo.Event == "started")
            {
                this.TargetNumberOfHolderId = 0;

                ResetHolders();

                // The three holders get rounds 0, 1 and 2, with items and holder positions of the
                // same index; every cap is locked, module 6's cap also gets hide and module 7's
                // gets game, while module 8's cap is sent no third event.
                var module_6_holder = RootNode.FindById("module_6_holder");
                var box_round_6 = module_6_holder.FindById("box_round");
                box_round_6.StateMachine.SendEvent(new ParamEvent<string>("round_0"));
                var cap_6 = module_6_holder.FindById("cap");
                var item_6 = cap_6.FindById("progressive_item_0");
                item_6.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                cap_6.StateMachine.SendEvent(new ParamEvent<string>("locked"));
                cap_6.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                var holder_position_6 = cap_6.FindById("holder_positions_0");
                holder_position_6.StateMachine.SendEvent(new ParamEvent<string>("default"));

                var module_7_holder = this.RootNode.FindById("module_7_holder");
                var box_round_7 = module_7_holder.FindById("box_round");
                box_round_7.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
                var cap_7 = module_7_holder.FindById("cap");
                var item_7 = cap_7.FindById("progressive_item_1");
                item_7.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                cap_7.StateMachine.SendEvent(new ParamEvent<string>("locked"));
                cap_7.StateMachine.SendEvent(new ParamEvent<string>("game"));
                var holder_position_7 = cap_7.FindById("holder_positions_1");
                holder_position_7.StateMachine.SendEvent(new ParamEvent<string>("default"));

                var module_8_holder = this.RootNode.FindById("module_8_holder");
                var box_round_8 = module_8_holder.FindById("box_round");
                box_round_8.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
                var cap_8 = module_8_holder.FindById("cap");
                var item_8 = cap_8.FindById("progressive_item_2");
                item_8.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                cap_8.StateMachine.SendEvent(new ParamEvent<string>("locked"));
                var holder_position_8 = cap_8.FindById("holder_positions_2");
                holder_position_8.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Gives the main provider context 0 and the providers of Modules[0] and Modules[1]
        /// contexts 1 and 2, matching the round indices; each provider is cast to
        /// Game90ProgressiveBonusActionsProvider to reach UpdateContext.
        /// </summary>
        private void ResetHolders()
        {
            IProgressiveBonusActionsProvider mainModuleBonusActionProvider = this.Container.GetService<IProgressiveBonusActionsProvider>();
            (mainModuleBonusActionProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(0);

            var _modularSlotGame = (this.Container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame);
            IProgressiveBonusActionsProvider module1BonusActionProvider = _modularSlotGame.Modules[0]
                .GetComponent<IProgressiveBonusActionsProvider>();
            (module1BonusActionProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(1);

            IProgressiveBonusActionsProvider module2BonusActionProvider = _modularSlotGame.Modules[1]
                .GetComponent<IProgressiveBonusActionsProvider>();
            (module2BonusActionProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(2);
        }

        public Vector GetDestinationMovingScenePosition(Node destinationHolder)
        {
            // World parameters of both nodes are recalculated from their parents before use; the
            // result is the holder's offset from the root, so a holder at (500, 300) and a root at
            // (100, 100) give (400, 200).
            destinationHolder.TransformModel.CalculateWorldParams(destinationHolder.Parent.TransformModel);
            this.RootNode.TransformModel.CalculateWorldParams(this.RootNode.Parent.TransformModel);
            return destinationHolder.TransformModel.WorldPosition - this.RootNode.TransformModel.WorldPosition;
        }

        public Node UpdateDestinationHolderId(Node progressiveScene, int holderId)
        {
            // Looks up holder_positions_{holderId} and then its egg_holder child; a found node is
            // activated, and when egg_holder is missing the method returns null without activating
            // anything.
            var begItemNode = progressiveScene.FindById<Node>($"holder_positions_{holderId}").FindById<Node>("egg_holder");
            if (begItemNode != null)
            {
                begItemNode.Active = true;
            }
            return begItemNode;
        }

        public override void OnStoppingEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnStoppingEntered(currentResponse, previousResponse);

            // Saving both responses here lets the later checks compare against the spin that has
            // just stopped.
            _currentResponse = currentResponse as ModularSpinResponse;
            _prevResponse = previousResponse as ModularSpinResponse;
        }

        /// <summary>
        /// True when the current main response, or either of the first two module reel states in
        /// enumeration order, holds a qualifying ModuleIsOpen group; the |= keeps a true from any
        /// of these sources.
        /// </summary>
        public bool IsAnyModuleWasOpen()
        {
            var shouldOpenModule = false;

            if (_prevResponse != null && _currentResponse != null)
            {
                var specGroup = _currentResponse.SpecialSymbolGroups;
                shouldOpenModule = WillModuleOpen(specGroup);

                if (_currentResponse.ModuleReelStates != null)
                {
                    foreach (var moduleResponse in _currentResponse.ModuleReelStates.Take(2))
                    {
                        shouldOpenModule |= WillModuleOpen(moduleResponse.Value.SpecialSymbolGroups);
                    }
                }
            }

            return shouldOpenModule;
        }

        /// <summary>
        /// A group whose SymbolId is 6 never counts, so a response whose only ModuleIsOpen group
        /// has SymbolId 6 gives false.
        /// </summary>
        private static bool WillModuleOpen(IEnumerable<SpecialSymbolGroup> specGroup)
        {
            return specGroup.FirstOrDefault(x => x.Type == "ModuleIsOpen" && x.SymbolId != 6) != null;
        }

        /// <summary>
        /// Until both responses are stored it returns the default of 20; after that it returns the
        /// CollectCount of the first CountToCollect group.
        /// </summary>
        public int GetLeftSymbolCount()
        {
            var targetDestination = 20;

            if (_currentResponse != null && _prevResponse != null)
            {
                var specGroup = _currentResponse.SpecialSymbolGroups.FirstOrDefault(t => t.Type == "CountToCollect");
                // An absent CountToCollect group, or a present group with no count, gives 0.
                return specGroup?.CollectCount ?? 0;
            }

            return targetDestination;
        }

        public void UpdateTargetDestination()
        {
            // Each call moves the target one holder further, so after three calls from a fresh
            // start the index is 3.
            this.TargetNumberOfHolderId++;
        }

        public string UpdateProgressiveHolderId(int targetHolderId)
        {
            // Builds the item id used under a cap, so 2 gives progressive_item_2, which matches
            // the ids reset when free spins start.
            return $"progressive_item_{targetHolderId}";
        }

        public Node UpdateProgressiveScene(Node progressiveScene, int holderId)
        {
            // Returns the SlotNode of the resources provider of Modules[holderId] rather than the
            // scene passed in, so holderId must be a valid index into Modules.
            var _modularSlotGame = this.Container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame;
            progressiveScene = _modularSlotGame.Modules[holderId].GetComponent<IGameResourcesProvider>().SlotNode;
            return progressiveScene;
        }
    }
}
