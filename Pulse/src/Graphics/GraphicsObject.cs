/*
 * Base for objects tied to a graphics device's context. The constructor hooks the device's
 * DeviceReady and DeviceLost events to ContextReady and ContextLost. Those methods forward to the
 * subclass's OnContextReady and OnContextLost only when the device status is Normal and the
 * _contextReady flag shows a real change, so repeated events do nothing. Dispose detaches both
 * handlers from the device.
 */
namespace Pulse.Graphics {
    public abstract class GraphicsObject : Disposable {
        private readonly WeakEventHandler<IGraphicsDevice, GraphicsObject> _gfxDeviceReadyHandler;
        private readonly WeakEventHandler<IGraphicsDevice, GraphicsObject> _gfxDeviceLostHandler;
        private bool _contextReady;

        public readonly IGraphicsDevice GraphicsDevice;

        protected abstract void OnContextLost ();

        protected abstract void OnContextReady ();

        protected GraphicsObject (IGraphicsDevice device) {
            GraphicsDevice = device;

            // Each handler is built from the device, this object, the call to forward and a lambda
            // that removes the handler from its event.
            _gfxDeviceReadyHandler = WeakEventHandler.Make<IGraphicsDevice, GraphicsObject> (GraphicsDevice,
                this,
                c => c.ContextReady(), (s, e) => s.DeviceReady -= e);

            _gfxDeviceLostHandler = WeakEventHandler.Make<IGraphicsDevice, GraphicsObject> (GraphicsDevice,
                this,
                c => c.ContextLost(), (s, e) => s.DeviceLost -= e);

            GraphicsDevice.DeviceReady += _gfxDeviceReadyHandler;
            GraphicsDevice.DeviceLost += _gfxDeviceLostHandler;

            // Starting as ready when the device already works keeps the first DeviceReady from
            // running OnContextReady a second time.
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal) {
                _contextReady = true;
            }
        }

        public void ContextReady () {
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && !_contextReady) {
                OnContextReady();
                // The flag is set after the callback, so if OnContextReady throws, the next ready
                // event tries again.
                _contextReady = true;
            }
        }

        public void ContextLost () {
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && _contextReady) {
                OnContextLost();
                _contextReady = false;
            }
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                GraphicsDevice.DeviceReady -= _gfxDeviceReadyHandler;
                GraphicsDevice.DeviceLost -= _gfxDeviceLostHandler;
            }
        }
    }
}
