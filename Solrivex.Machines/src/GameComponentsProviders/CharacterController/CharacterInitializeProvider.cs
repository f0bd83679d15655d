/*
 * Loads each configured character scene once and attaches it to the game tree. It keeps the
 * reactions table, the loaded nodes by key and an optional shared holder node for
 * CharacterAnimationProvider to use. Each key in the reactions table is both the scene name to
 * load and the id given to the loaded node.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController
{
    internal class CharacterInitializeProvider : GameComponentProvider
    {
        private readonly ServiceContainer _container;
        public bool HideCharacterAfterAnimation { get; private set; }
		
        public CharacterInitializeProvider(
            ServiceContainer container, 
            Dictionary<string, List<CharacterAnyAction>> charactersActions,
            bool useHolder = true,
            string holderSceneName = "sceneCharacters_mobile.scene",
            bool hideCharacterAfterAnimation = false)
            : base(container)
        {
            // These members are set before AddCharactersToGameNode runs, because that method reads
            // CharactersActions, _container and HideCharacterAfterAnimation and fills Characters.
            CharactersActions = charactersActions;
            Characters = new Dictionary<string, Node>();
            _container = container;
            HideCharacterAfterAnimation = hideCharacterAfterAnimation;
            AddCharactersToGameNode(useHolder, holderSceneName);
        }

        public Dictionary<string, List<CharacterAnyAction>> CharactersActions { get; private set; }
        public Dictionary<string, Node> Characters { get; private set; }
        public Node Characterholder { get; private set; }

        public virtual void AddCharactersToGameNode(bool useHolder, string holderSceneName)
        {
            var gameNode = _container.GetService<ISlotGame>().GameNode;
 
            // Characterholder stays null when no holder is used, which makes GetTopCharacterScene
            // fall back to the character scene itself.
            Characterholder = null;
 
            var slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            if (useHolder)
            {
                Characterholder = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), holderSceneName);
                // The holder and the characters share draw order 840 and hang under the node with
                // id contestMovingNode.
                Characterholder.DrawOrder = 840;
                gameNode.FindById("contestMovingNode").AddChild(Characterholder);
            }

            CharactersActions.ForEach(item =>
            {
                var character = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), item.Key);
                character.Id = item.Key;
                character.DrawOrder = 840;
                Characters.Add(item.Key, character);

                if (HideCharacterAfterAnimation)
                {
                    // With hiding configured, characters start inactive and invisible and only
                    // appear while a reaction plays.
                    character.Active = character.Visible = false;
                }
                
                if (useHolder)
                {
                    // Each character goes into its own slot in the holder, found by removing
                    // .scene from the key: the key hero.scene attaches under hero_holder.
                    Characterholder.FindById($"{item.Key.Replace(".scene", string.Empty)}_holder").AddChild(character);
                }
                else
                {
                   gameNode.FindById("contestMovingNode").AddChild(character);
                }
            });
        }
    }
}
