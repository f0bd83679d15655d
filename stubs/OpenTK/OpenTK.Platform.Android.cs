// Plain stand-in for OpenTK's Android game view (OpenTK.Platform.Android.AndroidGameView) and the
// graphics-mode types it takes, so the parts run without a device. The view's GL context (the GL
// stand-in's state) is made when its surface is created and dropped when the surface is destroyed.
// There is no render thread: the host ticks the loop by calling Tick, which first runs the work
// posted to the UI thread and then, while the view runs (Run), is not paused and has its surface,
// raises one update and one render frame.
using System;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.Views;
using OpenTK.Graphics;
using OpenTK.Graphics.ES20;

namespace OpenTK
{
	public class FrameEventArgs : EventArgs
	{
		public FrameEventArgs()
		{
		}

		public FrameEventArgs(double elapsed)
		{
			Time = elapsed;
		}

		/// <summary>Seconds since the previous frame.</summary>
		public double Time { get; }
	}
}

namespace OpenTK.Graphics
{
	public struct ColorFormat
	{
		public ColorFormat(int bpp)
		{
			BitsPerPixel = bpp;
		}

		public int BitsPerPixel { get; }
	}

	public class GraphicsMode
	{
		public GraphicsMode()
		{
		}

		public GraphicsMode(ColorFormat color, int depth, int stencil, int samples, int buffers, bool stereo)
		{
			ColorFormat = color;
			Depth = depth;
			Stencil = stencil;
			Samples = samples;
			Buffers = buffers;
			Stereo = stereo;
		}

		public ColorFormat ColorFormat { get; }
		public int Depth { get; }
		public int Stencil { get; }
		public int Samples { get; }
		public int Buffers { get; }
		public bool Stereo { get; }
	}
}

namespace OpenTK.Platform.Android
{
	public enum GLVersion
	{
		ES2 = 2,
	}

	public class AndroidGraphicsMode : GraphicsMode
	{
		public AndroidGraphicsMode()
		{
		}

		public AndroidGraphicsMode(ColorFormat color, int depth, int stencil, int samples, int buffers, bool stereo)
			: base(color, depth, stencil, samples, buffers, stereo)
		{
		}
	}

	public class AndroidGameView : SurfaceView, ISurfaceHolderCallback
	{
		readonly Stopwatch _clock = new Stopwatch();
		TimeSpan _lastFrame;
		bool _hasContext;
		bool _running;
		bool _paused;

		public AndroidGameView(Context context) : base(context)
		{
			Holder.AddCallback(this);
		}

		public GLVersion ContextRenderingApi { get; set; } = GLVersion.ES2;

		public GraphicsMode GraphicsMode { get; set; }

		/// <summary>The target rate given to Run; Tick does not wait for it.</summary>
		public double UpdatesPerSecond { get; private set; }

		/// <summary>Makes the GL context: a fresh GL stand-in state.</summary>
		protected virtual void CreateFrameBuffer()
		{
			GL.ResetContext();
			_hasContext = true;
		}

		public void MakeCurrent()
		{
			if (!_hasContext)
				throw new InvalidOperationException("The game view has no GL context.");
		}

		public virtual void SwapBuffers()
		{
		}

		protected virtual void OnUpdateFrame(FrameEventArgs e)
		{
		}

		protected virtual void OnRenderFrame(FrameEventArgs e)
		{
		}

		public virtual void Run() => Run(0);

		/// <summary>Starts the frame loop, which the host drives through Tick.</summary>
		public void Run(double updatesPerSecond)
		{
			UpdatesPerSecond = updatesPerSecond;
			_running = true;
			_clock.Start();
			_lastFrame = _clock.Elapsed;
		}

		public virtual void Pause() => _paused = true;

		public virtual void Resume() => _paused = false;

		/// <summary>
		/// One turn of the loop: runs the work posted to the UI thread, then raises one update and one
		/// render frame if the loop runs, is not paused and the view has its surface and context.
		/// Returns whether a frame was raised.
		/// </summary>
		public bool Tick()
		{
			((MainThreadContext)Application.SynchronizationContext).RunPending();
			if (!_running || _paused || !_hasContext || !Holder.Surface.IsValid)
				return false;
			var now = _clock.Elapsed;
			var args = new FrameEventArgs((now - _lastFrame).TotalSeconds);
			_lastFrame = now;
			OnUpdateFrame(args);
			OnRenderFrame(args);
			return true;
		}

		/// <summary>Makes the context when the surface appears.</summary>
		public void SurfaceCreated(ISurfaceHolder holder)
		{
			if (!_hasContext)
				CreateFrameBuffer();
		}

		public void SurfaceChanged(ISurfaceHolder holder, global::Android.Graphics.Format format, int width, int height)
		{
		}

		/// <summary>Drops the context with the surface.</summary>
		public void SurfaceDestroyed(ISurfaceHolder holder)
		{
			if (_hasContext)
			{
				GL.ResetContext();
				_hasContext = false;
			}
		}
	}
}
