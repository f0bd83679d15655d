/*
 * Exposes a CharacterInitializeProvider for character animation configuration.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController
{
    interface ICharacterAnimationConfigProvider
    {
        CharacterInitializeProvider CharacterInitializeProvider { get; }
    }
}
