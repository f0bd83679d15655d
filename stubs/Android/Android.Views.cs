// Plain stand-in for Android.Views and Android.Views.InputMethods (Mono.Android) so the parts run
// without a device: views keep their properties, the window is the stand-in display's size, a
// surface view's surface is created and destroyed by its activity (see Activity.PerformResume and
// PerformStop), and input events are what the host makes with KeyEvent's constructor and
// MotionEvent.Obtain.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.InputMethods;

namespace Android.Views
{
	public interface IViewParent : IJavaObject
	{
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
	}

	[Flags]
	public enum SystemUiFlags
	{
		Visible = 0,
		HideNavigation = 0x2,
		Fullscreen = 0x4,
		LayoutStable = 0x100,
		LayoutHideNavigation = 0x200,
		LayoutFullscreen = 0x400,
		ImmersiveSticky = 0x1000,
	}

	/// <summary>The value of View.SystemUiVisibility; it takes SystemUiFlags as well.</summary>
	public readonly struct StatusBarVisibility : IEquatable<StatusBarVisibility>
	{
		readonly SystemUiFlags _flags;

		StatusBarVisibility(SystemUiFlags flags)
		{
			_flags = flags;
		}

		public static StatusBarVisibility Visible => new StatusBarVisibility(SystemUiFlags.Visible);

		public static implicit operator StatusBarVisibility(SystemUiFlags flags) => new StatusBarVisibility(flags);

		public static implicit operator SystemUiFlags(StatusBarVisibility visibility) => visibility._flags;

		public bool Equals(StatusBarVisibility other) => _flags == other._flags;

		public override bool Equals(object obj) => obj is StatusBarVisibility other && Equals(other);

		public override int GetHashCode() => (int)_flags;

		public override string ToString() => _flags.ToString();
	}

	public class View : Java.Lang.Object
	{
		readonly Binder _windowToken = new Binder();

		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public IViewParent Parent { get; internal set; }

		public ViewStates Visibility { get; set; }

		public StatusBarVisibility SystemUiVisibility { get; set; }

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public bool IsFocused { get; private set; }

		public int Width { get; internal set; }

		public int Height { get; internal set; }

		public Color BackgroundColor { get; private set; }

		public IBinder WindowToken => _windowToken;

#pragma warning disable 67
		/// <summary>No one taps the stand-in's views, so it is never raised.</summary>
		public event EventHandler Click;
#pragma warning restore 67

		/// <summary>
		/// Focus here only copies Focusable and never takes focus from another view, whereas on
		/// Android a window has at most one focused view.
		/// </summary>
		public bool RequestFocus()
		{
			IsFocused = Focusable;
			return IsFocused;
		}

		public bool RequestFocusFromTouch()
		{
			IsFocused = FocusableInTouchMode;
			return IsFocused;
		}

		public void SetBackgroundColor(Color color) => BackgroundColor = color;

		public virtual IInputConnection OnCreateInputConnection(EditorInfo outAttrs) => null;

		public virtual bool OnKeyPreIme(Keycode keyCode, KeyEvent e) => false;

		protected virtual void OnConfigurationChanged(Configuration newConfig)
		{
		}

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension(Width, Height);
		}

		/// <summary>
		/// Unlike Android, which sets the measured size and leaves Width and Height to layout, the
		/// stub writes the measured size straight into Width and Height.
		/// </summary>
		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			Width = measuredWidth;
			Height = measuredHeight;
		}

		/// <summary>Lays the view out at the given size, measuring it first.</summary>
		internal void Layout(int width, int height)
		{
			Width = width;
			Height = height;
			OnMeasure(width, height);
		}
	}

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> _children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount => _children.Count;

		public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

		public void AddView(View child)
		{
			// There is no check for an existing parent: Android throws when the child already has
			// one, while the stub adds it and repoints Parent, leaving it in the old parent's
			// list.
			_children.Add(child);
			child.Parent = this;
		}

		public void RemoveView(View view)
		{
			if (_children.Remove(view))
				view.Parent = null;
		}
	}

	public interface ISurfaceHolder : IJavaObject
	{
		Surface Surface { get; }

		void SetFixedSize(int width, int height);

		void AddCallback(ISurfaceHolderCallback callback);
	}

	public interface ISurfaceHolderCallback : IJavaObject
	{
		void SurfaceCreated(ISurfaceHolder holder);

		void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);

		void SurfaceDestroyed(ISurfaceHolder holder);
	}

	public class Surface : Java.Lang.Object
	{
		public bool IsValid { get; internal set; }
	}

	/// <summary>A view with a drawing surface that exists while its activity is resumed and not stopped.</summary>
	public class SurfaceView : View
	{
		readonly SurfaceHolder _holder = new SurfaceHolder();

		public SurfaceView(Context context) : base(context)
		{
		}

		public ISurfaceHolder Holder => _holder;

		internal void CreateSurface()
		{
			if (_holder.Surface.IsValid)
				return;
			var width = _holder.FixedWidth > 0 ? _holder.FixedWidth : StandInDevice.DisplayWidth;
			var height = _holder.FixedHeight > 0 ? _holder.FixedHeight : StandInDevice.DisplayHeight;
			Layout(width, height);
			_holder.Surface.IsValid = true;
			foreach (var callback in _holder.Callbacks)
				callback.SurfaceCreated(_holder);
			foreach (var callback in _holder.Callbacks)
				callback.SurfaceChanged(_holder, Android.Graphics.Format.Rgba8888, width, height);
		}

		internal void DestroySurface()
		{
			if (!_holder.Surface.IsValid)
				return;
			foreach (var callback in _holder.Callbacks)
				callback.SurfaceDestroyed(_holder);
			_holder.Surface.IsValid = false;
		}

		sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			public readonly List<ISurfaceHolderCallback> Callbacks = new List<ISurfaceHolderCallback>();

			public Surface Surface { get; } = new Surface();

			public int FixedWidth { get; private set; }

			public int FixedHeight { get; private set; }

			public void SetFixedSize(int width, int height)
			{
				FixedWidth = width;
				FixedHeight = height;
			}

			public void AddCallback(ISurfaceHolderCallback callback) => Callbacks.Add(callback);
		}
	}

	public enum WindowFeatures
	{
		NoTitle = 1,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
		Fullscreen = 0x400,
		ShowWallpaper = 0x100000,
	}

	public enum LayoutInDisplayCutoutMode
	{
		Default = 0,
		ShortEdges = 1,
	}

	public class WindowManagerLayoutParams : Java.Lang.Object
	{
		public LayoutInDisplayCutoutMode LayoutInDisplayCutoutMode { get; set; }
	}

	/// <summary>A window the size of the stand-in display; its decor view (a ViewGroup) holds the
	/// content view as child 0.</summary>
	public class Window : Java.Lang.Object
	{
		readonly Dictionary<int, View> _views = new Dictionary<int, View>();

		public Window(Context context)
		{
			Context = context;
			DecorView = new ViewGroup(context) { Width = StandInDevice.DisplayWidth, Height = StandInDevice.DisplayHeight };
		}

		public Context Context { get; }

		public View DecorView { get; }

		public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

		public WindowManagerFlags Flags { get; private set; }

		public bool RequestFeature(WindowFeatures featureId) => true;

		public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

		public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);

		public void SetLayout(int width, int height)
		{
			DecorView.Width = width;
			DecorView.Height = height;
		}

		internal void SetContent(View view)
		{
			var decor = (ViewGroup)DecorView;
			while (decor.ChildCount > 0)
				decor.RemoveView(decor.GetChildAt(0));
			decor.AddView(view);
		}

		internal T FindViewById<T>(int id) where T : View
		{
			lock (_views)
			{
				// Unlike Android, which searches the view tree and returns null for an unknown id,
				// any id here gets a new view of type T, kept for later calls with that id.
				if (!_views.TryGetValue(id, out var view))
					_views[id] = view = (View)Activator.CreateInstance(typeof(T), Context);
				return view as T;
			}
		}
	}

	public enum SurfaceOrientation
	{
		Rotation0 = 0,
		Rotation90 = 1,
		Rotation180 = 2,
		Rotation270 = 3,
	}

	/// <summary>The stand-in display: 1920x1080, turned to landscape (Rotation90).</summary>
	public class Display : Java.Lang.Object
	{
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation90;

		public void GetRealSize(Point outSize)
		{
			outSize.X = StandInDevice.DisplayWidth;
			outSize.Y = StandInDevice.DisplayHeight;
		}

		public void GetSize(Point outSize) => GetRealSize(outSize);

		public void GetMetrics(DisplayMetrics outMetrics)
		{
			outMetrics.SetToDefaults();
		}
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	internal sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}

	public enum Keycode
	{
		Unknown = 0,
		Home = 3,
		Back = 4,
		Call = 5,
		Endcall = 6,
		VolumeUp = 24,
		VolumeDown = 25,
		Enter = 66,
		Del = 67,
		Menu = 82,
		Search = 84,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
		Multiple = 2,
	}

	[Flags]
	public enum KeyEventFlags
	{
		FromSystem = 0x8,
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		/// <summary>A Multiple event that carries text, as a soft keyboard sends it.</summary>
		public KeyEvent(long time, string characters, int deviceId, KeyEventFlags flags)
		{
			Action = KeyEventActions.Multiple;
			KeyCode = Keycode.Unknown;
			Characters = characters;
			Flags = flags;
		}

		public KeyEventActions Action { get; }

		public Keycode KeyCode { get; }

		public KeyEventFlags Flags { get; }

		/// <summary>The character the key types, or 0; the host may set it for a printable key.</summary>
		public int UnicodeChar { get; set; }

		public string Characters { get; }
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly float _x;
		readonly float _y;

		MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y)
		{
			DownTime = downTime;
			EventTime = eventTime;
			Action = action;
			_x = x;
			_y = y;
		}

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
		{
			return new MotionEvent(downTime, eventTime, action, x, y);
		}

		public long DownTime { get; }

		public long EventTime { get; }

		public MotionEventActions Action { get; }

		public float GetX() => _x;

		public float GetY() => _y;
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum ImeFlags
	{
		NoExtractUi = 0x10000000,
	}

	public enum ImeAction
	{
		Done = 6,
	}

	public class EditorInfo : Java.Lang.Object
	{
		public ImeFlags ImeOptions { get; set; }

		public int InputType { get; set; }
	}

	public interface IInputConnection : IJavaObject
	{
	}

	[Flags]
	public enum ShowFlags
	{
		Forced = 2,
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
	}

	/// <summary>There is no soft keyboard; it only records whether one was asked for.</summary>
	public class InputMethodManager : Java.Lang.Object
	{
		/// <summary>
		/// Each call makes a new manager, so IsSoftInputShown is tracked per instance rather than
		/// shared as Android's system service is.
		/// </summary>
		public static InputMethodManager FromContext(Context context) => new InputMethodManager();

		public bool IsSoftInputShown { get; private set; }

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			IsSoftInputShown = true;
			return true;
		}

		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
		{
			var wasShown = IsSoftInputShown;
			IsSoftInputShown = false;
			return wasShown;
		}
	}
}
