/*
 * Creates the entity engine and a collapse variant of the animation-based slot engine, and
 * disposes the entity engine on deinitialization. It passes CollapseAnimationGameEngineParams,
 * which add a collapse placeholder and separate hide and show animation names for collapses, and
 * it carries no icon stop tracker settings. Because Engine is typed AnimationBasedGameEngine, the
 * CollapseAnimationBasedGameEngine is held as its base type, so callers must cast to reach
 * collapse-only members.
 */
using System;
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class CollapseAnimationBasedGameEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Created in the constructor from the game and ComponentNames.Count, and disposed only in
        /// Deinitialize.
        /// </summary>
        private Engine _entityEngine;

        public AnimationBasedGameEngine GameEngine { get { return Engine; } }
        public AnimationBasedGameEngine Engine { get; private set; }

        ISlotGameEngine ISlotGameEngineProvider.GameEngine { get { return GameEngine; } }

        public CollapseAnimationBasedGameEngineProvider(ServiceContainer container, string slotPlaceholderId, string collapsePlaceholderId, string iconPlaceholderId, string showAnimName, string hideAnimName, string collapseHideAnimName, string collapseShowAnimName, string idleStateName = "idle", string iconContainerIdFormat = "item_{0}", string iconIdFormat = "icon_{0}") : base(container)
        {
            var game = container.GetService<reelengine.pcl.ISlotGame>().Game;
            _entityEngine = new Engine(game, ComponentNames.Count);
            Engine = new CollapseAnimationBasedGameEngine(container, _entityEngine, new CollapseAnimationGameEngineParams()
            {
                SlotPlaceholderId = slotPlaceholderId,
                CollapsePlaceholderNodeId = collapsePlaceholderId,
                IconPlaceholderId = iconPlaceholderId,
                ShowAnimName = showAnimName,
                HideAnimName = hideAnimName,
                CollapseHideAnimName = collapseHideAnimName,
                CollapseShowAnimName = collapseShowAnimName,
                IdleStateName = idleStateName,
                IconContainerIdFormat = iconContainerIdFormat,
                IconIdFormat = iconIdFormat
            });
        }

        protected override void Deinitialize()
        {
            // The null check plus the reset lets Deinitialize run more than once without disposing
            // twice.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
