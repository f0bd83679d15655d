/*
 * Suspends and resumes slot sounds with an optional target volume and fade.
 */
namespace Solrivex.Features.Common
{
	public interface ISlotSoundController
	{
		void SuspendSlotSounds(float volume = 0f, int fadeDurationMs = 0);
		void ResumeSlotSounds(float startVolume = 0f, int fadeDurationMs = 0);
	}
}
