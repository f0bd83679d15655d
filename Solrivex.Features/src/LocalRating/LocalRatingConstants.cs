/*
 * Holds the string keys for the local rating feature: one action name and four type names, stars,
 * recommend, improve and end.
 */
namespace Solrivex.Features.LocalRating
{
   public static class LocalRatingConstants
   {
      public static class Actions
      {
         public const string LocalRating = "local_rating";
      }

      public static class Types
      {
         public const string Stars = "stars";
         public const string Recommend = "recommend";
         public const string Improve = "improve";
         public const string End = "end";
      }
   }
}
