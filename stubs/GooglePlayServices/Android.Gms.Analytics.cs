// Plain stand-in for Google Analytics for Android (Android.Gms.Analytics and its hit builders),
// written from the callers in Solrivex.Android.Common: a tracker takes every hit and sends nothing.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		static readonly GoogleAnalytics Instance = new GoogleAnalytics();

		public static GoogleAnalytics GetInstance(Context context) => Instance;

		/// <summary>
		/// The tracking id is ignored; the real call makes a tracker bound to that id.
		/// </summary>
		public Tracker NewTracker(string trackingId) => new Tracker();
	}

	/// <summary>Nothing is sent.</summary>
	public class Tracker : Java.Lang.Object
	{
		/// <summary>
		/// The name is dropped, while the real tracker keeps it and adds it to the hits it sends
		/// afterwards.
		/// </summary>
		public void SetScreenName(string screenName)
		{
		}

		/// <summary>
		/// Drops the hit, unlike the real tracker, which sends it to Google Analytics.
		/// </summary>
		public void Send(IDictionary<string, string> hit)
		{
		}
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	/// <summary>Every builder gathers its fields into the hit that Build hands to the tracker.</summary>
	public abstract class HitBuilder : Java.Lang.Object
	{
		readonly Dictionary<string, string> _hit = new Dictionary<string, string>();

		protected void Set(string name, string value) => _hit[name] = value;

		public IDictionary<string, string> Build() => new Dictionary<string, string>(_hit);
	}

	public class AppViewBuilder : HitBuilder
	{
		public AppViewBuilder SetCustomDimension(int index, string dimension)
		{
			Set("cd" + index, dimension);
			return this;
		}
	}

	public class EventBuilder : HitBuilder
	{
		public EventBuilder SetCategory(string category)
		{
			Set("category", category);
			return this;
		}

		public EventBuilder SetAction(string action)
		{
			Set("action", action);
			return this;
		}

		public EventBuilder SetLabel(string label)
		{
			Set("label", label);
			return this;
		}

		public EventBuilder SetValue(long value)
		{
			Set("value", value.ToString());
			return this;
		}
	}

	public class TimingBuilder : HitBuilder
	{
		public TimingBuilder SetCategory(string category)
		{
			Set("category", category);
			return this;
		}

		public TimingBuilder SetVariable(string variable)
		{
			Set("variable", variable);
			return this;
		}

		public TimingBuilder SetLabel(string label)
		{
			Set("label", label);
			return this;
		}

		public TimingBuilder SetValue(long value)
		{
			Set("value", value.ToString());
			return this;
		}
	}

	public class ExceptionBuilder : HitBuilder
	{
		public ExceptionBuilder SetDescription(string description)
		{
			Set("description", description);
			return this;
		}
	}
}
