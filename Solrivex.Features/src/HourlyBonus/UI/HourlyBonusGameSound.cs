/*
 * Sound view for the hourly bonus session. SetBgSoundVolume sets every SoundPlayerNode found under
 * MainSound to the given volume.
 */
using Solrivex.BaseViews.Bonus;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusGameSound : BonusGReelsBonussoundViewBase
    {
        public HourlyBonusGameSound(Node root): base(root)
        {
        }


        public void SetBgSoundVolume(float volume)
        {
            var soundNodeList = MainSound.FindByType<SoundPlayerNode>();
            foreach (SoundPlayerNode soundNode in soundNodeList)
            {
                soundNode.SoundModel.Volume = volume;
            }
        }
    }
}
