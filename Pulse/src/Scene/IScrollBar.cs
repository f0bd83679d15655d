/*
 * Scroll bar that is shown or hidden and sized from viewport versus content.
 */
namespace Pulse.Scene;

public interface IScrollBar
{
	void Show();

	void UpdateSize(Size viewPortSize, Size contentSize);

	void UpdatePosition(Vector2D contentPosition);

	void Hide();
}
