/*
 * A tile icon view bound to a GameIconModel and updatable from another icon.
 */
using Pulse;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITileGameIconView : IUpdateableScrollIcon
	{
		void SetData( GameIconModel model );
		Size GetSize( string sizeType );
		GameIconModel GameModel { get; }
	}
}
