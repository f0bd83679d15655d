/*
 * Holds colored lines on screen; LineBlinkAction walks it by position with Length and Get to
 * change alpha.
 */
using System.Collections.Generic;

namespace ReelEngine.GameComponents
{
	public interface ILinesNode
	{
		void Add(ColoringLine line);

		void Add(IEnumerable<ColoringLine> lines);

		ColoringLine Get(int index);

		ColoringLine GetByLineIndex(int index);

		void Remove(ColoringLine line);

		void Clear();

		int Length { get; }
	}
}
