/*
 * Gives scene node lists for each icon index in static, blurred and animated forms, with the range
 * and presence of static ids; disposable.
 */
using System;
using System.Collections.Generic;

using Pulse.Scene;

namespace ReelEngine.GameComponents
{
	public interface IIconModel : IDisposable
	{
		int MinStaticIconId						{ get; }
		int MaxStaticIconId						{ get; }
		bool HasStaticIcon(int iconId);
		List<Node> GetStaticIcon(int iconIndex);
		List<Node> GetBluredStaticIcon(int iconIndex);
		List<Node> GetAnimIcon(int iconIndex);
		List<Node> GetBluredAnimIcon(int iconIndex);
		void UpdateIconModel();
	}
}
