/*
 * Creates the entity engine and the animation-based slot engine when constructed, and disposes the
 * entity engine on deinitialization. The constructor takes the game from the container's ISlotGame
 * and builds an Engine from it and ComponentNames.Count. It hands that Engine, with the
 * placeholder ids, animation names and id formats, to AnimationBasedGameEngine. GameEngine, Engine
 * and the explicit ISlotGameEngine member all return that same instance.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents;
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationBasedGameEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider: created in the constructor and disposed in Deinitialize.
        /// </summary>
        private Engine _entityEngine;

        public AnimationBasedGameEngine GameEngine { get { return Engine; } }
        public AnimationBasedGameEngine Engine { get; private set; }

        ISlotGameEngine ISlotGameEngineProvider.GameEngine { get { return GameEngine; } }

        /// <summary>
        /// Defaults such as "item_{0}" and "post{0}" are passed through unchanged as format
        /// strings.
        /// </summary>
        public AnimationBasedGameEngineProvider(ServiceContainer container, string slotPlaceholderId, string respinSlotPlaceholderId, string iconPlaceholderId, string showAnimName, string hideAnimName, string stopIconEventTrackerId = "events", string iconStopStateFormat = "post{0}", string idleStateName = "idle", string iconContainerIdFormat = "item_{0}", string iconIdFormat = "icon_{0}") : base(container)
        {
            var game = container.GetService<reelengine.pcl.ISlotGame>().Game;
            _entityEngine = new Engine(game, ComponentNames.Count);
            Engine = new AnimationBasedGameEngine(container, _entityEngine, new AnimationGameEngineParams()
            {
                SlotPlaceholderId = slotPlaceholderId,
                RespinSlotPlaceholderId = respinSlotPlaceholderId,
                IconPlaceholderId = iconPlaceholderId,
                ShowAnimName = showAnimName,
                HideAnimName = hideAnimName,
                IdleStateName = idleStateName,
                IconContainerIdFormat = iconContainerIdFormat,
                IconIdFormat = iconIdFormat,
                IconsStopEventTrackerId = stopIconEventTrackerId,
                IconStopStateFormat = iconStopStateFormat
            });
        }

        protected override void Deinitialize()
        {
            if (_entityEngine != null)
            {
                // Setting the field to null after Dispose makes a repeated Deinitialize call skip
                // the dispose.
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
