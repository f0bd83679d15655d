/*
 * Turns pointer input and per-frame pulses into horizontal scroll offsets for the level map, which
 * it reports through OnChangePosition. Down and Move track a drag and apply edge resistance. Up
 * hands the gathered speed to a Scrolled phase that OnUpdate decelerates each frame, springing
 * back inside the content bounds. ScrollToPosition, SlowScrollToPosition and
 * SuperSlowScrollToPosition start scrolls from code, and leaving the Scrolled state clears their
 * targets. _currPos holds the negated offset, so OnChangePosition always receives it sign-flipped.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
  internal class LevelMapScrollBehavior : ScrollBehavior
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LevelMapScrollBehavior>();
    
    private readonly LevelMapView _levelMap;
    /// <summary>
    /// Lower scroll bounds from SetParams: zero when the content fits, otherwise a negative offset,
    /// so _currPos.X stays within [_delta.X, 0].
    /// </summary>
    private Vector2D _delta;
    private Vector2D _currPos;
    private Vector2D _acceleration;
    private State    _state;
    private bool     _hScrolled;
    /// <summary>
    /// Length of the last frame while dragging, set by OnUpdate and used in Move to scale per-move
    /// deltas into a speed.
    /// </summary>
    private float    _frameDt;
    
    public float SlowScrollSpeed;
    public float SpringStiffness; //jerkiness - the lower the value the softer spring!
    public float Damping; //the lower the value the more smooth scroll
    public float Resistance; //the higher the value the more smooth scroll, values 100-300 are ok
    public float ScrollThreshold;

    private int _viewPortWidth;
    
    private enum State { Idle, Moved, Scrolled }
    
    public LevelMapScrollBehavior(LevelMapView levelMap)
    {
      _levelMap = levelMap;
      SlowScrollSpeed = 1.5f;
      SpringStiffness = 6f;
      Damping  = 2f;
      Resistance = 200f;
      ScrollThreshold = 0.01f;
      // Each frame pulse calls OnUpdate with the elapsed time, and the second lambda removes the
      // handler again.
      _levelMap.FramePulse.FramePulsate += WeakEventHandler.Make<IFramePulse, LevelMapScrollBehavior, float>(_levelMap.FramePulse, this,
        (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
      _state = State.Idle;
    }

    public override void Cancel()
    {
      _acceleration = Vector2D.Zero;
      SetBounceState(State.Idle);
      _targetPos = -1f;
    }

    private void SetBounceState(State state)
    {
      // Only a change out of Scrolled resets the programmatic targets, and it raises
      // SlowScrollFinished even when a fling or fast scroll ended.
      if (state != State.Scrolled && _state == State.Scrolled)
      {
        Log.Info($"Stopping scroll by switching to BounceState to {state}");
        _targetPos = -1f;
        _slowScrollTargetPos = -1f;
        _slowScrolling = false;
        _superSlow = false;

        SlowScrollFinished();
      }

      _state = state;
    }

    public override void Down(Vector2D position)
    {
      _currPos = position;
      _acceleration = Vector2D.Zero;
      SetBounceState(State.Moved);
      _frameDt = 0;
      _targetPos = -1f;
    }

    public override void Move(Vector2D position, float dx, float dy, float dt)
    {
      if (_state == State.Moved)
      {
        _targetPos = -1f;
        Vector2D delta = Vector2D.Zero;
        // Past an edge the step shrinks linearly. With Resistance 200 and a 50 px overshoot, the
        // factor is 0.75, and it reaches 0 at 200 px. The Y delta always stays zero.
        if (_hScrolled) delta.X = CalculateResistance(position.X, dx, _delta.X, 0)*dx;
        _currPos = position + delta;

        // Converts a step per frame into a step per second. A 16 ms frame gives 62.5, and the
        // clamp to 1 covers the 0 that Down sets.
        float speedNormalizer = 1000f/Math.Max(_frameDt, 1);

        _acceleration += delta*speedNormalizer;
        OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
      }
    }

    public override void Up(Vector2D position, float dx, float dy, float dt)
    {
      if (_state == State.Moved)
      {
        float speedNormalizer = 1000f/Math.Max(dt, 1);
        Vector2D delta = Vector2D.Zero;
        if (_hScrolled) delta.X = CalculateResistance(position.X, dx, _delta.X, 0)*dx*speedNormalizer;
        _acceleration += delta;
        SetBounceState(State.Scrolled);
      }
    }

    private void OnUpdate(float time)
    {
      if (_state == State.Moved)
      {
        _frameDt = time;
        // Halving every frame while held means that only the most recent movement carries into the
        // fling on release.
        _acceleration *= 0.5f;
      } else if (_state == State.Scrolled)
      {
        if (Decelerate(time))
        {
          SetBounceState(State.Idle);
          OnScrollFinished();
        }
      }
    }

    public override void SetParams(Size scrollSize, Size contentSize)
    {
      _viewPortWidth = scrollSize.Width;
      // Example: a 800 px viewport with 2000 px content gives -1200.
      _delta.X = contentSize.Width <= scrollSize.Width ? 0 : scrollSize.Width - contentSize.Width;
      _delta.Y = contentSize.Height <= scrollSize.Height ? 0 : scrollSize.Height - contentSize.Height;
      _hScrolled = contentSize.Width > scrollSize.Width;
    }

    /// <summary>
    /// Returns 1 inside [min, max] or when moving back toward it. Otherwise it returns a factor
    /// from 1 down to 0 that falls as the overshoot grows toward Resistance.
    /// </summary>
    private float CalculateResistance(float v, float direction, float min, float max)
    {
      float relativeResistance;
      if (v > max && direction > 0) relativeResistance = v - max;
      else if (v < min && direction < 0) relativeResistance = min - v;
      else return 1;

      return Resistance > relativeResistance ? (Resistance - relativeResistance)/Resistance : 0;
    }

    private const float AccelEps = 0.1f;

    /// <summary>
    /// Runs one step with dt in seconds. Damping first pulls accel toward 0: with dt 0.016 and
    /// Damping 2, accel is multiplied by 0.968. Then pos advances and SpringStiffness pulls it back
    /// toward [min, max]. Returns false once motion is below AccelEps and pos sits at 0, at min, or
    /// needs almost no correction.
    /// </summary>
    private bool Calculate(ref float pos, ref float accel, float min, float max, float dt)
    {
      float resistance = CalculateResistance(pos, accel, min, max);
      accel = CalculateSpring(accel, 0, 0, Damping, dt)*resistance;
      pos = pos + accel*dt;

      float correction = pos - CalculateSpring(pos, min, max, SpringStiffness, dt);
      pos = pos - correction;

      if (Math.Abs(accel) < AccelEps)
      {
        if (Math.Abs(pos) < AccelEps)
        {
          pos = 0;
          accel = 0;
          return false;
        }
        if (Math.Abs(min - pos) < AccelEps)
        {
          pos = min;
          accel = 0;
          return false;
        }
        if (Math.Abs(correction) < AccelEps)
        {
          return false;
        }
      }
      return true;
    }

    private static float Spring(float v, float t, float stiffness, float dt)
    {
      float sprainE = t - v;
      return v + sprainE*dt*stiffness;
    }

    private static float CalculateSpring(float v, float min, float max, float stiffness, float dt)
    {
      if (v > max) return Spring(v, max, stiffness, dt);
      if (v < min) return Spring(v, min, stiffness, dt);
      return v;
    }

    private bool Decelerate(float dt)
    {
      // dt arrives in milliseconds and is clamped to at least 1.
      dt = Math.Max(dt, 1);
      if (_slowScrolling) //let slow scroll 
      {
        // Pixels per frame. A 16 ms frame with speed 1.5 and an 800 px viewport gives 19.2, and
        // super slow halves that to 9.6.
        float speed = dt/1000f*SlowScrollSpeed*_viewPortWidth;

        if (_superSlow)
        {
          speed /= 2;
        }

        // Snaps to the target once it is within one step, so the position cannot step past it and
        // back.
        if (speed >= Math.Abs(_slowScrollTargetPos-_currPos.X))
        {
          _currPos.X = _slowScrollTargetPos;
          _slowScrollTargetPos = -1f;
          _slowScrolling = false;
          _superSlow = false;

          Log.Info("LevelMap SlowScrollFinished event");
          SlowScrollFinished();
        } else
        {
          _currPos.X += Math.Sign(_slowScrollTargetPos-_currPos.X)*speed;
        }

        OnChangePosition(_currPos*-1f);
        // Returning false keeps the state Scrolled, so OnScrollFinished is not raised by a slow
        // scroll.
        return false;
      }

      float min = _delta.X;
      float max = 0;

      // A fast-scroll target collapses both bounds onto one point, so the spring settles there
      // instead of at the content edges.
      if (_targetPos >= 0f)
      {
        min = max = -_targetPos;
      }

      var x = Calculate(ref _currPos.X, ref _acceleration.X, min, max, dt/1000f);
      OnChangePosition(_currPos*-1f);

      // Calculate reports whether motion continues, so the result is inverted to mean finished.
      return !x;
    }

    /// <summary>
    /// Scroll to the Position of the screen in a smooth way.
    /// </summary>
    /// <param name="posX">The position to scroll to.</param>
    public void ScrollToPosition(float posX)
    {
      
      Log.Info("LevelMap initiate fast scrolling");
      
      SetBounceState(State.Scrolled);
      _acceleration.X = CalcNeededSpeedToTargetPos(posX);
      _targetPos = posX;
    }
    
    public void SlowScrollToPosition(float posX)
    {
      Log.Info("LevelMap initiate slow scrolling");
      
      SetBounceState(State.Scrolled);
      _targetPos = -1f;
      _superSlow = false;
      _slowScrolling = true;
      _slowScrollTargetPos = -posX;
    }

    private float CalcNeededSpeedToTargetPos(float posX)
    {
      // Starting speed grows with the remaining distance. With _currPos.X at -100 and posX 300,
      // the result is -(200)*4 = -800.
      return -(posX + _currPos.X) * Damping * Damping;
    }

    public void SuperSlowScrollToPosition(float posX) //extra slow for the infographic sequence
    {
      Log.Info("LevelMap initiate super slow scrolling");

      SetBounceState(State.Scrolled);
      _targetPos = -1f;
      _superSlow = true;
      _slowScrolling = true;
      _slowScrollTargetPos = -posX;
    }

    /// <summary>
    /// The empty default handler lets the event be raised without a null check.
    /// </summary>
    public event Action SlowScrollFinished = () => { };
    private float _slowScrollTargetPos = -1f;
    private bool _slowScrolling;
    private bool _superSlow;
    /// <summary>
    /// -1 means there is no fast target, and Decelerate checks it with &gt;= 0, so targets must be
    /// non-negative.
    /// </summary>
    private float _targetPos = -1f;
    
  }
}
