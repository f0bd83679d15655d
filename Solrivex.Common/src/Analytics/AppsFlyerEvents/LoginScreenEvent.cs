/*
 * An AppsFlyer event whose name, passed to the base constructor, is login_screen.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class LoginScreenEvent : AppsFlyerEvent
    {
        public LoginScreenEvent()
            : base("login_screen")
        {
        }
    }
}
