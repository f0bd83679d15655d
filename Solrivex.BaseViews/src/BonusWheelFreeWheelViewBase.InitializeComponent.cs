using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node
{
	/// <summary>
	/// Any missing node throws ViewVerificationException; later lookups search inside earlier
	/// nodes, so order matters.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;
		
		_modes = ((Pulse.Scene.BaseNode)	_root).BfSearch<Pulse.Scene.Node>("Modes");
		if (_modes == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
		}
		
		_lamps = ((Pulse.Scene.BaseNode)	_modes).BfSearch<Pulse.Scene.Node>("lamps");
		if (_lamps == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lamps");
		}
		
		_spinBtn = ((Pulse.Scene.BaseNode)	_modes).BfSearch<Pulse.Scene.ButtonNode>("spinBtn");
		if (_spinBtn == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinBtn");
		}
		
		_priceStates = ((Pulse.Scene.BaseNode)	_spinBtn).BfSearch<Pulse.Scene.Node>("PriceStates");
		if (_priceStates == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceStates");
		}
		
		_oldSpinsContainer = ((Pulse.Scene.BaseNode)	_priceStates).BfSearch<Pulse.Scene.Node>("oldSpinsContainer");
		if (_oldSpinsContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _oldSpinsContainer");
		}
		
		_freeSpinsTxt = ((Pulse.Scene.BaseNode)	_oldSpinsContainer).BfSearch<Pulse.Scene.BitmapTextNode>("FreeSpinsTxt");
		if (_freeSpinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _freeSpinsTxt");
		}
		
		_spinsTxt = ((Pulse.Scene.BaseNode)	_oldSpinsContainer).BfSearch<Pulse.Scene.BitmapTextNode>("SpinsTxt");
		if (_spinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinsTxt");
		}
		
		_priceContainer = ((Pulse.Scene.BaseNode)	_priceStates).BfSearch<Pulse.Scene.Node>("priceContainer");
		if (_priceContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceContainer");
		}
		
		_priceSpinTxt = ((Pulse.Scene.BaseNode)	_priceContainer).BfSearch<Pulse.Scene.BitmapTextNode>("PriceSpinTxt");
		if (_priceSpinTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceSpinTxt");
		}
		
		_spinsContainer = ((Pulse.Scene.BaseNode)	_priceStates).BfSearch<Pulse.Scene.Node>("spinsContainer");
		if (_spinsContainer == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinsContainer");
		}
		
		_newSpinsTxt = ((Pulse.Scene.BaseNode)	_spinsContainer).BfSearch<Pulse.Scene.BitmapTextNode>("NewSpinsTxt");
		if (_newSpinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _newSpinsTxt");
		}
		
		_sectorWin = ((Pulse.Scene.BaseNode)	_modes).BfSearch<Pulse.Scene.Node>("sectorWin");
		if (_sectorWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorWin");
		}
		
		_fakeSectorValue = ((Pulse.Scene.BaseNode)	_sectorWin).BfSearch<Pulse.Scene.Node>("fakeSectorValue");
		if (_fakeSectorValue == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeSectorValue");
		}
		
		_normalWin = ((Pulse.Scene.BaseNode)	_fakeSectorValue).BfSearch<Pulse.Scene.Node>("NormalWin");
		if (_normalWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWin");
		}
		
		_normalWinjackpotTxt = ((Pulse.Scene.BaseNode)	_normalWin).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_normalWinjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinjackpotTxt");
		}
		
		_normalWinXPDuration = ((Pulse.Scene.BaseNode)	_normalWin).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_normalWinXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinXPDuration");
		}
		
		_normalWinXPDurationtimerText = ((Pulse.Scene.BaseNode)	_normalWinXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_normalWinXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinXPDurationtimerText");
		}
		
		_normalWincoinsTxt = ((Pulse.Scene.BaseNode)	_normalWin).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_normalWincoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWincoinsTxt");
		}
		
		_normalWinmultiplierTxt = ((Pulse.Scene.BaseNode)	_normalWin).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_normalWinmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _normalWinmultiplierTxt");
		}
		
		_redWin = ((Pulse.Scene.BaseNode)	_fakeSectorValue).BfSearch<Pulse.Scene.Node>("RedWin");
		if (_redWin == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWin");
		}
		
		_redWinjackpotTxt = ((Pulse.Scene.BaseNode)	_redWin).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_redWinjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinjackpotTxt");
		}
		
		_redWinXPDuration = ((Pulse.Scene.BaseNode)	_redWin).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_redWinXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinXPDuration");
		}
		
		_redWinXPDurationtimerText = ((Pulse.Scene.BaseNode)	_redWinXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_redWinXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinXPDurationtimerText");
		}
		
		_redWincoinsTxt = ((Pulse.Scene.BaseNode)	_redWin).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_redWincoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWincoinsTxt");
		}
		
		_redWinmultiplierTxt = ((Pulse.Scene.BaseNode)	_redWin).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_redWinmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redWinmultiplierTxt");
		}
		
		_fakeSector = ((Pulse.Scene.BaseNode)	_sectorWin).BfSearch<Pulse.Scene.Node>("fakeSector");
		if (_fakeSector == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeSector");
		}
		
		_innerWheel = ((Pulse.Scene.BaseNode)	_modes).BfSearch<Pulse.Scene.Node>("innerWheel");
		if (_innerWheel == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _innerWheel");
		}
		
		_sectors = ((Pulse.Scene.BaseNode)	_innerWheel).BfSearch<Pulse.Scene.Node>("sectors");
		if (_sectors == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectors");
		}
		
		_bonusWin_0_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_0_new");
		if (_bonusWin_0_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_new");
		}
		
		_bonusWin_0_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_0_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newjackpotTxt");
		}
		
		_bonusWin_0_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_0_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_0_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newXPDuration");
		}
		
		_bonusWin_0_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_0_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_0_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newXPDurationtimerText");
		}
		
		_bonusWin_0_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_0_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newcoinsTxt");
		}
		
		_bonusWin_0_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_0_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0_newmultiplierTxt");
		}
		
		_bonusWin_15_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_15_new");
		if (_bonusWin_15_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_new");
		}
		
		_bonusWin_15_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_15_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newjackpotTxt");
		}
		
		_bonusWin_15_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_15_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_15_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newXPDuration");
		}
		
		_bonusWin_15_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_15_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_15_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newXPDurationtimerText");
		}
		
		_bonusWin_15_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_15_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newcoinsTxt");
		}
		
		_bonusWin_15_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_15_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15_newmultiplierTxt");
		}
		
		_bonusWin_14_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_14_new");
		if (_bonusWin_14_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_new");
		}
		
		_bonusWin_14_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_14_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newjackpotTxt");
		}
		
		_bonusWin_14_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_14_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_14_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newXPDuration");
		}
		
		_bonusWin_14_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_14_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_14_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newXPDurationtimerText");
		}
		
		_bonusWin_14_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_14_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newcoinsTxt");
		}
		
		_bonusWin_14_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_14_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14_newmultiplierTxt");
		}
		
		_bonusWin_13_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_13_new");
		if (_bonusWin_13_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_new");
		}
		
		_bonusWin_13_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_13_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newjackpotTxt");
		}
		
		_bonusWin_13_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_13_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_13_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newXPDuration");
		}
		
		_bonusWin_13_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_13_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_13_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newXPDurationtimerText");
		}
		
		_bonusWin_13_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_13_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newcoinsTxt");
		}
		
		_bonusWin_13_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_13_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13_newmultiplierTxt");
		}
		
		_bonusWin_12_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_12_new");
		if (_bonusWin_12_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_new");
		}
		
		_bonusWin_12_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_12_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newjackpotTxt");
		}
		
		_bonusWin_12_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_12_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_12_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newXPDuration");
		}
		
		_bonusWin_12_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_12_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_12_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newXPDurationtimerText");
		}
		
		_bonusWin_12_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_12_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newcoinsTxt");
		}
		
		_bonusWin_12_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_12_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12_newmultiplierTxt");
		}
		
		_bonusWin_11_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_11_new");
		if (_bonusWin_11_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_new");
		}
		
		_bonusWin_11_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_11_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newjackpotTxt");
		}
		
		_bonusWin_11_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_11_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_11_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newXPDuration");
		}
		
		_bonusWin_11_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_11_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_11_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newXPDurationtimerText");
		}
		
		_bonusWin_11_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_11_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newcoinsTxt");
		}
		
		_bonusWin_11_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_11_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11_newmultiplierTxt");
		}
		
		_bonusWin_10_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_10_new");
		if (_bonusWin_10_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_new");
		}
		
		_bonusWin_10_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_10_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newjackpotTxt");
		}
		
		_bonusWin_10_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_10_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_10_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newXPDuration");
		}
		
		_bonusWin_10_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_10_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_10_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newXPDurationtimerText");
		}
		
		_bonusWin_10_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_10_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newcoinsTxt");
		}
		
		_bonusWin_10_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_10_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10_newmultiplierTxt");
		}
		
		_bonusWin_9_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_9_new");
		if (_bonusWin_9_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_new");
		}
		
		_bonusWin_9_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_9_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newjackpotTxt");
		}
		
		_bonusWin_9_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_9_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_9_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newXPDuration");
		}
		
		_bonusWin_9_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_9_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_9_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newXPDurationtimerText");
		}
		
		_bonusWin_9_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_9_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newcoinsTxt");
		}
		
		_bonusWin_9_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_9_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9_newmultiplierTxt");
		}
		
		_bonusWin_8_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_8_new");
		if (_bonusWin_8_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_new");
		}
		
		_bonusWin_8_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_8_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newjackpotTxt");
		}
		
		_bonusWin_8_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_8_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_8_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newXPDuration");
		}
		
		_bonusWin_8_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_8_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_8_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newXPDurationtimerText");
		}
		
		_bonusWin_8_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_8_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newcoinsTxt");
		}
		
		_bonusWin_8_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_8_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8_newmultiplierTxt");
		}
		
		_bonusWin_7_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_7_new");
		if (_bonusWin_7_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_new");
		}
		
		_bonusWin_7_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_7_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newjackpotTxt");
		}
		
		_bonusWin_7_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_7_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_7_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newXPDuration");
		}
		
		_bonusWin_7_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_7_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_7_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newXPDurationtimerText");
		}
		
		_bonusWin_7_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_7_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newcoinsTxt");
		}
		
		_bonusWin_7_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_7_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7_newmultiplierTxt");
		}
		
		_bonusWin_6_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_6_new");
		if (_bonusWin_6_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_new");
		}
		
		_bonusWin_6_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_6_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newjackpotTxt");
		}
		
		_bonusWin_6_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_6_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_6_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newXPDuration");
		}
		
		_bonusWin_6_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_6_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_6_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newXPDurationtimerText");
		}
		
		_bonusWin_6_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_6_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newcoinsTxt");
		}
		
		_bonusWin_6_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_6_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6_newmultiplierTxt");
		}
		
		_bonusWin_5_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_5_new");
		if (_bonusWin_5_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_new");
		}
		
		_bonusWin_5_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_5_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newjackpotTxt");
		}
		
		_bonusWin_5_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_5_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_5_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newXPDuration");
		}
		
		_bonusWin_5_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_5_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_5_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newXPDurationtimerText");
		}
		
		_bonusWin_5_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_5_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newcoinsTxt");
		}
		
		_bonusWin_5_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_5_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5_newmultiplierTxt");
		}
		
		_bonusWin_4_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_4_new");
		if (_bonusWin_4_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_new");
		}
		
		_bonusWin_4_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_4_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newjackpotTxt");
		}
		
		_bonusWin_4_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_4_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_4_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newXPDuration");
		}
		
		_bonusWin_4_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_4_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_4_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newXPDurationtimerText");
		}
		
		_bonusWin_4_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_4_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newcoinsTxt");
		}
		
		_bonusWin_4_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_4_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4_newmultiplierTxt");
		}
		
		_bonusWin_3_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_3_new");
		if (_bonusWin_3_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_new");
		}
		
		_bonusWin_3_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_3_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newjackpotTxt");
		}
		
		_bonusWin_3_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_3_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_3_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newXPDuration");
		}
		
		_bonusWin_3_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_3_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_3_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newXPDurationtimerText");
		}
		
		_bonusWin_3_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_3_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newcoinsTxt");
		}
		
		_bonusWin_3_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_3_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3_newmultiplierTxt");
		}
		
		_bonusWin_2_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_2_new");
		if (_bonusWin_2_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_new");
		}
		
		_bonusWin_2_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_2_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newjackpotTxt");
		}
		
		_bonusWin_2_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_2_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_2_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newXPDuration");
		}
		
		_bonusWin_2_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_2_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_2_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newXPDurationtimerText");
		}
		
		_bonusWin_2_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_2_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newcoinsTxt");
		}
		
		_bonusWin_2_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_2_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2_newmultiplierTxt");
		}
		
		_bonusWin_1_new = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_1_new");
		if (_bonusWin_1_new == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_new");
		}
		
		_bonusWin_1_newjackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1_new).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_1_newjackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newjackpotTxt");
		}
		
		_bonusWin_1_newXPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_1_new).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_1_newXPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newXPDuration");
		}
		
		_bonusWin_1_newXPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_1_newXPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_1_newXPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newXPDurationtimerText");
		}
		
		_bonusWin_1_newcoinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1_new).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_1_newcoinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newcoinsTxt");
		}
		
		_bonusWin_1_newmultiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1_new).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_1_newmultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1_newmultiplierTxt");
		}
		
		_bonusWin_0 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_0");
		if (_bonusWin_0 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0");
		}
		
		_bonusWin_0jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_0jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0jackpotTxt");
		}
		
		_bonusWin_0XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_0).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_0XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0XPDuration");
		}
		
		_bonusWin_0XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_0XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_0XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0XPDurationtimerText");
		}
		
		_bonusWin_0coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_0coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0coinsTxt");
		}
		
		_bonusWin_0multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_0).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_0multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_0multiplierTxt");
		}
		
		_bonusWin_15 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_15");
		if (_bonusWin_15 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15");
		}
		
		_bonusWin_15jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_15jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15jackpotTxt");
		}
		
		_bonusWin_15XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_15).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_15XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15XPDuration");
		}
		
		_bonusWin_15XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_15XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_15XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15XPDurationtimerText");
		}
		
		_bonusWin_15coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_15coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15coinsTxt");
		}
		
		_bonusWin_15multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_15).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_15multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_15multiplierTxt");
		}
		
		_bonusWin_14 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_14");
		if (_bonusWin_14 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14");
		}
		
		_bonusWin_14jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_14jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14jackpotTxt");
		}
		
		_bonusWin_14XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_14).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_14XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14XPDuration");
		}
		
		_bonusWin_14XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_14XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_14XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14XPDurationtimerText");
		}
		
		_bonusWin_14coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_14coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14coinsTxt");
		}
		
		_bonusWin_14multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_14).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_14multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_14multiplierTxt");
		}
		
		_bonusWin_13 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_13");
		if (_bonusWin_13 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13");
		}
		
		_bonusWin_13jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_13jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13jackpotTxt");
		}
		
		_bonusWin_13XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_13).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_13XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13XPDuration");
		}
		
		_bonusWin_13XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_13XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_13XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13XPDurationtimerText");
		}
		
		_bonusWin_13coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_13coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13coinsTxt");
		}
		
		_bonusWin_13multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_13).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_13multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_13multiplierTxt");
		}
		
		_bonusWin_12 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_12");
		if (_bonusWin_12 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12");
		}
		
		_bonusWin_12jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_12jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12jackpotTxt");
		}
		
		_bonusWin_12XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_12).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_12XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12XPDuration");
		}
		
		_bonusWin_12XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_12XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_12XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12XPDurationtimerText");
		}
		
		_bonusWin_12coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_12coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12coinsTxt");
		}
		
		_bonusWin_12multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_12).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_12multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_12multiplierTxt");
		}
		
		_bonusWin_11 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_11");
		if (_bonusWin_11 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11");
		}
		
		_bonusWin_11jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_11jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11jackpotTxt");
		}
		
		_bonusWin_11XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_11).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_11XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11XPDuration");
		}
		
		_bonusWin_11XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_11XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_11XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11XPDurationtimerText");
		}
		
		_bonusWin_11coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_11coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11coinsTxt");
		}
		
		_bonusWin_11multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_11).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_11multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_11multiplierTxt");
		}
		
		_bonusWin_10 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_10");
		if (_bonusWin_10 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10");
		}
		
		_bonusWin_10jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_10jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10jackpotTxt");
		}
		
		_bonusWin_10XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_10).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_10XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10XPDuration");
		}
		
		_bonusWin_10XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_10XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_10XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10XPDurationtimerText");
		}
		
		_bonusWin_10coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_10coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10coinsTxt");
		}
		
		_bonusWin_10multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_10).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_10multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_10multiplierTxt");
		}
		
		_bonusWin_9 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_9");
		if (_bonusWin_9 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9");
		}
		
		_bonusWin_9jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_9jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9jackpotTxt");
		}
		
		_bonusWin_9XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_9).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_9XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9XPDuration");
		}
		
		_bonusWin_9XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_9XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_9XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9XPDurationtimerText");
		}
		
		_bonusWin_9coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_9coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9coinsTxt");
		}
		
		_bonusWin_9multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_9).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_9multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_9multiplierTxt");
		}
		
		_bonusWin_8 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_8");
		if (_bonusWin_8 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8");
		}
		
		_bonusWin_8jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_8jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8jackpotTxt");
		}
		
		_bonusWin_8XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_8).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_8XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8XPDuration");
		}
		
		_bonusWin_8XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_8XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_8XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8XPDurationtimerText");
		}
		
		_bonusWin_8coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_8coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8coinsTxt");
		}
		
		_bonusWin_8multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_8).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_8multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_8multiplierTxt");
		}
		
		_bonusWin_7 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_7");
		if (_bonusWin_7 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7");
		}
		
		_bonusWin_7jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_7jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7jackpotTxt");
		}
		
		_bonusWin_7XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_7).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_7XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7XPDuration");
		}
		
		_bonusWin_7XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_7XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_7XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7XPDurationtimerText");
		}
		
		_bonusWin_7coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_7coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7coinsTxt");
		}
		
		_bonusWin_7multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_7).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_7multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_7multiplierTxt");
		}
		
		_bonusWin_6 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_6");
		if (_bonusWin_6 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6");
		}
		
		_bonusWin_6jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_6jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6jackpotTxt");
		}
		
		_bonusWin_6XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_6).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_6XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6XPDuration");
		}
		
		_bonusWin_6XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_6XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_6XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6XPDurationtimerText");
		}
		
		_bonusWin_6coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_6coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6coinsTxt");
		}
		
		_bonusWin_6multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_6).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_6multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_6multiplierTxt");
		}
		
		_bonusWin_5 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_5");
		if (_bonusWin_5 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5");
		}
		
		_bonusWin_5jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_5jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5jackpotTxt");
		}
		
		_bonusWin_5XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_5).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_5XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5XPDuration");
		}
		
		_bonusWin_5XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_5XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_5XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5XPDurationtimerText");
		}
		
		_bonusWin_5coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_5coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5coinsTxt");
		}
		
		_bonusWin_5multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_5).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_5multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_5multiplierTxt");
		}
		
		_bonusWin_4 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_4");
		if (_bonusWin_4 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4");
		}
		
		_bonusWin_4jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_4jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4jackpotTxt");
		}
		
		_bonusWin_4XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_4).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_4XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4XPDuration");
		}
		
		_bonusWin_4XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_4XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_4XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4XPDurationtimerText");
		}
		
		_bonusWin_4coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_4coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4coinsTxt");
		}
		
		_bonusWin_4multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_4).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_4multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_4multiplierTxt");
		}
		
		_bonusWin_3 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_3");
		if (_bonusWin_3 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3");
		}
		
		_bonusWin_3jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_3jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3jackpotTxt");
		}
		
		_bonusWin_3XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_3).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_3XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3XPDuration");
		}
		
		_bonusWin_3XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_3XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_3XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3XPDurationtimerText");
		}
		
		_bonusWin_3coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_3coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3coinsTxt");
		}
		
		_bonusWin_3multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_3).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_3multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_3multiplierTxt");
		}
		
		_bonusWin_2 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_2");
		if (_bonusWin_2 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2");
		}
		
		_bonusWin_2jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_2jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2jackpotTxt");
		}
		
		_bonusWin_2XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_2).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_2XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2XPDuration");
		}
		
		_bonusWin_2XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_2XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_2XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2XPDurationtimerText");
		}
		
		_bonusWin_2coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_2coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2coinsTxt");
		}
		
		_bonusWin_2multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_2).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_2multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_2multiplierTxt");
		}
		
		_bonusWin_1 = ((Pulse.Scene.BaseNode)	_sectors).BfSearch<Pulse.Scene.Node>("BonusWin_1");
		if (_bonusWin_1 == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1");
		}
		
		_bonusWin_1jackpotTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1).BfSearch<Pulse.Scene.BitmapTextNode>("jackpotTxt");
		if (_bonusWin_1jackpotTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1jackpotTxt");
		}
		
		_bonusWin_1XPDuration = ((Pulse.Scene.BaseNode)	_bonusWin_1).BfSearch<Pulse.Scene.Node>("XPDuration");
		if (_bonusWin_1XPDuration == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1XPDuration");
		}
		
		_bonusWin_1XPDurationtimerText = ((Pulse.Scene.BaseNode)	_bonusWin_1XPDuration).BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
		if (_bonusWin_1XPDurationtimerText == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1XPDurationtimerText");
		}
		
		_bonusWin_1coinsTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1).BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
		if (_bonusWin_1coinsTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1coinsTxt");
		}
		
		_bonusWin_1multiplierTxt = ((Pulse.Scene.BaseNode)	_bonusWin_1).BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
		if (_bonusWin_1multiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWin_1multiplierTxt");
		}
		
		_flag = ((Pulse.Scene.BaseNode)	_modes).BfSearch<Pulse.Scene.Node>("flag");
		if (_flag == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flag");
		}
		
		_flag_content = ((Pulse.Scene.BaseNode)	_flag).BfSearch<Pulse.Scene.Node>("flag_content");
		if (_flag_content == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flag_content");
		}
		
		_crmMultiplierTxt = ((Pulse.Scene.BaseNode)	_flag_content).BfSearch<Pulse.Scene.BitmapTextNode>("CrmMultiplierTxt");
		if (_crmMultiplierTxt == null)
		{
			throw new Solrivex.Common.View.ViewVerificationException("Can not find field _crmMultiplierTxt");
		}
		
		_spinBtn.Clicked += OnspinBtnClicked;
	}
	
}
}
