/*
 * Turns the app's dotted version string into one integer: major times 10000, plus minor times 100,
 * plus patch. It returns 0 when the version is null; when a part fails to parse, the exception is
 * swallowed and the sum built so far is returned.
 */
using System;
using System.Dynamic;
using Solrivex.Common.Services;

namespace Solrivex.Common
{
    public static class DeviceInfoEx
    {
        public static int GetAppVersion(this IApplicationInfo info)
        {
            int appVersion = 0;
            if (info.AppVersion != null)
            {
                try
                {
                    string[] splittedVersion = info.AppVersion.Split('.');
                    appVersion = Convert.ToInt32(splittedVersion[0])*10000;
                    appVersion = splittedVersion.Length > 1 ? appVersion + Convert.ToInt32(splittedVersion[1])*100 : appVersion;
                    appVersion = splittedVersion.Length > 2 ? appVersion + Convert.ToInt32(splittedVersion[2]) : appVersion;
                }
                catch(Exception e)
                {

                }
            }
            return appVersion;
        }
    }
}
