/*
 * Marks objects that expose a Priority level, ranked High, Medium, Low.
 */
namespace Solrivex.Common.Services
{
	public interface IPrioritized
	{
		Priority Priority { get; }
	}

	/// <summary>
	/// Higher numbers mean higher priority (High 2 &gt; Medium 1 &gt; Low 0), so numeric comparison
	/// orders by priority.
	/// </summary>
	public enum Priority
	{
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
