/*
 * A fixed-size OpenGL ES 2 game view for an activity. The size is measured once at construction,
 * adjusted to any forced orientation, and used for the surface, the measure pass and the display
 * mode. Surface callbacks move the context status between Lost and Normal and raise ContextReady
 * or ContextLost. The update and render loop raises UpdateFrame, RenderFrame and SwappingBuffers
 * only when MakeCurrentSafe succeeds. Fullscreen and system UI flags are reapplied on demand, and
 * key events reach the listener before the input method.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Platform.Android;
using Pulse.Dev;
using Pulse.Input;
using Pulse.Internal.OpenGL;
using Pulse.Platform.Android.Input;
using AndroidKeyEvent = Android.Views.KeyEvent;

using Math = System.Math;

namespace Pulse.Platform.Android
{
    public sealed class AndroidView : AndroidGameView, IOpenGlGameView, IKeyEventListenerHolder,
    ISurfaceHolderCallback
    {
        public event System.Action ContextReady;

        public event System.Action ContextLost;

        public event System.Action UpdateFrame;

        public event System.Action RenderFrame;

        public event System.Action<DisplayMode> DisplayModeChange;

        public event System.Action SwappingBuffers;

        private readonly Size _screenSize;
        private readonly int _stencil;
        private readonly uint _rateDivider;
        private readonly Activity _activity;
        private readonly OpenGlAbstractTargetView _frameBufferView;

        private DisplayMode _currentMode;
        private ContextStatus _status;

        public AndroidView(AndroidActivity activity, AndroidPlatformOptions platformOptions): base(activity)
        {
            _stencil = platformOptions.Stencil;
            _rateDivider = platformOptions.RefreshRateDivider;

            _activity = activity;
            // Android only accepts window feature requests before content is added, so this must
            // happen while the view is constructed.
            _activity.Window.RequestFeature(WindowFeatures.NoTitle);

            // The surface and the framebuffer view share this size; rotating later does not change
            // it, only the orientation reported in DisplayMode.
            _screenSize = ProcessScreenSize(platformOptions.ForcedOrientation, GetScreenSize());
            this.Holder.SetFixedSize(_screenSize.Width, _screenSize.Height);
            _frameBufferView = new OpenGlFrameBufferView(0, _screenSize.Width, _screenSize.Height);

            Focusable = true;
            FocusableInTouchMode = true;

            // The status stays Lost until SurfaceCreated can make the context current.
            _status = ContextStatus.Lost;
        }

        private SystemUiFlags FullscreenFlags
        {
            get
            {
                // HideNavigation is added only from KitKat on; on earlier versions the navigation
                // bar is left visible.
                return Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat ? 
                    SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutStable | SystemUiFlags.Fullscreen | SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky :
                    SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutStable | SystemUiFlags.Fullscreen | SystemUiFlags.ImmersiveSticky;
            }
        }

        private SystemUiFlags NotFullscreenFlags
        {
            get
            {
                return SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutStable;
            }
        }

        public IKeyEventListener KeyListener { get; set; }

        public Size GetScreenSize()
        {
            var point = new global::Android.Graphics.Point(0, 0);
            // GetRealSize on KitKat and later includes the system bars. Older versions fall back
            // to GetSize or display metrics, which can report less.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                _activity.WindowManager.DefaultDisplay.GetRealSize(point);
            else if (Build.VERSION.SdkInt >= BuildVersionCodes.HoneycombMr2)
                _activity.WindowManager.DefaultDisplay.GetSize(point);
            else
            {
                var metrics = new DisplayMetrics();
                _activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                point.X = metrics.WidthPixels;
                point.Y = metrics.HeightPixels;
            }
            
            //kindle fire measurement error => 20
            if (Build.Manufacturer == "Amazon" && Build.Model == "Kindle Fire")
                point.Y -= 20;

            //samsung SM-N915FY measurement error => 68
            if (Build.Manufacturer == "samsung" && Build.Model == "SM-N915FY")
                point.Y -= 68;

            return new Size(point.X, point.Y);
        }

        /// <summary>
        /// Swaps dimensions only when needed. For example, 1080x1920 with ForceLandscape becomes
        /// 1920x1080, and with ForcePortrait stays 1080x1920; any other option returns the size
        /// unchanged.
        /// </summary>
        private Size ProcessScreenSize(ForceOrientation orientation, Size screenSize)
        {
            switch (orientation)
            {
                case ForceOrientation.ForcePortrait:
                    return new Size(Math.Min(screenSize.Width, screenSize.Height),
                        Math.Max(screenSize.Width, screenSize.Height));
                case ForceOrientation.ForceLandscape:
                    return new Size(Math.Max(screenSize.Width, screenSize.Height),
                         Math.Min(screenSize.Width, screenSize.Height));
                default:
                    return screenSize;
            }
        }

        public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
        {
            // No fullscreen extract editor and a Done action; InputType 0 requests no particular
            // text type from the keyboard.
            outAttrs.ImeOptions = ImeFlags.NoExtractUi | (ImeFlags)ImeAction.Done;
            outAttrs.InputType = 0;

            return base.OnCreateInputConnection(outAttrs);
        }

        private ScreenOrientation GetOrientation()
        {
            var rotation = _activity.WindowManager.DefaultDisplay.Rotation;
            // Any rotation outside the four cases is reported as Unsupported.
            var r = ScreenOrientation.Unsupported;
            switch (rotation) 
            {
                case SurfaceOrientation.Rotation90:
                    r = ScreenOrientation.LandscapeRight;
                    break;
                case SurfaceOrientation.Rotation0:
                    r = ScreenOrientation.PortraitUp;
                    break;
                case SurfaceOrientation.Rotation270:
                    r = ScreenOrientation.LandscapeLeft;
                    break;
                case SurfaceOrientation.Rotation180:
                    r = ScreenOrientation.PortraitDown;
                    break;
            }
            
            return r;
        }

        protected override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            
            // Only orientation is refreshed here; width and height stay as measured at
            // construction.
            _currentMode = new DisplayMode(_screenSize.Width, _screenSize.Height, GetOrientation(), _stencil);
            if (DisplayModeChange != null)
            {
                DisplayModeChange(_currentMode);
            }
        }

        protected override void CreateFrameBuffer()
        {
            // With no valid surface the creation is only logged, and no exception is thrown.
            if (Holder.Surface.IsValid)
            {
                //Throw standard Platform exception if creation fails
                bool ok = TryCreateFrameBuffer(GLVersion.ES2);
                if (!ok)
                    throw new System.NotSupportedException();
            }
            else
            {
                Pulse.Dev.Log.WriteLine("GL Surface not valid !!!");
            }
        }

        private bool TryCreateFrameBuffer(GLVersion version)
        {
            // Tries 24, 16 and 32-bit color without a depth buffer, then the same three with a
            // 16-bit depth buffer, and finally the default mode. The stencil size from the options
            // is kept throughout, and the first mode that succeeds wins.
            bool ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(24), 0, _stencil, 0, 0, false));
            if (!ok)
            {
                ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(16), 0, _stencil, 0, 0, false));
                if (!ok)
                {
                    ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(32), 0, _stencil, 0, 0, false));
                    if (!ok)
                    {
                        ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(24), 16, _stencil, 0, 0, false));
                        if (!ok)
                        {
                            ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(16), 16, _stencil, 0, 0, false));
                            if (!ok)
                            {
                                ok = CreateFrameBuffer(version, new AndroidGraphicsMode(new ColorFormat(32), 16, _stencil, 0, 0, false));
                                if (!ok)
                                {
                                    ok = CreateFrameBuffer(version, new AndroidGraphicsMode());
                                }
                            }
                        }
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Any exception from the base creation is logged and turned into false, so the caller can
        /// try the next mode.
        /// </summary>
        private bool CreateFrameBuffer(GLVersion version, GraphicsMode graphicsMode)
        {
            bool ok = false;
            try
            {
                ContextRenderingApi = version;
                GraphicsMode = graphicsMode;
                base.CreateFrameBuffer();
                ok = true;
            }
            catch (System.Exception ex)
            {
                Pulse.Dev.Log.WriteLine("Failed to create frame buffer {0}", ex.Message);
            }

            return ok;
        }
        

        protected override void OnUpdateFrame(FrameEventArgs e)
        {
            // Frames are skipped while the surface is unusable, so handlers never run without a
            // current context.
            if (MakeCurrentSafe())
            {
                base.OnUpdateFrame(e);

                if (UpdateFrame != null)
                {
                    UpdateFrame();
                }
            }
        }


        protected override void OnRenderFrame(FrameEventArgs args)
        {
            if (MakeCurrentSafe())
            {
                base.OnRenderFrame(args);

                if (RenderFrame != null)
                    RenderFrame();

                // Buffers are swapped after RenderFrame handlers have drawn, which also raises
                // SwappingBuffers.
                SwapBuffers();
            }
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            base.SurfaceCreated(holder);
            // ContextReady fires and the status becomes Normal only if the new surface can
            // actually be made current.
            if (MakeCurrentSafe())
            { 
                _currentMode = new DisplayMode(_screenSize.Width, _screenSize.Height, GetOrientation(), _stencil);
                _status = ContextStatus.Normal;
                if (ContextReady != null)
                {
                    ContextReady();
                }
            }
        }

        
        public void SurfaceChanged(ISurfaceHolder holder, global::Android.Graphics.Format f, int w, int h)
        {
            // A null holder is ignored rather than passed to the base view.
            if (holder != null)
                base.SurfaceChanged(holder, f, w, h);
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            // ContextLost is raised before the base tears the surface down, while the context is
            // still current, so handlers can still release GL resources.
            if (MakeCurrentSafe())
            {
                if (ContextLost != null)
                {
                    ContextLost();
                }
                _status = ContextStatus.Lost;
            }
            base.SurfaceDestroyed(holder);
        }
        
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The specs from the parent are ignored; the view always asks for the fixed screen
            // size.
            SetMeasuredDimension(_screenSize.Width, _screenSize.Height);
        }

        public override bool OnKeyPreIme(Keycode keyCode, AndroidKeyEvent e)
        {
            // Handling keys before the input method lets the listener catch keys, such as back,
            // that the IME would otherwise consume.
            MakeCurrentSafe();

            if (KeyListener != null)
            {
                if (KeyListener.HandleKeyEvent(e))
                    return true;
            }

            return base.OnKeyPreIme(keyCode, e);
        }
        
        protected override void Dispose(bool disposing)
        {
            // The view removes itself from its parent before base disposal.
            var group = Parent as ViewGroup;
            if (group != null)
            {
                group.RemoveView(this);
            }
            base.Dispose(disposing);
        }

        public Size NativeViewSize
        {
            get { return _screenSize; }
        }

        public override void Run()
        {
            // For example, a divider of 2 runs the loop at 30 frames per second, and a divider of
            // 1 at 60.
            Run( 60f / _rateDivider );
        }
        
        public void RunOneFrame()
        {
            throw new System.NotSupportedException();
        }
        
        public uint RefreshRateDivider
        {
            get { return _rateDivider; }
        }

        public bool KeepScreenOn
        {
            set 
            {
                if (value) _activity.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                else _activity.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
            }
        }
        
        private bool _fullscreen;
        public bool Fullscreen
        {
            get { return _fullscreen; }
            set 
            {
                _fullscreen = value;

                // The window flag hides the status bar, and the system UI flags below also control
                // the navigation bar on newer versions.
                if (_fullscreen)
                    _activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
                else
                    _activity.Window.ClearFlags(WindowManagerFlags.Fullscreen);

                UpdateSystemUiVisibility();
            }
        }

        public float ViewRefreshRate
        {
            // Always 60, whatever the divider; the actual loop rate is set in Run.
            get { return 60f; }
        }

        public DisplayMode CurrentDisplayMode
        {
            // Orientation is re-read on each access, because OnConfigurationChanged may not have
            // run since the last rotation.
            get { _currentMode.Orientation = GetOrientation(); return _currentMode; }
        }

        public ContextStatus Status
        {
            get { return _status; }
        }

        public void UpdateSystemUiVisibility()
        {
            // System UI visibility flags are applied only from Honeycomb on; on older versions
            // only the window flags set by Fullscreen apply.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb)
            {
                if (_fullscreen)
                    _activity.Window.DecorView.SystemUiVisibility = FullscreenFlags; 

                else
                    _activity.Window.DecorView.SystemUiVisibility = NotFullscreenFlags;
            }
        }

        public override void SwapBuffers()
        {
            base.SwapBuffers();

            if (SwappingBuffers != null)
            {
                SwappingBuffers();
            }
        }

        public OpenGlAbstractTargetView FrameBufferView
        {
            get { return _frameBufferView; }
        }

        public void OnSystemUiVisibilityChange(StatusBarVisibility visibility)
        {
            // The system can show the bars again, for example after a swipe, so the chosen flags
            // are reapplied on every visibility change.
            UpdateSystemUiVisibility();
        }

        public bool MakeCurrentSafe()
        {
            // Every handle must exist and the surface must be valid; otherwise false is returned
            // and the context is left unchanged.
            if (Handle != System.IntPtr.Zero && Holder.Handle != System.IntPtr.Zero && Holder.Surface.Handle != System.IntPtr.Zero && Holder.Surface.IsValid)
            {
                MakeCurrent();
                return true;
            }
            return false;
        }
    }
}
