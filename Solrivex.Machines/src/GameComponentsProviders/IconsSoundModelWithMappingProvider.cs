/*
 * Supplies icon sounds that can be redirected from one icon id to another sound. The provider
 * replaces the base IconsSoundModel with a mapping model built from the same container and maximum
 * id. The model loads every existing sound named icon_N for ids 0 to maxIconId, and for 100 times
 * each of those ids. Lookups then go through the optional soundMap first.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class IconsSoundModelWithMappingProvider : IconsSoundModelProvider
    {
        public IconsSoundModelWithMappingProvider(ServiceContainer container, int maxIconId = 60,
            Dictionary<int, int> soundMap = null) : base(container, maxIconId)
        {
            // Overwrites the model set up by the base constructor, so consumers of IconsSoundModel
            // receive the mapping version.
            IconsSoundModel = new IconsSoundWithMapingModel(container, maxIconId, soundMap);
        }
    }

    public class IconsSoundWithMapingModel : AbstractSoundModel, IIconsSoundModel
    {
        private readonly Dictionary<int, ISoundInstance> _sounds = new Dictionary<int, ISoundInstance>();
        /// <summary>
        /// The constructor replaces this empty dictionary with soundMap, which may be null, so
        /// every lookup checks for null.
        /// </summary>
        private readonly Dictionary<int, int> _mappedSound = new Dictionary<int, int>();

        public IconsSoundWithMapingModel(ServiceContainer container, int maxIconId,
            Dictionary<int, int> soundMap = null) : base(container)
        {
            _mappedSound = soundMap;
            Init(maxIconId);
        }

        /// <summary>
        /// With maxIconId 60 it tries icon_0 to icon_60, then icon_0, icon_100 and so on up to
        /// icon_6000. Only names that exist are stored, and icon_0 is stored twice under the same
        /// key.
        /// </summary>
        private void Init(int maxIconId)
        {
            for (int i = 0; i <= maxIconId; i++)
            {
                string path = $"icon_{i}";
                if (IsNotEmpty(path))
                {
                    _sounds[i] = GetSoundInstance(path);
                }
            }

            //special icons sounds
            for (int i = 0; i <= maxIconId; i++)
            {
                int id = i * 100;
                string path = $"icon_{id}";
                if (IsNotEmpty(path))
                {
                    _sounds[id] = GetSoundInstance(path);
                }
            }
        }

        public ISoundInstance GetIconSound(int iconIndex)
        {
            // A mapped icon uses only its target id. If the target has no sound, the result is
            // EmptySoundInstance and the icon's own sound is not tried. For example, with map {5:
            // 100}, icon 5 plays icon_100.
            if (_mappedSound != null && _mappedSound.ContainsKey(iconIndex))
            {
                return _sounds.TryGetValue(_mappedSound[iconIndex], out var soundInstance) ? soundInstance : EmptySoundInstance.Instance;
            }

            return _sounds.TryGetValue(iconIndex, out var sound) ? sound : EmptySoundInstance.Instance;
        }

        public List<Node> GetIconSoundNodes(int iconIndex)
        {
            // Uses the raw icon id and ignores soundMap.
            return _soundResourceProvider.SoundNode.FindAllById<Node>($"icon_{iconIndex}");
        }

        /// <summary>
        /// Applies the same mapping rule as GetIconSound, so it is true exactly when GetIconSound
        /// would return a loaded sound rather than the empty instance.
        /// </summary>
        public bool HasSound(int iconIndex)
        {
            ISoundInstance sound;
            if (_mappedSound != null && _mappedSound.ContainsKey(iconIndex))
            {
                _sounds.TryGetValue(_mappedSound[iconIndex], out sound);
            }
            else
            {
                _sounds.TryGetValue(iconIndex, out sound);
            }

            return sound != null;
        }
    }
}
