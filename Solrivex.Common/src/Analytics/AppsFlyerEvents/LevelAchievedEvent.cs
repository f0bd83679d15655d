/*
 * AppsFlyer event named "levelAchieved" that adds the reached level under the key "level" to
 * _values.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class LevelAchievedEvent : AppsFlyerEvent
    {
        public LevelAchievedEvent(int level)
            : base("levelAchieved")
        {
            _values.Add("level", level);
        }
    }
}
