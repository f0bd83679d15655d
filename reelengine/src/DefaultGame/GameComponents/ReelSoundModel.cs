/*
 * Base reel sound model that, on construction, looks up the background nodes and the stop, win and
 * acceleration sounds by fixed names, and builds anticipation sound tables from the game's
 * anticipation config. Subclasses supply only the start-spin sound, through GetStartSpinSound. The
 * base constructor calls that override, so it runs before the subclass constructor body.
 * AnticipatorSound chooses between a per-icon reel sound and a per-icon, per-reel sound.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public abstract class ReelSoundModel : AbstractSoundModel, IReelSoundModel
    {
        /// <summary>
        /// Maps icon id, then reel index, to the sound named anticipation_{icon}_{reel}.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, ISoundInstance>> _anticipators =
            new Dictionary<int, Dictionary<int, ISoundInstance>>();
        /// <summary>
        /// Maps icon id to the single sound named anticipation_reel_{icon}.
        /// </summary>
        private readonly Dictionary<int, ISoundInstance> _reelAnticipators = new Dictionary<int, ISoundInstance>();

        protected abstract ISoundInstance GetStartSpinSound();

        protected ReelSoundModel(ServiceContainer container) : base(container)
        {

            BackgroundSoundNode = GetSoundNode("background");
            FreeSpinsBackgroundSoundNode = GetSoundNode("background_fs");
            RespinSoundNode = GetSoundNode("background_respin");
            BackgroundSpinSoundNode = GetSoundNode("background_spin");

            // This virtual call happens during base construction, so the override must not depend
            // on fields set in the subclass constructor.
            StartSpinSound = GetStartSpinSound();

            StopReelSound = GetSoundInstance("spin_stop");

            WinSound = GetSoundInstance("general_win");

            ReelAccelerationSound = GetSoundInstance("accelerator");

            IAnticipationConfig ac = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // AnticipationReels is read in step with AnticipationIcons, so it needs at least as
            // many entries. A repeated icon id, or a repeated reel within one entry, makes
            // Dictionary.Add throw. Example: icons [11] with reels [[2,3]] load anticipation_11_2,
            // anticipation_11_3 and anticipation_reel_11.
            for (int i = 0; i < ac.AnticipationIcons.Length; i++)
            {
                int iconId = ac.AnticipationIcons[i];
                int[] reelsIds = ac.AnticipationReels[i];
                Dictionary<int, ISoundInstance> soundInst = new Dictionary<int, ISoundInstance>();
                _anticipators.Add(iconId, soundInst);
                foreach (var reelAnticipationId in reelsIds)
                {
                    soundInst.Add(reelAnticipationId, GetSoundInstance($"anticipation_{iconId}_{reelAnticipationId}"));
                }
                _reelAnticipators.Add(iconId, GetSoundInstance($"anticipation_reel_{iconId}"));
            }
        }

        public Node RespinSoundNode { get; private set; }
        public Node BackgroundSoundNode { get; private set; }
        public virtual Node FreeSpinsBackgroundSoundNode { get; private set; }
        public Node BackgroundSpinSoundNode { get; private set; }
        public ISoundInstance StopReelSound { get; private set; }
        public ISoundInstance StartSpinSound { get; private set; }
        public ISoundInstance WinSound { get; private set; }
        public ISoundInstance ReelAccelerationSound { get; private set; }
        /// <summary>
        /// A per-icon reel anticipator that the sound scene holds takes precedence over any per-reel
        /// sound. Unknown icon or reel pairs yield the silent EmptySoundInstance instead of null.
        /// </summary>
        public ISoundInstance AnticipatorSound(int symbolId, int reel)
        {
            if (_reelAnticipators.ContainsKey(symbolId) && _reelAnticipators[symbolId] != EmptySoundInstance.Instance)
                return _reelAnticipators[symbolId];
            // Reached when the per-icon reel sound is missing or is the empty instance.
            if (!_anticipators.ContainsKey(symbolId) || !_anticipators[symbolId].ContainsKey(reel))
                return EmptySoundInstance.Instance;
            return _anticipators[symbolId][reel];
        }
    }
}
