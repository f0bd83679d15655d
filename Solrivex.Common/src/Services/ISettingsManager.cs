/*
 * Gives named settings stores and main sections, lists them, deletes sections and clears all
 * settings; KnownSettings holds two name constants.
 */
using System.Collections.Generic;
using Solrivex.Common.Settings;

namespace Solrivex.Common.Services
{
	public interface ISettingsManager
	{
		ISettingsStore GetSettingsStore(string name);

		ISettingsSection GetMainSection(string name);

		void DeleteMainSection(string name);

		void ClearSettings();

		IEnumerable<ISettingsStore> GetStores();

		IEnumerable<ISettingsSection> GetMainSections();
	}

	public static class KnownSettings
	{
		/// <summary>
		/// Each constant's value is the same text as its member name.
		/// </summary>
		public const string Downloads = "Downloads";
		public const string Authorization = "Authorization";
	}
}
