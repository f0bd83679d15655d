/*
 * Personal offer layouts: one payment option, or several with or without scrolling, each with a
 * snake_case label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.Services
{
   public enum DisplayType
   {
      [Description("single_option")]
      SingleOption,
      [Description("multi_option_with_scroll")]
      MultiOptionWithScroll,
      [Description("multi_option_without_scroll")]
      MultiOptionWithoutScroll,
   }
}
