/*
 * Keeps a local play balance for the standalone test engine and saves it to a file after every
 * change. Init loads the balance through FileUtils, passing a separate time file name and the
 * starting value of 10000. Spin results, bonuses, ads and purchases then adjust it.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using SlotTestEngine.Utils;

namespace SlotTestEngine.services
{
    public class StandaloneBalanceHandler
    {
        public const double BuyBalance = 10000;

        private readonly FileUtils _fileUtils;
        private readonly ILocalFileSystem _localFileSystem;

        private readonly string filenameBalance = "balanceTemp.txt";
        private readonly string filenameBalanceTime = "balanceTime.txt";
        private readonly double initialBalance = 10000;

        private double _currentBalance = 10000;

        public StandaloneBalanceHandler(FileUtils fileUtils, ILocalFileSystem localFileSystem)
        {
            _fileUtils = fileUtils;
            _localFileSystem = localFileSystem;
        }

        public double CurrentBalance
        {
            get { return _currentBalance; }
        }

        public void BonusFinished(BonusInfo result, double currentBet)
        {
            // Scales the bonus win from the bonus's own bet to the current bet: a win of 500 on a
            // bet of 100, with a current bet of 20, becomes 100. The scaled values are written
            // back into the bonus.
            double? totalWinAfter100LinesGame = result.Result.TotalWin/result.Result.Bet*currentBet;
            result.Result.Bet = currentBet;
            result.Result.TotalWin = totalWinAfter100LinesGame;
            _currentBalance += totalWinAfter100LinesGame.Value;
            _fileUtils.SaveBalance(_localFileSystem, _currentBalance, filenameBalance);
        }

        public void Init()
        {
            _currentBalance = _fileUtils.GetBalance(_localFileSystem, filenameBalanceTime, filenameBalance,
                initialBalance);
        }

        public void UpdateBalanceAfterResponse(SpinResponse currentResponse)
        {
            _currentBalance += currentResponse.TotalWin - currentResponse.TotalLost;
            _fileUtils.SaveBalance(_localFileSystem, _currentBalance, filenameBalance);
        }

        public void FinishAds()
        {
            _currentBalance += 1000;
            _fileUtils.SaveBalance(_localFileSystem, _currentBalance, filenameBalance);
        }

        public void FinishPurchase()
        {
            // A negative balance is replaced by the purchase amount instead of added to, so buying
            // at -300 gives 10000 and buying at 200 gives 10200.
            if (_currentBalance < 0)
            {
                _currentBalance = BuyBalance;
            }
            else
            {
                _currentBalance += BuyBalance;
            }
            
            _fileUtils.SaveBalance(_localFileSystem, _currentBalance, filenameBalance);
        }
    }
}
