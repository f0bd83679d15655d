// Plain stand-in for Facebook's Android SDK sharing (Xamarin.Facebook.Share.Model and
// Xamarin.Facebook.Share.Widget), written from the callers in Facebook.Android. The builders
// keep what they are given; no share or game request screen can open, so CanShow answers false,
// and Show closes at once: the activity gets a cancelled result, which reaches the dialog's
// registered callback's OnCancel through the callback manager.
using System.Collections.Generic;
using Android.App;

namespace Xamarin.Facebook.Share.Model
{
	public sealed class ShareOpenGraphObject : Java.Lang.Object
	{
		ShareOpenGraphObject(Dictionary<string, object> values)
		{
			Values = values;
		}

		internal IReadOnlyDictionary<string, object> Values { get; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly Dictionary<string, object> _values = new Dictionary<string, object>();

			public Builder PutString(string key, string value) => Put(key, value);

			public Builder PutInt(string key, int value) => Put(key, value);

			public Builder PutLong(string key, long value) => Put(key, value);

			public Builder PutDouble(string key, double value) => Put(key, value);

			public Builder PutBoolean(string key, bool value) => Put(key, value);

			public ShareOpenGraphObject Build() => new ShareOpenGraphObject(new Dictionary<string, object>(_values));

			Builder Put(string key, object value)
			{
				_values[key] = value;
				return this;
			}
		}
	}

	public sealed class ShareOpenGraphAction : Java.Lang.Object
	{
		ShareOpenGraphAction(string actionType, Dictionary<string, object> values)
		{
			ActionType = actionType;
			Values = values;
		}

		internal string ActionType { get; }

		internal IReadOnlyDictionary<string, object> Values { get; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly Dictionary<string, object> _values = new Dictionary<string, object>();
			string _actionType;

			public Builder SetActionType(string actionType)
			{
				_actionType = actionType;
				return this;
			}

			public Builder PutBoolean(string key, bool value)
			{
				_values[key] = value;
				return this;
			}

			public Builder PutObject(string key, ShareOpenGraphObject value)
			{
				_values[key] = value;
				return this;
			}

			public ShareOpenGraphAction Build() => new ShareOpenGraphAction(_actionType, new Dictionary<string, object>(_values));
		}
	}

	public sealed class ShareOpenGraphContent : Java.Lang.Object
	{
		ShareOpenGraphContent(ShareOpenGraphAction action, string previewPropertyName)
		{
			Action = action;
			PreviewPropertyName = previewPropertyName;
		}

		internal ShareOpenGraphAction Action { get; }

		internal string PreviewPropertyName { get; }

		public sealed class Builder : Java.Lang.Object
		{
			ShareOpenGraphAction _action;
			string _previewPropertyName;

			public Builder SetAction(ShareOpenGraphAction action)
			{
				_action = action;
				return this;
			}

			public Builder SetPreviewPropertyName(string previewPropertyName)
			{
				_previewPropertyName = previewPropertyName;
				return this;
			}

			public ShareOpenGraphContent Build() => new ShareOpenGraphContent(_action, _previewPropertyName);
		}
	}

	public sealed class ShareLinkContent : Java.Lang.Object
	{
		ShareLinkContent(global::Android.Net.Uri contentUrl)
		{
			ContentUrl = contentUrl;
		}

		internal global::Android.Net.Uri ContentUrl { get; }

		public sealed class Builder : Java.Lang.Object
		{
			global::Android.Net.Uri _contentUrl;

			public Builder SetContentUrl(global::Android.Net.Uri contentUrl)
			{
				_contentUrl = contentUrl;
				return this;
			}

			public ShareLinkContent Build() => new ShareLinkContent(_contentUrl);
		}
	}

	public sealed class GameRequestContent : Java.Lang.Object
	{
		GameRequestContent(string message, List<string> recipients)
		{
			Message = message;
			Recipients = recipients;
		}

		internal string Message { get; }

		internal IReadOnlyList<string> Recipients { get; }

		public sealed class Builder : Java.Lang.Object
		{
			string _message;
			List<string> _recipients = new List<string>();

			public Builder SetMessage(string message)
			{
				_message = message;
				return this;
			}

			public Builder SetRecipients(IList<string> recipients)
			{
				// Passing null throws ArgumentNullException from the list copy in this stub,
				// whereas the Facebook SDK builder keeps the list it is given.
				_recipients = new List<string>(recipients);
				return this;
			}

			public GameRequestContent Build() => new GameRequestContent(_message, _recipients);
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	public class ShareDialog : Java.Lang.Object
	{
		public enum Mode
		{
			Web,
		}

		readonly Activity _activity;

		public ShareDialog(Activity activity)
		{
			_activity = activity;
		}

		public static bool CanShow(Java.Lang.Class contentType) => false;

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
		{
			CallbackManagerFactory.Register(callbackManager, CallbackManagerFactory.ShareRequestCode, callback);
		}

		public void Show(Java.Lang.Object content)
		{
			_activity.PerformActivityResult(CallbackManagerFactory.ShareRequestCode, Result.Canceled, null);
		}

		/// <summary>
		/// The mode is ignored in this stub, so this does the same as Show(content); in the
		/// Facebook SDK the mode chooses how the dialog opens, and Mode there also has Automatic,
		/// Native and Feed.
		/// </summary>
		public void Show(Java.Lang.Object content, Mode mode)
		{
			Show(content);
		}
	}

	public class GameRequestDialog : Java.Lang.Object
	{
		readonly Activity _activity;

		public GameRequestDialog(Activity activity)
		{
			_activity = activity;
		}

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
		{
			CallbackManagerFactory.Register(callbackManager, CallbackManagerFactory.GameRequestCode, callback);
		}

		public void Show(Java.Lang.Object content)
		{
			_activity.PerformActivityResult(CallbackManagerFactory.GameRequestCode, global::Android.App.Result.Canceled, null);
		}

		/// <summary>
		/// Nothing fills this result in the stub, so RequestId stays null and RequestRecipients
		/// stays empty; in the Facebook SDK they hold the sent request's id and its recipients.
		/// </summary>
		public sealed class Result : Java.Lang.Object
		{
			public string RequestId { get; }

			public IList<string> RequestRecipients { get; } = new List<string>();
		}
	}
}
