/*
 * Holds two string constants naming CRM info actions.
 */
namespace Solrivex.Features.CrmInfo
{
    public class CrmInfoConstants
    {
        public const string InfoAction = "crmInfo.action";
        public const string InfoEndAction = "crmInfoEnd.action";
    }
}
