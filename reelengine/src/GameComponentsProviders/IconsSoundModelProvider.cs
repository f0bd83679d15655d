/*
 * Creates the icon sound model once at construction, passing maxIconId, which defaults to 60. The
 * protected setter lets derived providers swap in another model.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using Pulse;

namespace ReelEngine.GameComponentsProviders
{
    public class IconsSoundModelProvider : GameComponentProvider, IIconsSoundModelProvider
    {
        public IconsSoundModelProvider(ServiceContainer container, int maxIconId = 60)
            : base(container)
        {
            IconsSoundModel = new IconSoundModel(container, maxIconId);
        }

        public IIconsSoundModel IconsSoundModel { get; protected set; }
    }
}
