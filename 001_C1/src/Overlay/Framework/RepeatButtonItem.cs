/*
 * Clicks once on left mouse down, then keeps clicking from a Windows Forms timer until a left
 * click, the pointer leaving, or the item becoming disabled, hidden or unhosted. The timer ticks
 * every RepeatInterval milliseconds, but a tick clicks only after _timerTime has passed since
 * _lastClick. Mouse down therefore waits InitialDelay, and hover waits SecondaryDelay when that is
 * above 0. StopEditTimer disposes the timer, and StartEditTimer creates a new one on next use.
 */
using System;
using System.Windows.Forms;

namespace Overlay.Framework
{
	/// <summary>
	/// Item that keeps raising its click while the mouse button is held down.
	/// </summary>
	internal class RepeatButtonItem : MenuItem
	{
		#region Fields

		private System.Windows.Forms.Timer _timer;
		private int _repeatDelay;
		private int _timerTime;
		private int _repeatDelayDefault;
		private int _timerDelay;
		private DateTime _lastClick;
		#endregion

		#region Constructor

		public RepeatButtonItem(BoxStyle style, params object[] values) : base(style, values)
		{
			_repeatDelayDefault = 500;
			_repeatDelay = 150;
		}
		public RepeatButtonItem(BoxStyle style) : this(style, null)
		{}
		public RepeatButtonItem(params object[] values) : this(null, values)
		{}
		public RepeatButtonItem() : this(null, null)
		{}

		#endregion

		#region Object Model

		public int RepeatInterval
		{
			get { return _repeatDelay; }
			set
			{
				// minimum
				_repeatDelay = Math.Max(1, value);
				// A running timer takes the new interval at once; otherwise the value applies when
				// the timer is next created.
				if (_timer != null)
				{
					_timer.Interval = _repeatDelay;
				}
			}
		}

		public int InitialDelay
		{
			get { return _repeatDelayDefault; }
			set
			{
				// minimum
				_repeatDelayDefault = Math.Max(0, value);
			}
		}

		public int SecondaryDelay
		{
			get { return _timerDelay; }
			set
			{
				// minimum
				_timerDelay = Math.Max(0, value);
			}
		}

		#endregion

		#region Overrides

		public override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				OnClick();
				_timerTime = _repeatDelayDefault;
				_lastClick = DateTime.UtcNow;
				StartEditTimer();
			}
			base.OnMouseDown (e);
		}

		public override void OnMouseClick(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				StopEditTimer();
			}
			base.OnMouseClick (e);
		}

		public override void OnMouseHover(EventArgs e)
		{
			if (_timerDelay > 0)
			{
				_timerTime = _timerDelay;
				_lastClick = DateTime.UtcNow;
				StartEditTimer();
			}
			base.OnMouseHover (e);
		}

		public override void OnMouseLeave(EventArgs e)
		{
			StopEditTimer();
			base.OnMouseLeave (e);
		}

		#endregion

		#region Implementation

		private void Repeat(object sender, EventArgs e)
		{
			// A disabled, hidden or unhosted item stops repeating and clears its pressed flag.
			if (!IsEnabledInHierarchy() || !IsEffectivelyVisible() || GetHostControl() == null)
			{
				StopEditTimer();
				SetAutoSized(false);
				return;
			}
			DateTime time = DateTime.UtcNow;
			// _lastClick is not moved here, so once the delay has passed every tick clicks. With
			// the defaults, the first repeat comes on the 600 ms tick, the first after 500 ms.
			if (time.Subtract(_lastClick).TotalMilliseconds > _timerTime)
			{
				OnClick();
			}
		}

		// starts auto-repeat click
		private void StartEditTimer()
		{
			if (_timer == null)
			{
				_timer = new System.Windows.Forms.Timer();
				_timer.Tick += new EventHandler(Repeat);
				_timer.Interval = _repeatDelay;
			}
			// Disabling and then enabling restarts the interval count from now.
			_timer.Enabled = false;
			_timer.Enabled = true;
		}

		// stops auto-repeat click
		private void StopEditTimer()
		{
			// Clears the pressed flag and releases the timer, so the next start builds a fresh one
			// with the current interval.
			SetAutoSized(false);
			if (_timer != null)
			{
				_timer.Enabled = false;
				_timer.Dispose();
				_timer = null;
			}
		}
		#endregion
	}
}
