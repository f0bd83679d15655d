/*
 * Makes a 2D texture that can also be rendered into by giving it a framebuffer name. The
 * framebuffer name and the zeroed pixel data exist only while the device status is Normal. They
 * are created in the constructor and again when the context becomes ready, and released when the
 * context is lost or the object is disposed.
 */
using OpenTK.Graphics.ES20;

namespace Pulse.Internal.OpenGL {
    internal class OpenGlRenderTarget2D
        : OpenGlTexture2D
    {
        /// <summary>
        /// Null whenever no framebuffer name is held, for example while the context is lost; Init
        /// and DeInit test it to avoid creating or deleting twice.
        /// </summary>
        internal OpenGlRenderTargetView RenderTargetView;


        public OpenGlRenderTarget2D(OpenGlAbstractGraphicsDevice device, 
            Graphics.SurfaceFormat format, 
            int width, 
            int height, 
            bool premultipliedAlpha)
            : base(device, format, width, height, premultipliedAlpha, System.IntPtr.Zero) {
            
            Init();
        }

        void Init() {
            if (IsDisposed) {
                return;
            }

            // Runs only with a usable context, and only once per context because of the null
            // check, so a repeated OnContextReady adds no second framebuffer.
            if (GraphicsDevice.Status == Graphics.GraphicsDeviceStatus.Normal && RenderTargetView == null) {
                RenderTargetView = new OpenGlRenderTargetView(OpenGlHelper.GenFramebuffer(), Width, Height);

                // The base constructor receives IntPtr.Zero for the pixels, so a zero-filled array
                // sized by Texture.SurfaceSize for this format and size is uploaded to clear the
                // texture.
                byte[] clearData = new byte[Graphics.Texture.SurfaceSize(Format, Width, Height)];
                SetData(clearData);
            }
        }

        void DeInit() {
            if (IsDisposed) {
                return;
            }

            // The framebuffer is deleted only while the context is valid. The device tells its
            // resources of a loss before its status leaves Normal, so a loss deletes it here too.
            if (GraphicsDevice.Status == Graphics.GraphicsDeviceStatus.Normal && RenderTargetView != null) {
                int id = RenderTargetView.FrameBufferId;
                GL.DeleteFramebuffers(1, ref id);
                RenderTargetView = null;
            }
        }

        /// <summary>
        /// Recreates the framebuffer before the base texture handles the ready event.
        /// </summary>
        protected override void OnContextReady() {
            Init();
            base.OnContextReady();
        }

        protected override void OnContextLost() {
            DeInit();
            base.OnContextLost();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                DeInit();
            }

            base.Dispose(disposing);
        }
    }
}
