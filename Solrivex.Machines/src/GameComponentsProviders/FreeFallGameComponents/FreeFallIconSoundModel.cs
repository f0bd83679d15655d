using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponents
{
    /// <summary>
    /// Maps icon indexes to sound instances for the free-fall game.
    /// </summary>
    public class FreeFallIconSoundModel : AbstractSoundModel, IIconsSoundModel
    {
        private readonly Dictionary<int, ISoundInstance> _sounds = new Dictionary<int, ISoundInstance>();

        public FreeFallIconSoundModel(ServiceContainer container) : base(container)
        {
            Init();
        }

        private void Init()
        {
            for (int i = 0; i < 30; i++)
            {
                string string_i = string.Format("icon_{0}", i);
                if (IsNotEmpty(string_i))
                {
                    _sounds[i] = GetSoundInstance(string_i);
                }
            }
            // Runs after the "icon_" loop, so a non-empty "icon_collapse_" sound replaces the
            // plain icon sound for the same index. Only indexes 0 to 29 are checked.
            for (int i = 0; i < 30; i++)
            {
                string string_i = string.Format("icon_collapse_{0}", i);
                if (IsNotEmpty(string_i))
                {
                    _sounds[i] = GetSoundInstance(string_i);
                }
            }
        }

        /// <summary>
        /// A missing index returns the shared empty instance instead of null.
        /// </summary>
        public ISoundInstance GetIconSound(int iconIndex) =>
            _sounds.TryGetValue(iconIndex, out var value) ? value : EmptySoundInstance.Instance;

        /// <summary>
        /// Looks up nodes by the "icon_" id only, even when the collapse sound was chosen.
        /// </summary>
        public List<Node> GetIconSoundNodes(int iconIndex) =>
            _soundResourceProvider.SoundNode.FindAllById<Node>(string.Format("icon_{0}", iconIndex)); 

        public bool HasSound(int iconIndex)
        {
            _sounds.TryGetValue(iconIndex, out var value);
            return value != null;
        }
    }
}
