/*
 * State names for Game174 toolbar items: default, uncollected and collected, followed by the
 * activate and change states, which are set apart from them.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
	public static class Game174ToolbarItemStates
	{
		public const string Default = "default";
		public const string Uncollected = "uncollected";
		public const string Collected = "collected";

		public const string Activate = "activate";
		public const string Change = "change";
	}
}
