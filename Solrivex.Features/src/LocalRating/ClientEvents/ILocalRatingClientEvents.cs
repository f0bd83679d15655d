/*
 * Tracks a rating survey being shown, closed finished or unfinished, or failing.
 */
namespace Solrivex.Features.LocalRating.ClientEvents
{
   public interface ILocalRatingClientEvents
   {
      void TrackDisplayed(string surveyId);
      void TrackClosed(bool finished, string surveyId);
      void TrackFailed(string error, string surveyId = null);
   }
}
