/*
 * Declares two hooks that build extra custom properties from a bonus response, one for the bonus
 * start and one for bonus updates.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Interface
{
    public interface IBonusCustomPropertiesComponent
    {
        Dictionary<string, object> GetCustomPropertiesOnUpdate(IBonusResponse bonusResponse);
        Dictionary<string, object> GetCustomPropertiesOnStart(IBonusResponse bonusResponse);
    }
}
