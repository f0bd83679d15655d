/*
 * Binds named scene nodes to fields, throwing when any lookup fails.
 */
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node
{
	/// <summary>
	/// Searches start under earlier found parents, so keep this order.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;
		
		_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
		if (_modes == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
		}
		
		_lamps = _modes.BfSearch<Pulse.Scene.Node>("lamps");
		if (_lamps == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lamps");
		}
		
		_spinBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("spinBtn");
		if (_spinBtn == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinBtn");
		}
		
		_priceStates = _spinBtn.BfSearch<Pulse.Scene.Node>("PriceStates");
		if (_priceStates == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceStates");
		}
		
		_oldSpinsContainer = _priceStates.BfSearch<Pulse.Scene.Node>("oldSpinsContainer");
		if (_oldSpinsContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _oldSpinsContainer");
		}
		
		_freeSpinsTxt = _oldSpinsContainer.BfSearch<Pulse.Scene.BitmapTextNode>("FreeSpinsTxt");
		if (_freeSpinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _freeSpinsTxt");
		}
		
		_spinsTxt = _oldSpinsContainer.BfSearch<Pulse.Scene.BitmapTextNode>("SpinsTxt");
		if (_spinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinsTxt");
		}
		
		_priceContainer = _priceStates.BfSearch<Pulse.Scene.Node>("priceContainer");
		if (_priceContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceContainer");
		}
		
		_priceSpinTxt = _priceContainer.BfSearch<Pulse.Scene.BitmapTextNode>("PriceSpinTxt");
		if (_priceSpinTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceSpinTxt");
		}
		
		_spinsContainer = _priceStates.BfSearch<Pulse.Scene.Node>("spinsContainer");
		if (_spinsContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinsContainer");
		}
		
		_newSpinsTxt = _spinsContainer.BfSearch<Pulse.Scene.BitmapTextNode>("NewSpinsTxt");
		if (_newSpinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _newSpinsTxt");
		}
		
		_sectorWin = _modes.BfSearch<Pulse.Scene.Node>("sectorWin");
		if (_sectorWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorWin");
		}
		
		_fakeSectorValue = _sectorWin.BfSearch<Pulse.Scene.Node>("fakeSectorValue");
		if (_fakeSectorValue == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeSectorValue");
		}
		
		_normalWin = _fakeSectorValue.BfSearch<Pulse.Scene.Node>("NormalWin");
		if (_normalWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWin");
		}
		
		_normalWinjackpotTxt = _normalWin.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_normalWinjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinjackpotTxt");
		}
		
		_normalWinXPDuration = _normalWin.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_normalWinXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinXPDuration");
		}
		
		_normalWinXPDurationtimerText = _normalWinXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_normalWinXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinXPDurationtimerText");
		}
		
		_normalWincoinsTxt = _normalWin.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_normalWincoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWincoinsTxt");
		}
		
		_normalWinmultiplierTxt = _normalWin.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_normalWinmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinmultiplierTxt");
		}
		
		_redWin = _fakeSectorValue.BfSearch<Pulse.Scene.Node>("RedWin");
		if (_redWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWin");
		}
		
		_redWinjackpotTxt = _redWin.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_redWinjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinjackpotTxt");
		}
		
		_redWinXPDuration = _redWin.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_redWinXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinXPDuration");
		}
		
		_redWinXPDurationtimerText = _redWinXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_redWinXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinXPDurationtimerText");
		}
		
		_redWincoinsTxt = _redWin.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_redWincoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWincoinsTxt");
		}
		
		_redWinmultiplierTxt = _redWin.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_redWinmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinmultiplierTxt");
		}
		
		_fakeSector = _sectorWin.BfSearch<Pulse.Scene.Node>("fakeSector");
		if (_fakeSector == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeSector");
		}
		
		_innerWheel = _modes.BfSearch<Pulse.Scene.Node>("innerWheel");
		if (_innerWheel == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _innerWheel");
		}
		
		_sectors = _innerWheel.BfSearch<Pulse.Scene.Node>("sectors");
		if (_sectors == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectors");
		}
		
		_bonusWin_0_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_0_new");
		if (_bonusWin_0_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_new");
		}
		
		_bonusWin_0_newjackpotTxt = _bonusWin_0_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_0_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newjackpotTxt");
		}
		
		_bonusWin_0_newXPDuration = _bonusWin_0_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_0_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newXPDuration");
		}
		
		_bonusWin_0_newXPDurationtimerText = _bonusWin_0_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_0_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newXPDurationtimerText");
		}
		
		_bonusWin_0_newcoinsTxt = _bonusWin_0_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_0_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newcoinsTxt");
		}
		
		_bonusWin_0_newmultiplierTxt = _bonusWin_0_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_0_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newmultiplierTxt");
		}
		
		_bonusWin_15_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_15_new");
		if (_bonusWin_15_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_new");
		}
		
		_bonusWin_15_newjackpotTxt = _bonusWin_15_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_15_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newjackpotTxt");
		}
		
		_bonusWin_15_newXPDuration = _bonusWin_15_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_15_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newXPDuration");
		}
		
		_bonusWin_15_newXPDurationtimerText = _bonusWin_15_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_15_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newXPDurationtimerText");
		}
		
		_bonusWin_15_newcoinsTxt = _bonusWin_15_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_15_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newcoinsTxt");
		}
		
		_bonusWin_15_newmultiplierTxt = _bonusWin_15_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_15_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newmultiplierTxt");
		}
		
		_bonusWin_14_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_14_new");
		if (_bonusWin_14_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_new");
		}
		
		_bonusWin_14_newjackpotTxt = _bonusWin_14_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_14_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newjackpotTxt");
		}
		
		_bonusWin_14_newXPDuration = _bonusWin_14_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_14_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newXPDuration");
		}
		
		_bonusWin_14_newXPDurationtimerText = _bonusWin_14_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_14_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newXPDurationtimerText");
		}
		
		_bonusWin_14_newcoinsTxt = _bonusWin_14_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_14_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newcoinsTxt");
		}
		
		_bonusWin_14_newmultiplierTxt = _bonusWin_14_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_14_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newmultiplierTxt");
		}
		
		_bonusWin_13_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_13_new");
		if (_bonusWin_13_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_new");
		}
		
		_bonusWin_13_newjackpotTxt = _bonusWin_13_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_13_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newjackpotTxt");
		}
		
		_bonusWin_13_newXPDuration = _bonusWin_13_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_13_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newXPDuration");
		}
		
		_bonusWin_13_newXPDurationtimerText = _bonusWin_13_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_13_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newXPDurationtimerText");
		}
		
		_bonusWin_13_newcoinsTxt = _bonusWin_13_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_13_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newcoinsTxt");
		}
		
		_bonusWin_13_newmultiplierTxt = _bonusWin_13_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_13_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newmultiplierTxt");
		}
		
		_bonusWin_12_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_12_new");
		if (_bonusWin_12_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_new");
		}
		
		_bonusWin_12_newjackpotTxt = _bonusWin_12_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_12_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newjackpotTxt");
		}
		
		_bonusWin_12_newXPDuration = _bonusWin_12_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_12_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newXPDuration");
		}
		
		_bonusWin_12_newXPDurationtimerText = _bonusWin_12_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_12_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newXPDurationtimerText");
		}
		
		_bonusWin_12_newcoinsTxt = _bonusWin_12_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_12_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newcoinsTxt");
		}
		
		_bonusWin_12_newmultiplierTxt = _bonusWin_12_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_12_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newmultiplierTxt");
		}
		
		_bonusWin_11_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_11_new");
		if (_bonusWin_11_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_new");
		}
		
		_bonusWin_11_newjackpotTxt = _bonusWin_11_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_11_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newjackpotTxt");
		}
		
		_bonusWin_11_newXPDuration = _bonusWin_11_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_11_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newXPDuration");
		}
		
		_bonusWin_11_newXPDurationtimerText = _bonusWin_11_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_11_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newXPDurationtimerText");
		}
		
		_bonusWin_11_newcoinsTxt = _bonusWin_11_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_11_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newcoinsTxt");
		}
		
		_bonusWin_11_newmultiplierTxt = _bonusWin_11_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_11_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newmultiplierTxt");
		}
		
		_bonusWin_10_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_10_new");
		if (_bonusWin_10_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_new");
		}
		
		_bonusWin_10_newjackpotTxt = _bonusWin_10_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_10_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newjackpotTxt");
		}
		
		_bonusWin_10_newXPDuration = _bonusWin_10_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_10_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newXPDuration");
		}
		
		_bonusWin_10_newXPDurationtimerText = _bonusWin_10_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_10_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newXPDurationtimerText");
		}
		
		_bonusWin_10_newcoinsTxt = _bonusWin_10_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_10_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newcoinsTxt");
		}
		
		_bonusWin_10_newmultiplierTxt = _bonusWin_10_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_10_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newmultiplierTxt");
		}
		
		_bonusWin_9_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_9_new");
		if (_bonusWin_9_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_new");
		}
		
		_bonusWin_9_newjackpotTxt = _bonusWin_9_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_9_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newjackpotTxt");
		}
		
		_bonusWin_9_newXPDuration = _bonusWin_9_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_9_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newXPDuration");
		}
		
		_bonusWin_9_newXPDurationtimerText = _bonusWin_9_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_9_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newXPDurationtimerText");
		}
		
		_bonusWin_9_newcoinsTxt = _bonusWin_9_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_9_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newcoinsTxt");
		}
		
		_bonusWin_9_newmultiplierTxt = _bonusWin_9_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_9_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newmultiplierTxt");
		}
		
		_bonusWin_8_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_8_new");
		if (_bonusWin_8_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_new");
		}
		
		_bonusWin_8_newjackpotTxt = _bonusWin_8_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_8_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newjackpotTxt");
		}
		
		_bonusWin_8_newXPDuration = _bonusWin_8_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_8_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newXPDuration");
		}
		
		_bonusWin_8_newXPDurationtimerText = _bonusWin_8_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_8_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newXPDurationtimerText");
		}
		
		_bonusWin_8_newcoinsTxt = _bonusWin_8_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_8_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newcoinsTxt");
		}
		
		_bonusWin_8_newmultiplierTxt = _bonusWin_8_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_8_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newmultiplierTxt");
		}
		
		_bonusWin_7_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_7_new");
		if (_bonusWin_7_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_new");
		}
		
		_bonusWin_7_newjackpotTxt = _bonusWin_7_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_7_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newjackpotTxt");
		}
		
		_bonusWin_7_newXPDuration = _bonusWin_7_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_7_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newXPDuration");
		}
		
		_bonusWin_7_newXPDurationtimerText = _bonusWin_7_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_7_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newXPDurationtimerText");
		}
		
		_bonusWin_7_newcoinsTxt = _bonusWin_7_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_7_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newcoinsTxt");
		}
		
		_bonusWin_7_newmultiplierTxt = _bonusWin_7_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_7_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newmultiplierTxt");
		}
		
		_bonusWin_6_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_6_new");
		if (_bonusWin_6_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_new");
		}
		
		_bonusWin_6_newjackpotTxt = _bonusWin_6_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_6_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newjackpotTxt");
		}
		
		_bonusWin_6_newXPDuration = _bonusWin_6_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_6_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newXPDuration");
		}
		
		_bonusWin_6_newXPDurationtimerText = _bonusWin_6_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_6_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newXPDurationtimerText");
		}
		
		_bonusWin_6_newcoinsTxt = _bonusWin_6_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_6_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newcoinsTxt");
		}
		
		_bonusWin_6_newmultiplierTxt = _bonusWin_6_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_6_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newmultiplierTxt");
		}
		
		_bonusWin_5_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_5_new");
		if (_bonusWin_5_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_new");
		}
		
		_bonusWin_5_newjackpotTxt = _bonusWin_5_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_5_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newjackpotTxt");
		}
		
		_bonusWin_5_newXPDuration = _bonusWin_5_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_5_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newXPDuration");
		}
		
		_bonusWin_5_newXPDurationtimerText = _bonusWin_5_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_5_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newXPDurationtimerText");
		}
		
		_bonusWin_5_newcoinsTxt = _bonusWin_5_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_5_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newcoinsTxt");
		}
		
		_bonusWin_5_newmultiplierTxt = _bonusWin_5_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_5_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newmultiplierTxt");
		}
		
		_bonusWin_4_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_4_new");
		if (_bonusWin_4_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_new");
		}
		
		_bonusWin_4_newjackpotTxt = _bonusWin_4_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_4_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newjackpotTxt");
		}
		
		_bonusWin_4_newXPDuration = _bonusWin_4_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_4_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newXPDuration");
		}
		
		_bonusWin_4_newXPDurationtimerText = _bonusWin_4_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_4_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newXPDurationtimerText");
		}
		
		_bonusWin_4_newcoinsTxt = _bonusWin_4_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_4_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newcoinsTxt");
		}
		
		_bonusWin_4_newmultiplierTxt = _bonusWin_4_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_4_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newmultiplierTxt");
		}
		
		_bonusWin_3_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_3_new");
		if (_bonusWin_3_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_new");
		}
		
		_bonusWin_3_newjackpotTxt = _bonusWin_3_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_3_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newjackpotTxt");
		}
		
		_bonusWin_3_newXPDuration = _bonusWin_3_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_3_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newXPDuration");
		}
		
		_bonusWin_3_newXPDurationtimerText = _bonusWin_3_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_3_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newXPDurationtimerText");
		}
		
		_bonusWin_3_newcoinsTxt = _bonusWin_3_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_3_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newcoinsTxt");
		}
		
		_bonusWin_3_newmultiplierTxt = _bonusWin_3_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_3_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newmultiplierTxt");
		}
		
		_bonusWin_2_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_2_new");
		if (_bonusWin_2_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_new");
		}
		
		_bonusWin_2_newjackpotTxt = _bonusWin_2_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_2_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newjackpotTxt");
		}
		
		_bonusWin_2_newXPDuration = _bonusWin_2_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_2_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newXPDuration");
		}
		
		_bonusWin_2_newXPDurationtimerText = _bonusWin_2_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_2_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newXPDurationtimerText");
		}
		
		_bonusWin_2_newcoinsTxt = _bonusWin_2_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_2_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newcoinsTxt");
		}
		
		_bonusWin_2_newmultiplierTxt = _bonusWin_2_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_2_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newmultiplierTxt");
		}
		
		_bonusWin_1_new = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_1_new");
		if (_bonusWin_1_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_new");
		}
		
		_bonusWin_1_newjackpotTxt = _bonusWin_1_new.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_1_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newjackpotTxt");
		}
		
		_bonusWin_1_newXPDuration = _bonusWin_1_new.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_1_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newXPDuration");
		}
		
		_bonusWin_1_newXPDurationtimerText = _bonusWin_1_newXPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_1_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newXPDurationtimerText");
		}
		
		_bonusWin_1_newcoinsTxt = _bonusWin_1_new.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_1_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newcoinsTxt");
		}
		
		_bonusWin_1_newmultiplierTxt = _bonusWin_1_new.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_1_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newmultiplierTxt");
		}
		
		_bonusWin_0 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_0");
		if (_bonusWin_0 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0");
		}
		
		_bonusWin_0jackpotTxt = _bonusWin_0.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_0jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0jackpotTxt");
		}
		
		_bonusWin_0XPDuration = _bonusWin_0.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_0XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0XPDuration");
		}
		
		_bonusWin_0XPDurationtimerText = _bonusWin_0XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_0XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0XPDurationtimerText");
		}
		
		_bonusWin_0coinsTxt = _bonusWin_0.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_0coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0coinsTxt");
		}
		
		_bonusWin_0multiplierTxt = _bonusWin_0.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_0multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0multiplierTxt");
		}
		
		_bonusWin_15 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_15");
		if (_bonusWin_15 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15");
		}
		
		_bonusWin_15jackpotTxt = _bonusWin_15.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_15jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15jackpotTxt");
		}
		
		_bonusWin_15XPDuration = _bonusWin_15.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_15XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15XPDuration");
		}
		
		_bonusWin_15XPDurationtimerText = _bonusWin_15XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_15XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15XPDurationtimerText");
		}
		
		_bonusWin_15coinsTxt = _bonusWin_15.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_15coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15coinsTxt");
		}
		
		_bonusWin_15multiplierTxt = _bonusWin_15.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_15multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15multiplierTxt");
		}
		
		_bonusWin_14 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_14");
		if (_bonusWin_14 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14");
		}
		
		_bonusWin_14jackpotTxt = _bonusWin_14.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_14jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14jackpotTxt");
		}
		
		_bonusWin_14XPDuration = _bonusWin_14.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_14XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14XPDuration");
		}
		
		_bonusWin_14XPDurationtimerText = _bonusWin_14XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_14XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14XPDurationtimerText");
		}
		
		_bonusWin_14coinsTxt = _bonusWin_14.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_14coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14coinsTxt");
		}
		
		_bonusWin_14multiplierTxt = _bonusWin_14.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_14multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14multiplierTxt");
		}
		
		_bonusWin_13 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_13");
		if (_bonusWin_13 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13");
		}
		
		_bonusWin_13jackpotTxt = _bonusWin_13.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_13jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13jackpotTxt");
		}
		
		_bonusWin_13XPDuration = _bonusWin_13.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_13XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13XPDuration");
		}
		
		_bonusWin_13XPDurationtimerText = _bonusWin_13XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_13XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13XPDurationtimerText");
		}
		
		_bonusWin_13coinsTxt = _bonusWin_13.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_13coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13coinsTxt");
		}
		
		_bonusWin_13multiplierTxt = _bonusWin_13.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_13multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13multiplierTxt");
		}
		
		_bonusWin_12 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_12");
		if (_bonusWin_12 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12");
		}
		
		_bonusWin_12jackpotTxt = _bonusWin_12.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_12jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12jackpotTxt");
		}
		
		_bonusWin_12XPDuration = _bonusWin_12.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_12XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12XPDuration");
		}
		
		_bonusWin_12XPDurationtimerText = _bonusWin_12XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_12XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12XPDurationtimerText");
		}
		
		_bonusWin_12coinsTxt = _bonusWin_12.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_12coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12coinsTxt");
		}
		
		_bonusWin_12multiplierTxt = _bonusWin_12.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_12multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12multiplierTxt");
		}
		
		_bonusWin_11 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_11");
		if (_bonusWin_11 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11");
		}
		
		_bonusWin_11jackpotTxt = _bonusWin_11.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_11jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11jackpotTxt");
		}
		
		_bonusWin_11XPDuration = _bonusWin_11.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_11XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11XPDuration");
		}
		
		_bonusWin_11XPDurationtimerText = _bonusWin_11XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_11XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11XPDurationtimerText");
		}
		
		_bonusWin_11coinsTxt = _bonusWin_11.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_11coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11coinsTxt");
		}
		
		_bonusWin_11multiplierTxt = _bonusWin_11.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_11multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11multiplierTxt");
		}
		
		_bonusWin_10 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_10");
		if (_bonusWin_10 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10");
		}
		
		_bonusWin_10jackpotTxt = _bonusWin_10.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_10jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10jackpotTxt");
		}
		
		_bonusWin_10XPDuration = _bonusWin_10.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_10XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10XPDuration");
		}
		
		_bonusWin_10XPDurationtimerText = _bonusWin_10XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_10XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10XPDurationtimerText");
		}
		
		_bonusWin_10coinsTxt = _bonusWin_10.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_10coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10coinsTxt");
		}
		
		_bonusWin_10multiplierTxt = _bonusWin_10.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_10multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10multiplierTxt");
		}
		
		_bonusWin_9 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_9");
		if (_bonusWin_9 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9");
		}
		
		_bonusWin_9jackpotTxt = _bonusWin_9.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_9jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9jackpotTxt");
		}
		
		_bonusWin_9XPDuration = _bonusWin_9.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_9XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9XPDuration");
		}
		
		_bonusWin_9XPDurationtimerText = _bonusWin_9XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_9XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9XPDurationtimerText");
		}
		
		_bonusWin_9coinsTxt = _bonusWin_9.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_9coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9coinsTxt");
		}
		
		_bonusWin_9multiplierTxt = _bonusWin_9.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_9multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9multiplierTxt");
		}
		
		_bonusWin_8 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_8");
		if (_bonusWin_8 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8");
		}
		
		_bonusWin_8jackpotTxt = _bonusWin_8.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_8jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8jackpotTxt");
		}
		
		_bonusWin_8XPDuration = _bonusWin_8.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_8XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8XPDuration");
		}
		
		_bonusWin_8XPDurationtimerText = _bonusWin_8XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_8XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8XPDurationtimerText");
		}
		
		_bonusWin_8coinsTxt = _bonusWin_8.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_8coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8coinsTxt");
		}
		
		_bonusWin_8multiplierTxt = _bonusWin_8.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_8multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8multiplierTxt");
		}
		
		_bonusWin_7 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_7");
		if (_bonusWin_7 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7");
		}
		
		_bonusWin_7jackpotTxt = _bonusWin_7.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_7jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7jackpotTxt");
		}
		
		_bonusWin_7XPDuration = _bonusWin_7.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_7XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7XPDuration");
		}
		
		_bonusWin_7XPDurationtimerText = _bonusWin_7XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_7XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7XPDurationtimerText");
		}
		
		_bonusWin_7coinsTxt = _bonusWin_7.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_7coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7coinsTxt");
		}
		
		_bonusWin_7multiplierTxt = _bonusWin_7.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_7multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7multiplierTxt");
		}
		
		_bonusWin_6 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_6");
		if (_bonusWin_6 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6");
		}
		
		_bonusWin_6jackpotTxt = _bonusWin_6.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_6jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6jackpotTxt");
		}
		
		_bonusWin_6XPDuration = _bonusWin_6.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_6XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6XPDuration");
		}
		
		_bonusWin_6XPDurationtimerText = _bonusWin_6XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_6XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6XPDurationtimerText");
		}
		
		_bonusWin_6coinsTxt = _bonusWin_6.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_6coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6coinsTxt");
		}
		
		_bonusWin_6multiplierTxt = _bonusWin_6.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_6multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6multiplierTxt");
		}
		
		_bonusWin_5 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_5");
		if (_bonusWin_5 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5");
		}
		
		_bonusWin_5jackpotTxt = _bonusWin_5.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_5jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5jackpotTxt");
		}
		
		_bonusWin_5XPDuration = _bonusWin_5.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_5XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5XPDuration");
		}
		
		_bonusWin_5XPDurationtimerText = _bonusWin_5XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_5XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5XPDurationtimerText");
		}
		
		_bonusWin_5coinsTxt = _bonusWin_5.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_5coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5coinsTxt");
		}
		
		_bonusWin_5multiplierTxt = _bonusWin_5.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_5multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5multiplierTxt");
		}
		
		_bonusWin_4 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_4");
		if (_bonusWin_4 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4");
		}
		
		_bonusWin_4jackpotTxt = _bonusWin_4.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_4jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4jackpotTxt");
		}
		
		_bonusWin_4XPDuration = _bonusWin_4.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_4XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4XPDuration");
		}
		
		_bonusWin_4XPDurationtimerText = _bonusWin_4XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_4XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4XPDurationtimerText");
		}
		
		_bonusWin_4coinsTxt = _bonusWin_4.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_4coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4coinsTxt");
		}
		
		_bonusWin_4multiplierTxt = _bonusWin_4.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_4multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4multiplierTxt");
		}
		
		_bonusWin_3 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_3");
		if (_bonusWin_3 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3");
		}
		
		_bonusWin_3jackpotTxt = _bonusWin_3.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_3jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3jackpotTxt");
		}
		
		_bonusWin_3XPDuration = _bonusWin_3.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_3XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3XPDuration");
		}
		
		_bonusWin_3XPDurationtimerText = _bonusWin_3XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_3XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3XPDurationtimerText");
		}
		
		_bonusWin_3coinsTxt = _bonusWin_3.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_3coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3coinsTxt");
		}
		
		_bonusWin_3multiplierTxt = _bonusWin_3.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_3multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3multiplierTxt");
		}
		
		_bonusWin_2 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_2");
		if (_bonusWin_2 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2");
		}
		
		_bonusWin_2jackpotTxt = _bonusWin_2.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_2jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2jackpotTxt");
		}
		
		_bonusWin_2XPDuration = _bonusWin_2.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_2XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2XPDuration");
		}
		
		_bonusWin_2XPDurationtimerText = _bonusWin_2XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_2XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2XPDurationtimerText");
		}
		
		_bonusWin_2coinsTxt = _bonusWin_2.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_2coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2coinsTxt");
		}
		
		_bonusWin_2multiplierTxt = _bonusWin_2.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_2multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2multiplierTxt");
		}
		
		_bonusWin_1 = _sectors.BfSearch<Pulse.Scene.Node>("BonusWin_1");
		if (_bonusWin_1 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1");
		}
		
		_bonusWin_1jackpotTxt = _bonusWin_1.BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_1jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1jackpotTxt");
		}
		
		_bonusWin_1XPDuration = _bonusWin_1.BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_1XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1XPDuration");
		}
		
		_bonusWin_1XPDurationtimerText = _bonusWin_1XPDuration.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_1XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1XPDurationtimerText");
		}
		
		_bonusWin_1coinsTxt = _bonusWin_1.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_1coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1coinsTxt");
		}
		
		_bonusWin_1multiplierTxt = _bonusWin_1.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_1multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1multiplierTxt");
		}
		
		_flag = _modes.BfSearch<Pulse.Scene.Node>("flag");
		if (_flag == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flag");
		}
		
		_flag_content = _flag.BfSearch<Pulse.Scene.Node>("flag_content");
		if (_flag_content == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flag_content");
		}
		
		_crmMultiplierTxt = _flag_content.BfSearch<Pulse.Scene.BitmapTextNode>("CrmMultiplierTxt");
		if (_crmMultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _crmMultiplierTxt");
		}
		
		_spinBtn.Clicked += OnspinBtnClicked;
	}
	
}
}
