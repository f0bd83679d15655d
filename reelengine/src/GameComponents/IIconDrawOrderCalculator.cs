using Pulse.Scene;

namespace ReelEngine.GameComponents
{
	/// <summary>
	/// Works out the draw order of an icon node from its draw id, reel and line.
	/// </summary>
	public interface IIconDrawOrderCalculator
	{
		int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex);
		/// <summary>
		/// Return draw order for icon that should be drawn over the top icon.
		/// </summary>
		int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex);
	}
}
