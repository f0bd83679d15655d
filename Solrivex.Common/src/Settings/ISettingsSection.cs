/*
 * A named key-value store that also hands out a section editor.
 */
namespace Solrivex.Common.Settings
{
	public interface ISettingsSection: IKeyValueStore
    {
		string Name { get; }

		ISectionEditor GetEditor();
	}
}
