/*
 * Presents a scene node as a rating popup and turns its button clicks into notifications. The
 * constructor adopts the node as a child, looks up every named text and button node, and
 * subscribes each button's Clicked to a matching virtual On method. Those methods log the click,
 * then raise a public event for the no, agree, yes, rate-us and close buttons, or invoke a private
 * delegate for each star. Dispose removes the same subscriptions before handing off to the base
 * node.
 */
using MetroLog;
using Solrivex.Common.View;
using System;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews.Popups
{

/// <summary>
/// Wraps a loaded scene as the rating popup: three text lines, ten star buttons, no, agree, yes and
/// rate-us buttons, and a close button. Construction throws ViewVerificationException for the first
/// node not found, and no handlers are attached in that case.
/// </summary>
public class LocalRatingViewBase : Node 
{
    /// <summary>
    /// One logger shared by all instances: Trace marks lifecycle steps and Info marks each click.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LocalRatingViewBase");

    /// <summary>
    /// The scene node passed to the constructor, which is also this node's child once construction
    /// finishes.
    /// </summary>
    protected Node _root;
    protected BitmapTextNode _line2_text;

    protected BitmapTextNode _line3_text;

    protected BitmapTextNode _line1_text;

    protected ButtonNode _star_8;

    protected ButtonNode _noBtn;

    /// <summary>
    /// Label inside NoBtn, found by searching from that button; the agree, yes and rate-us labels
    /// follow the same pattern.
    /// </summary>
    protected BitmapTextNode _noBtnBtnName;

    protected ButtonNode _star_7;

    protected ButtonNode _agreeBtn;

    protected BitmapTextNode _agreeBtnBtnName;

    protected ButtonNode _yesBtn;

    protected BitmapTextNode _yesBtnBtnName;

    protected ButtonNode _star_6;

    protected ButtonNode _star_5;

    protected ButtonNode _star_4;

    protected ButtonNode _star_3;

    protected ButtonNode _star_2;

    protected ButtonNode _star_1;

    protected ButtonNode _star_9;

    protected ButtonNode _star_0;

    protected ButtonNode _rateUsBtn;

    protected BitmapTextNode _rateUsBtnBtnName;

    protected ButtonNode _closeBtn;

    /// <summary>
    /// Public events can be subscribed from outside and stay null until a handler is added, which
    /// the On methods check before raising them.
    /// </summary>
    public event Action NoBtnClicked;
    /// <summary>
    /// Star notifications use private delegates rather than events, so only this class can set or
    /// call them.
    /// </summary>
    private Action star_8Clicked;

    public event Action AgreeBtnClicked;
    public event Action YesBtnClicked;
    private Action star_7Clicked;

    private Action star_6Clicked;

    private Action star_5Clicked;

    private Action star_4Clicked;

    private Action star_3Clicked;

    private Action star_2Clicked;

    private Action star_1Clicked;

    private Action star_9Clicked;

    private Action star_0Clicked;

    public event Action RateUsBtnClicked;
    public event Action CloseBtnClicked;

    /// <summary>
    /// The root's bounds are copied before it is added as a child, and lookup runs only after the
    /// root is attached.
    /// </summary>
    public LocalRatingViewBase(Node root) : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");
        BoundingRect = root.BoundingRect;
        AddChild(root);
        // Any ViewVerificationException from the lookup propagates out of the constructor, so the
        // caller never receives an instance.
        InitializeComponent(root);
    }

    /// <summary>
    /// Both lifecycle overrides only add a trace and then run the base behaviour unchanged.
    /// </summary>
    protected override void OnInitialize()
    {
        Log.Trace("OnInitialize");
        base.OnInitialize();
    }
    protected override void OnDeinitialize()
    {
        Log.Trace("OnDeinitialize");
        base.OnDeinitialize();
    }

    /// <summary>
    /// Lookups follow the scene's listing, not the star numbering, and the order only decides which
    /// missing node is reported. Every button label is named BtnName. Each label is searched under
    /// its own button, because a search from the root would return the same label each time.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root; 
        _line2_text = _root.BfSearch<BitmapTextNode>("Line2_text");
        if(_line2_text == null) { throw new ViewVerificationException("Can not find field _line2_text"); }
        _line3_text = _root.BfSearch<BitmapTextNode>("Line3_text");
        if(_line3_text == null) { throw new ViewVerificationException("Can not find field _line3_text"); }
        _line1_text = _root.BfSearch<BitmapTextNode>("Line1_text");
        if(_line1_text == null) { throw new ViewVerificationException("Can not find field _line1_text"); }
        _star_8 = _root.BfSearch<ButtonNode>("star_8");
        if(_star_8 == null) { throw new ViewVerificationException("Can not find field _star_8"); }
        _noBtn = _root.BfSearch<ButtonNode>("NoBtn");
        if(_noBtn == null) { throw new ViewVerificationException("Can not find field _noBtn"); }
        _noBtnBtnName = _noBtn.BfSearch<BitmapTextNode>("BtnName");
        if(_noBtnBtnName == null) { throw new ViewVerificationException("Can not find field _noBtnBtnName"); }
        _star_7 = _root.BfSearch<ButtonNode>("star_7");
        if(_star_7 == null) { throw new ViewVerificationException("Can not find field _star_7"); }
        _agreeBtn = _root.BfSearch<ButtonNode>("AgreeBtn");
        if(_agreeBtn == null) { throw new ViewVerificationException("Can not find field _agreeBtn"); }
        _agreeBtnBtnName = _agreeBtn.BfSearch<BitmapTextNode>("BtnName");
        if(_agreeBtnBtnName == null) { throw new ViewVerificationException("Can not find field _agreeBtnBtnName"); }
        _yesBtn = _root.BfSearch<ButtonNode>("YesBtn");
        if(_yesBtn == null) { throw new ViewVerificationException("Can not find field _yesBtn"); }
        _yesBtnBtnName = _yesBtn.BfSearch<BitmapTextNode>("BtnName");
        if(_yesBtnBtnName == null) { throw new ViewVerificationException("Can not find field _yesBtnBtnName"); }
        _star_6 = _root.BfSearch<ButtonNode>("star_6");
        if(_star_6 == null) { throw new ViewVerificationException("Can not find field _star_6"); }
        _star_5 = _root.BfSearch<ButtonNode>("star_5");
        if(_star_5 == null) { throw new ViewVerificationException("Can not find field _star_5"); }
        _star_4 = _root.BfSearch<ButtonNode>("star_4");
        if(_star_4 == null) { throw new ViewVerificationException("Can not find field _star_4"); }
        _star_3 = _root.BfSearch<ButtonNode>("star_3");
        if(_star_3 == null) { throw new ViewVerificationException("Can not find field _star_3"); }
        _star_2 = _root.BfSearch<ButtonNode>("star_2");
        if(_star_2 == null) { throw new ViewVerificationException("Can not find field _star_2"); }
        _star_1 = _root.BfSearch<ButtonNode>("star_1");
        if(_star_1 == null) { throw new ViewVerificationException("Can not find field _star_1"); }
        _star_9 = _root.BfSearch<ButtonNode>("star_9");
        if(_star_9 == null) { throw new ViewVerificationException("Can not find field _star_9"); }
        _star_0 = _root.BfSearch<ButtonNode>("star_0");
        if(_star_0 == null) { throw new ViewVerificationException("Can not find field _star_0"); }
        _rateUsBtn = _root.BfSearch<ButtonNode>("RateUsBtn");
        if(_rateUsBtn == null) { throw new ViewVerificationException("Can not find field _rateUsBtn"); }
        _rateUsBtnBtnName = _rateUsBtn.BfSearch<BitmapTextNode>("BtnName");
        if(_rateUsBtnBtnName == null) { throw new ViewVerificationException("Can not find field _rateUsBtnBtnName"); }
        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
        if(_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }


		_star_8.Clicked += Onstar_8Clicked;
		_noBtn.Clicked += OnNoBtnClicked;
		_star_7.Clicked += Onstar_7Clicked;
		_agreeBtn.Clicked += OnAgreeBtnClicked;
		_yesBtn.Clicked += OnYesBtnClicked;
		_star_6.Clicked += Onstar_6Clicked;
		_star_5.Clicked += Onstar_5Clicked;
		_star_4.Clicked += Onstar_4Clicked;
		_star_3.Clicked += Onstar_3Clicked;
		_star_2.Clicked += Onstar_2Clicked;
		_star_1.Clicked += Onstar_1Clicked;
		_star_9.Clicked += Onstar_9Clicked;
		_star_0.Clicked += Onstar_0Clicked;
		_rateUsBtn.Clicked += OnRateUsBtnClicked;
		_closeBtn.Clicked += OnCloseBtnClicked;
    }

    /// <summary>
    /// A star click is logged and passed to a private delegate. Subclasses react to a star by
    /// overriding its On method.
    /// </summary>
    protected virtual void Onstar_8Clicked() 
	{
		Log.Info("star_8Clicked");
		// A null delegate, its default value, means the click is logged and nothing else happens.
		if(star_8Clicked != null) { star_8Clicked(); }
	}

    protected virtual void OnNoBtnClicked() 
	{
		Log.Info("NoBtnClicked");
		// The null check skips the call when there are no subscribers; the click is still logged
		// either way.
		if(NoBtnClicked != null) { NoBtnClicked(); }
	}

    protected virtual void Onstar_7Clicked() 
	{
		Log.Info("star_7Clicked");
		if(star_7Clicked != null) { star_7Clicked(); }
	}

    protected virtual void OnAgreeBtnClicked() 
	{
		Log.Info("AgreeBtnClicked");
		if(AgreeBtnClicked != null) { AgreeBtnClicked(); }
	}

    protected virtual void OnYesBtnClicked() 
	{
		Log.Info("YesBtnClicked");
		if(YesBtnClicked != null) { YesBtnClicked(); }
	}

    protected virtual void Onstar_6Clicked() 
	{
		Log.Info("star_6Clicked");
		if(star_6Clicked != null) { star_6Clicked(); }
	}

    protected virtual void Onstar_5Clicked() 
	{
		Log.Info("star_5Clicked");
		if(star_5Clicked != null) { star_5Clicked(); }
	}

    protected virtual void Onstar_4Clicked() 
	{
		Log.Info("star_4Clicked");
		if(star_4Clicked != null) { star_4Clicked(); }
	}

    protected virtual void Onstar_3Clicked() 
	{
		Log.Info("star_3Clicked");
		if(star_3Clicked != null) { star_3Clicked(); }
	}

    protected virtual void Onstar_2Clicked() 
	{
		Log.Info("star_2Clicked");
		if(star_2Clicked != null) { star_2Clicked(); }
	}

    protected virtual void Onstar_1Clicked() 
	{
		Log.Info("star_1Clicked");
		if(star_1Clicked != null) { star_1Clicked(); }
	}

    protected virtual void Onstar_9Clicked() 
	{
		Log.Info("star_9Clicked");
		if(star_9Clicked != null) { star_9Clicked(); }
	}

    protected virtual void Onstar_0Clicked() 
	{
		Log.Info("star_0Clicked");
		if(star_0Clicked != null) { star_0Clicked(); }
	}

    protected virtual void OnRateUsBtnClicked() 
	{
		Log.Info("RateUsBtnClicked");
		if(RateUsBtnClicked != null) { RateUsBtnClicked(); }
	}

    protected virtual void OnCloseBtnClicked() 
	{
		Log.Info("CloseBtnClicked");
		// The method only logs and raises the event; it does not hide or remove the popup itself,
		// so that is left to whoever handles CloseBtnClicked.
		if(CloseBtnClicked != null) { CloseBtnClicked(); }
	}
    /// <summary>
    /// Handlers are detached in the order they were attached, and each check skips a field left
    /// null. Base disposal runs last, after no button can call back into this view.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");
        // Fields are null here only if a lookup failed before they were set. For example, if
        // star_6 is missing, every field looked up before it, from _line2_text through
        // _yesBtnBtnName, is set even though no handler was attached to any button.
        if (_star_8 != null)
		{
			_star_8.Clicked -= Onstar_8Clicked;
		}
		if (_noBtn != null)
		{
			_noBtn.Clicked -= OnNoBtnClicked;
		}
		if (_star_7 != null)
		{
			_star_7.Clicked -= Onstar_7Clicked;
		}
		if (_agreeBtn != null)
		{
			_agreeBtn.Clicked -= OnAgreeBtnClicked;
		}
		if (_yesBtn != null)
		{
			_yesBtn.Clicked -= OnYesBtnClicked;
		}
		if (_star_6 != null)
		{
			_star_6.Clicked -= Onstar_6Clicked;
		}
		if (_star_5 != null)
		{
			_star_5.Clicked -= Onstar_5Clicked;
		}
		if (_star_4 != null)
		{
			_star_4.Clicked -= Onstar_4Clicked;
		}
		if (_star_3 != null)
		{
			_star_3.Clicked -= Onstar_3Clicked;
		}
		if (_star_2 != null)
		{
			_star_2.Clicked -= Onstar_2Clicked;
		}
		if (_star_1 != null)
		{
			_star_1.Clicked -= Onstar_1Clicked;
		}
		if (_star_9 != null)
		{
			_star_9.Clicked -= Onstar_9Clicked;
		}
		if (_star_0 != null)
		{
			_star_0.Clicked -= Onstar_0Clicked;
		}
		if (_rateUsBtn != null)
		{
			_rateUsBtn.Clicked -= OnRateUsBtnClicked;
		}
		if (_closeBtn != null)
		{
			_closeBtn.Clicked -= OnCloseBtnClicked;
		}
        // The disposing flag is passed through unchanged, so the base node applies its own
        // disposal rules.
        base.Dispose(disposing);
    }
}
}
