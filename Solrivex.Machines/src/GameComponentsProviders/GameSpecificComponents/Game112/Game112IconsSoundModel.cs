/*
 * Loads one sound per icon id and resolves icon sounds through an optional remap. Init tries the
 * names icon_0 to icon_max, then icon_0, icon_100 and so on up to icon_(max*100), each stored
 * under the matching id, and keeps only names for which IsNotEmpty holds. Lookups first swap the
 * index through the sound map when it has an entry, then read the loaded sounds.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    public class Game112IconsSoundModel : AbstractSoundModel, IIconsSoundModel
    {
        /// <summary>
        /// Keys are plain icon ids plus the hundred-multiples added by Init.
        /// </summary>
        private readonly Dictionary<int, ISoundInstance> _sounds = new Dictionary<int, ISoundInstance>();
        /// <summary>
        /// The constructor replaces this initial map with soundMap, which may be null, so every
        /// lookup checks for null.
        /// </summary>
        private readonly Dictionary<int, int> _mappedSound = new Dictionary<int, int>();
        public Game112IconsSoundModel(ServiceContainer container, int maxIconId, Dictionary<int, int> soundMap = null) : base(container)
        {
            _mappedSound = soundMap;
            Init(maxIconId);
        }

        private void Init(int maxIconId)
        {
            // Для одиночных символов
            for (int i = 0; i <= maxIconId; i++)
            {
                var iconName = $"icon_{i}";
                if (IsNotEmpty(iconName))
                {
                    _sounds[i] = GetSoundInstance(iconName);
                }
            }

            for (int i = 0; i <= maxIconId; i++)
            {
                // Example: with maxIconId 3, this loop tries ids 0, 100, 200 and 300. Id 0 repeats
                // the first loop's key and name, so a found sound overwrites that entry.
                var miniGameId = i * 100;
                var iconName = $"icon_{i * 100}";
                if (IsNotEmpty(iconName))
                {
                    _sounds[miniGameId] = GetSoundInstance(iconName);
                }
            }
        }

        public ISoundInstance GetIconSound(int iconIndex)
        {
            // Example: a map {5 -> 3} makes index 5 play icon 3's sound. A mapped index whose
            // target was not loaded returns the empty instance, not the index's own sound.
            if (_mappedSound != null && _mappedSound.ContainsKey(iconIndex))
            {
                ISoundInstance snd;
                return _sounds.TryGetValue(_mappedSound[iconIndex], out snd)
                    ? snd
                    : EmptySoundInstance.Instance;
            }
            else
            {
                ISoundInstance snd;
                return _sounds.TryGetValue(iconIndex, out snd)
                    ? snd
                    : EmptySoundInstance.Instance;
            }

        }

        /// <summary>
        /// Searches the sound node by the raw id; the sound map is not applied here.
        /// </summary>
        public List<Node> GetIconSoundNodes(int iconIndex)
        {
            return _soundResourceProvider.SoundNode.FindAllById<Node>($"icon_{iconIndex}");
        }

        /// <summary>
        /// Uses the same resolution as GetIconSound and is true only when a sound was loaded for
        /// the resolved id.
        /// </summary>
        public bool HasSound(int iconIndex)
        {
            ISoundInstance snd;

            if (_mappedSound != null && _mappedSound.ContainsKey(iconIndex))
            {
                _sounds.TryGetValue(_mappedSound[iconIndex], out snd);
            }
            else
            {
                _sounds.TryGetValue(iconIndex, out snd);
            }
            return snd != null;
        }
    }
}
