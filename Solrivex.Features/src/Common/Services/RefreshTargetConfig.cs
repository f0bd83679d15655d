/*
 * Records which refresh operation type applies to a target and under which refresh hints, and
 * offers shared hint lists for common cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Common.Services
{
	public class RefreshTargetConfig
	{
		public RefreshTargetConfig (string target, Type operationType, List<RefreshHint> hints)
		{
			Target = target;
			RefreshOperationType = operationType;
			RefreshHints = hints;
		}

		public string Target { get; set; }

		public Type RefreshOperationType { get; set; }

		public List<RefreshHint> RefreshHints { get; set; }

		/// <summary>
		/// Holds every RefreshHint value in ascending value order, as Enum.GetValues returns them.
		/// </summary>
		public static List<RefreshHint> AllHints { get; } = new List<RefreshHint> (((RefreshHint[])Enum.GetValues (typeof(RefreshHint))).Cast<RefreshHint> ());

		/// <summary>
		/// The same list as AllHints with Relogin left out. Every config built from one of these
		/// lists shares that List instance with every other config that uses it.
		/// </summary>
		public static List<RefreshHint> AllHintsExceptRelogin { get; } = new List<RefreshHint> (((RefreshHint[])Enum.GetValues (typeof(RefreshHint))).Cast<RefreshHint> ().Where (hint => hint != RefreshHint.Relogin));

		public static List<RefreshHint> BackToLobby { get; } = new List<RefreshHint> {RefreshHint.BackToLobby};

		public static List<RefreshHint> Relogin { get; } = new List<RefreshHint> {RefreshHint.Relogin};

		public static List<RefreshHint> Restore { get; } = new List<RefreshHint> {RefreshHint.Restore};
	}
}
