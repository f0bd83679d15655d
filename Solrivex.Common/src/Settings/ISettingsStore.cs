using System.Collections.Generic;

namespace Solrivex.Common.Settings
{
	/// <summary>
	/// Holds named sections, letting callers get, list, test for, add, remove or clear them.
	/// </summary>
	public interface ISettingsStore
	{
		string Name { get; }

		ISettingsSection GetSection(string name);

        IEnumerable<ISettingsSection> GetSections();

        bool SectionExists(string name);

        /// <summary>
        /// AddSection returns the new section, so callers can use it at once.
        /// </summary>
        ISettingsSection AddSection(string name);

        void RemoveSection(string name);

        void RemoveSectionSafe(string name);

        void Clear();
	}
}
