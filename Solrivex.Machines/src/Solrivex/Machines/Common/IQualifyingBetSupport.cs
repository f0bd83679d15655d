using System.Threading.Tasks;

namespace Solrivex.Machines.Common
{
    public interface IQualifyingBetSupport
    {
        string QbFeatureName { get; }
        bool QbInCoins { get; }
        // We have this exact method, because in most of cases we need to check
        // FeatureQualifyingBets value not only on IsNullOrEmpty, but also
        // it can be <= zero, so same check copy pasted multiple times across
        // all features. And IsEnabled used in combination with GetQb() or 
        // FeatureQualifyingBets[FeatureName] in most of the times. So, to make it usable
        // different approach here is required. 
        //
        // As a result we need to know convenient way to check is some feature enabled
        // (and to check do we need to do this by Qb) and to get this Qb)
        bool IsEnabled();

        double GetQb();

        double GetQbMultiplier();

        bool IsBetToastsNeeded();
        
        int UnqualifiedBetToastInterval { get; }
        int NotMaxBetToastInterval { get; }
        
        void ShowUnqualifiedBetToast();
        void ShowNotMaxBetToast();
        
        void DisableIndicator();
        void EnableIndicator();

        void SetTotalQb(double qb);
        
        Task RefreshQb();
    }
}
