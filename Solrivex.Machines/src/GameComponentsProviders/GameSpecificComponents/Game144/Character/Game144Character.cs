/*
 * Loads a character's scene for a given character type and level from the slot's content tree and
 * readies it for display. The constructor takes the content manager provider from the service
 * container. LoadCharacter then finds the archive for that character type and loads the scene for
 * the requested level from it.
 */
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Character
{
    public class Game144Character : IGame144Character
    {
        private ServiceContainer _container;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Node _gameNode;

        public Game144Character(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
        }

        /// <summary>
        /// For type 2 and level 3 this loads "pers_2_3.scene" from the "character_2.zip" manager
        /// and returns the node visible, active and drawn at order 10000.
        /// </summary>
        public Node LoadCharacter(int characterType, int level)
        {
            var characterContent = GetCharacterContentManager(characterType);

            var node = characterContent.Load<Node>($"pers_{characterType}_{level}.scene");
            node.DrawOrder = 10000;
            node.Visible = true;
            node.Active = true;

            return node;
        }

        /// <summary>
        /// Walks from the root manager to "slot" and then to the per-type archive; the lookup is
        /// repeated on every call.
        /// </summary>
        private IHierarchicContentManager GetCharacterContentManager(int characterType)
        {
            return _slotContentManagerProvider.GetRootContentManager().GetById("slot").GetById($"character_{characterType}.zip");
        }
    }
}
