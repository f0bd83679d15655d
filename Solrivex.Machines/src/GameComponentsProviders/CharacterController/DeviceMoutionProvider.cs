/*
 * Manages the lifetime of an optional DeviceMotion sensor: it is started when the provider is
 * constructed and stopped in Deinitialize. When no sensor is passed, both steps are skipped.
 */
using Pulse;
using Pulse.Sensors;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController
{
    public class DeviceMoutionProvider : GameComponentProvider
    {
        private readonly DeviceMotion _deviceMoution;

        public DeviceMoutionProvider(ServiceContainer container, DeviceMotion deviceMoution) : base(container)
        {
            if (deviceMoution != null)
            {
                _deviceMoution = deviceMoution;
                _deviceMoution.Start();
            }
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            if (_deviceMoution != null)
            {
                _deviceMoution.Stop();
            }
        }
    }
}
