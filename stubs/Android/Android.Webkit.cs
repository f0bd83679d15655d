// Plain stand-in for Android.Webkit and Android.Widget (Mono.Android) so the parts run without a
// device: a web view keeps its settings, clients and the last URL it was asked to load, but loads
// nothing and calls no client back; remote views draw nothing and keep what is set on them.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute
	{
	}

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool MediaPlaybackRequiresUserGesture { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
	}

	public interface IWebResourceRequest : IJavaObject
	{
		bool IsForMainFrame { get; }
	}

	public class WebResourceResponse : Java.Lang.Object
	{
		public int StatusCode { get; set; }
	}

	public class WebView : View
	{
		public WebView(Context context) : base(context)
		{
		}

		public WebSettings Settings { get; } = new WebSettings();

		public WebViewClient WebViewClient { get; private set; }

		public WebChromeClient WebChromeClient { get; private set; }

		public string Url { get; private set; }

		public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

		public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

		public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
		{
		}

		public void LoadUrl(string url) => Url = url;
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnLoadResource(WebView view, string url)
		{
		}

		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
		{
		}

		public virtual void OnPageFinished(WebView view, string url)
		{
		}

		public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
		{
		}

		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public interface ICustomViewCallback : IJavaObject
		{
		}

		public virtual Bitmap DefaultVideoPoster => null;

		public virtual void OnShowCustomView(View view, ICustomViewCallback callback)
		{
		}

		public virtual void OnShowCustomView(View view, ScreenOrientation requestedOrientation, ICustomViewCallback callback)
		{
		}

		public virtual void OnHideCustomView()
		{
		}
	}
}

namespace Android.Widget
{
	public class ImageButton : View
	{
		public ImageButton(Context context) : base(context)
		{
		}
	}

	/// <summary>
	/// Nothing is drawn; the layout, and the texts and nested views set on the
	/// layout's views (by view id) are kept, as a device keeps them until it applies them.
	/// </summary>
	public class RemoteViews : Java.Lang.Object
	{
		public RemoteViews(string packageName, int layoutId)
		{
			LayoutId = layoutId;
		}

		public int LayoutId { get; }

		public System.Collections.Generic.Dictionary<int, string> Texts { get; } = new System.Collections.Generic.Dictionary<int, string>();

		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RemoteViews>> Children { get; } =
			new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RemoteViews>>();

		public void AddView(int viewId, RemoteViews nestedView)
		{
			if (!Children.TryGetValue(viewId, out var children))
				Children[viewId] = children = new System.Collections.Generic.List<RemoteViews>();
			children.Add(nestedView);
		}

		public void RemoveAllViews(int viewId)
		{
			Children.Remove(viewId);
		}

		public void SetTextViewText(int viewId, string text)
		{
			Texts[viewId] = text;
		}

		public void SetTextColor(int viewId, Color color)
		{
		}

		public void SetTextViewTextSize(int viewId, int units, float size)
		{
		}

		public void SetImageViewResource(int viewId, int srcId)
		{
		}

		public void SetImageViewBitmap(int viewId, Bitmap bitmap)
		{
		}
	}
}
