/*
 * Reads and writes user preferences in the main settings section under the "Settings" key,
 * returning hard-coded defaults for keys that were never stored. Setters persist the value first
 * and then apply side effects: the sound volume goes to the audio platform's mastering voice, and
 * the notifications flag registers or unregisters the notifications service. Init must run once
 * the game's audio device exists, because the constructor only captures dependencies and never
 * applies the stored volume.
 */
using Autofac;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.Notifications;
using MetroLog;
using Pulse;
using Pulse.Audio;

namespace Solrivex.Common.Services
{
    public class AppSettings : IAppSettings
    {
        public const string SettingsKey = "Settings";
        public const string NotificationsKey = "notifications";
        public const string SoundsKey = "sounds";
        public const string SharingKey = "sharing";
        public const string JackpotKey = "jackpot";

        private readonly Game _game;
        private readonly ISettingsSection _settingsSection;
        private readonly INotificationsService _notificationsService;

        public AppSettings(ISettingsManager settingsManager, Game game, INotificationsService notificationsService)
        {
            _game = game;
            _notificationsService = notificationsService;
            _settingsSection = settingsManager.GetMainSection(SettingsKey);
        }

        public void Init()
        {
            SetSound(Sounds);
        }

        public float Sounds
        {
            get => GetSetting(SoundsKey, 0.5f);
            set
            {
                _settingsSection.Set(SoundsKey, value);
                SetSound(value);
            }
        }

        /// <summary>
        /// Casts the mastering voice to AudioVoice and clamps to 0..1, so a stored 1.3 still plays
        /// at 1.0 while the raw 1.3 stays in the settings section.
        /// </summary>
        private void SetSound(float value)
        {
            var voice = (AudioVoice)_game.Platform.AudioDevice.MasteringVoice;
            voice.Volume = MathHelper.Clamp(value, 0f, 1f);
        }

        public bool Notifications
        {
            get => GetSetting(NotificationsKey, true);
            set
            {
                _settingsSection.Set(NotificationsKey, value);
                if (value)
                {
                    _notificationsService.Register();
                }
                else
                {
                    _notificationsService.UnRegister();
                }
            }
        }

        public bool Sharing
        {
            get => GetSetting(SharingKey, true);
            set => _settingsSection.Set(SharingKey, value);
        }

        public bool Jackpot
        {
            get => GetSetting(JackpotKey, true);
            set => _settingsSection.Set(JackpotKey, value);
        }

        /// <summary>
        /// Checks KeyExists first, so a missing key yields defaultValue without calling GetSafe;
        /// for example an unset Sounds reads as 0.5.
        /// </summary>
        private T GetSetting<T>(string settingKey, T defaultValue)
        {
            return _settingsSection.KeyExists(settingKey) ? _settingsSection.GetSafe(settingKey, defaultValue) : defaultValue;
        }
    }
}
