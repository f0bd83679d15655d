/*
 * Tile icon holding the child icons of the multi-feature banner, keyed by the plugin that made
 * each one. It occupies a tile of width 1 and height 2.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner.UI
{
	public class TileIconMultiFeatureLobbyBanner : TileIconBase
	{
		public IDictionary<ITileScrollPlugin, TileIconBase> ChildIcons { get; }

		public TileIconMultiFeatureLobbyBanner(IDictionary<ITileScrollPlugin, TileIconBase> childIcons)
		{
			Width = 1;
			Height = 2;
			ChildIcons = childIcons;
		}

		protected bool Equals(TileIconMultiFeatureLobbyBanner other)
		{
			if (!base.Equals(other))
				return false;

			if (ChildIcons == null && other.ChildIcons == null)
				return true;

			if (ChildIcons == null || other.ChildIcons == null)
				return false;

			// Equality needs equal base state and the same number of children, with each child of
			// this banner matching an equal child in the other, regardless of plugin keys or
			// order.
			return (ChildIcons.Count == other.ChildIcons.Count
				&& ChildIcons.Values.All(i => other.ChildIcons.Values.Any(i.Equals)));
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((TileIconMultiFeatureLobbyBanner)obj);
		}

		public override int GetHashCode()
		{
			var hash = base.GetHashCode();
			foreach (var tileIcon in ChildIcons.Values)
			{
				hash = hash * 397 ^ (tileIcon != null ? tileIcon.GetHashCode() : 0);
			}

			return hash;
		}
	}
}
