/*
 * Checks whether another icon can update this one, then applies it.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface IUpdateableScrollIcon
	{
		bool CanBeUpdated( IUpdateableScrollIcon updateCandidate );
		void UpdateFrom( IUpdateableScrollIcon updateCandidate );
	}
}
