/*
 * Gives DisposableResource types such as textures the same context tracking. Device DeviceReady
 * and DeviceLost events reach ContextReady and ContextLost, which call the subclass hooks only
 * while the device status is Normal and the ready flag would actually change.
 */
namespace Pulse.Graphics {
    public abstract class GraphicsResource : DisposableResource {
        private readonly WeakEventHandler<IGraphicsDevice, GraphicsResource> _gfxDeviceReadyHandler;
        private readonly WeakEventHandler<IGraphicsDevice, GraphicsResource> _gfxDeviceLostHandler;
        private bool _contextReady;

        public readonly IGraphicsDevice GraphicsDevice;

        protected abstract void OnContextLost ();

        protected abstract void OnContextReady ();

        protected GraphicsResource (IGraphicsDevice device) {
            GraphicsDevice = device;

            _gfxDeviceReadyHandler = WeakEventHandler.Make<IGraphicsDevice, GraphicsResource> (GraphicsDevice,
                this,
                c => c.ContextReady(), (s, e) => s.DeviceReady -= e);

            _gfxDeviceLostHandler = WeakEventHandler.Make<IGraphicsDevice, GraphicsResource> (GraphicsDevice,
                this,
                c => c.ContextLost(), (s, e) => s.DeviceLost -= e);

            GraphicsDevice.DeviceReady += _gfxDeviceReadyHandler;
            GraphicsDevice.DeviceLost += _gfxDeviceLostHandler;

            // A device that is already Normal counts as ready, so OnContextReady first runs only
            // after a later loss and return.
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal ) {
                _contextReady = true;
            }
        }

        public void ContextReady () {
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && !_contextReady) {
                OnContextReady();
                _contextReady = true;
            }
        }

        public void ContextLost () {
            // Loss is handled only while the status still reads Normal; with any other status the
            // flag stays set and OnContextLost does not run.
            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && _contextReady) {
                OnContextLost();
                _contextReady = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                GraphicsDevice.DeviceReady -= _gfxDeviceReadyHandler;
                GraphicsDevice.DeviceLost -= _gfxDeviceLostHandler;
            }

            // The handlers are detached first, and then DisposableResource finishes its own
            // disposal.
            base.Dispose(disposing);
        }
    }
}
