/*
 * Declares a callback type that receives an option's key and value together.
 */
namespace Mono.Options
{
	public delegate void OptionAction<TKey, TValue> (TKey key, TValue value);
}
