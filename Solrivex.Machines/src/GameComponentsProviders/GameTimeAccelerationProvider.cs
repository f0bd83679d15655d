using Solrivex.Common.Services;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Fast spins: when switched on, every spin config and the anticipation config run at
    /// SpinSpeedValue times their speed, and components shorten their own animations. The fast
    /// toggle is offered only while the "features.gameTimeAcceleration.enabled" flag is on.
    /// </summary>
    public class GameTimeAccelerationProvider : GameComponentProvider
    {
        public const string EnabledProperty = "features.gameTimeAcceleration.enabled";
        /// <summary>
        /// Components derive their own rates from it; SpinSpeedValue / 4 is a fly-rate of 2.
        /// </summary>
        public const int FastSpinSpeedValue = 8;
        public const int InitialSpinSpeedValue = 1;

        public GameTimeAccelerationProvider(ServiceContainer container) : base(container)
        {
            SpinSpeedValue = InitialSpinSpeedValue;
        }

        /// <summary>
        /// The player switched fast spins on.
        /// </summary>
        public bool IsFastSpinsEnabled { get; private set; }

        /// <summary>
        /// Fast spins are switched on and the faster speed is applied.
        /// </summary>
        public bool IsFastSpinsActive
        {
            get { return IsFastSpinsEnabled && SpinSpeedValue > InitialSpinSpeedValue; }
        }

        public int SpinSpeedValue { get; private set; }

        public bool IsFastSpeedAvailable()
        {
            var clientProperties = Container.GetService<IClientProperties>();
            return clientProperties != null && clientProperties.Get(EnabledProperty, false);
        }

        /// <summary>
        /// Applies the fast speed when the feature is available.
        /// </summary>
        public void TrySetNewValues()
        {
            if (!IsFastSpeedAvailable())
            {
                return;
            }
            IsFastSpinsEnabled = true;
            ApplySpeed(FastSpinSpeedValue);
        }

        public void SetInitialValues()
        {
            IsFastSpinsEnabled = false;
            ApplySpeed(InitialSpinSpeedValue);
        }

        private void ApplySpeed(int speedValue)
        {
            SpinSpeedValue = speedValue;
            var configProvider = Container.GetService<IGameConfigProvider>();
            var config = configProvider != null ? configProvider.GameConfig : null;
            if (config == null)
            {
                return;
            }
            foreach (var spinConfig in new ISpinConfig[] { config.RegularSpinConfig, config.FreeSpinConfig, config.ReSpinConfig, config.GiftSpinConfig })
            {
                if (spinConfig != null)
                {
                    spinConfig.SpinSpeedMultiplier = speedValue;
                }
            }
            if (config.AnticipationConfig != null)
            {
                config.AnticipationConfig.SpinSpeedMultiplier = speedValue;
            }
        }
    }
}
