/*
 * Starts a device motion sensor when the provider is created and stops it when the provider is
 * deinitialized. A null sensor is accepted, and both steps then do nothing.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Sensors;

namespace Solrivex.Machines.Slots.GameComponentsProviders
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
