/*
 * Lists whether an option takes no value, an optional value or a required one.
 */
namespace Mono.Options
{
	public enum OptionValueType {
		None,
		Optional,
		Required
	}
}
