/*
 * Creates colored lines and polyline data for numbered paylines or for rectangles, and reports how
 * many lines exist.
 */
using Pulse.Graphics;

namespace ReelEngine.GameComponents
{
	public interface ILinesModel
	{
		ColoringLine GetLine(int lineIndex);

		PolylineData GetLineData(int lineIndex);

		int LinesCount { get; }

		ColoringLine GetRectangle(int x, int y, int width, int height);

		PolylineData GetRectangleData(int x, int y, int width, int height);
	}
}
