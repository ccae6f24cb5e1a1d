/*
 * Makes an interactive item repeat its toggle while the left button is held. Pressing toggles once
 * at once, then a 150 ms timer toggles again on every tick once InitialDelay, 500 ms by default,
 * has passed since the press. With RepeatDelay set, merely hovering starts the same timer with
 * that delay and no immediate toggle. Releasing the button or leaving the item stops and disposes
 * the timer.
 */
using System;
using System.Windows.Forms;
using Overlay.Framework;

namespace Controls.Framework
{
	internal class HoverItem : InteractiveItem
	{
		private Timer timer;

		private int timerInterval;

		private int currentDelay;

		private int initialDelay;

		private int repeatDelay;

		private DateTime startTime;

		public HoverItem(BoxStyle builder, params object[] items)
			: base(builder, items)
		{
			initialDelay = 500;
			timerInterval = 150;
		}

		public HoverItem(BoxStyle builder)
			: this(builder, null)
		{
		}

		public HoverItem(params object[] items)
			: this(null, items)
		{
		}

		public HoverItem()
			: this(null, null)
		{
		}

		public int TimerInterval
		{
			get
			{
				return timerInterval;
			}
			set
			{
				// Values below one become one, and the change takes effect on a running timer at
				// once.
				timerInterval = Math.Max(1, value);
				if (timer != null)
				{
					timer.Interval = timerInterval;
				}
			}
		}

		public int InitialDelay
		{
			get
			{
				return initialDelay;
			}
			set
			{
				initialDelay = Math.Max(0, value);
			}
		}

		public int RepeatDelay
		{
			get
			{
				return repeatDelay;
			}
			set
			{
				repeatDelay = Math.Max(0, value);
			}
		}

		public override void OnMouseDown(MouseEventArgs args)
		{
			if (args.Button == MouseButtons.Left)
			{
				OnToggle();
				// startTime is not reset after a repeat, so once the delay passes every tick
				// toggles. A press at 0 gives ticks at 150, 300 and 450 with no toggle, then
				// toggles at 600, 750 and so on.
				currentDelay = initialDelay;
				startTime = DateTime.UtcNow;
				StartTimer();
			}
			base.OnMouseDown(args);
		}

		public override void OnMouseUp(MouseEventArgs args)
		{
			if (args.Button == MouseButtons.Left)
			{
				StopTimer();
			}
			base.OnMouseUp(args);
		}

		public override void OnMouseEnter(EventArgs args)
		{
			if (repeatDelay > 0)
			{
				currentDelay = repeatDelay;
				startTime = DateTime.UtcNow;
				StartTimer();
			}
			base.OnMouseEnter(args);
		}

		public override void OnMouseLeave(EventArgs args)
		{
			StopTimer();
			base.OnMouseLeave(args);
		}

		private void OnTimerTick(object sender, EventArgs args)
		{
			// If the item is disabled or hidden, or has no host control, the repeat ends and SetPressed(false) is called
			// instead of toggling.
			if (!IsEnabledInHierarchy() || !IsEffectivelyVisible() || GetHostControl() == null)
			{
				StopTimer();
				SetPressed(false);
			}
			else if (DateTime.UtcNow.Subtract(startTime).TotalMilliseconds > (double)currentDelay)
			{
				OnToggle();
			}
		}

		private void StartTimer()
		{
			if (timer == null)
			{
				timer = new Timer();
				timer.Tick += OnTimerTick;
				timer.Interval = timerInterval;
			}
			// Switching the timer off and on restarts its interval, so the first tick comes a full
			// interval after the press.
			timer.Enabled = false;
			timer.Enabled = true;
		}

		private void StopTimer()
		{
			SetPressed(false);
			if (timer != null)
			{
				timer.Enabled = false;
				timer.Dispose();
				timer = null;
			}
		}
	}
}
