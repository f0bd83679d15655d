/*
 * A container of icon entries with a count and an orientation flag.
 */
namespace ReelEngine.GameComponents
{
	public interface IIconsNode
	{
		void Add(IconsInfo icon);

		void Remove(IconsInfo icon);

		void Clear();

		void ClearDescriptions();

		int Length { get; }

		bool IsVerticalOrientation { get; set; }
	}
}
