/*
 * Describes a click on a link: the mouse button, the link's HRef and Target strings, and the click
 * point. The constructor sets every value, and none can be changed afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
	public class LinkClickedEventArgs : EventArgs
	{
		private MouseButtons _button;

		private string _hRef;

		private string _target;

		/// <summary>
		/// The point is stored as two ints, so Location builds a new Point on each read, and
		/// changing that copy never changes X or Y.
		/// </summary>
		private int _x;

		private int _y;

		public MouseButtons Button
		{
			get
			{
				return this._button;
			}
		}

		public Point Location
		{
			get
			{
				return new Point(this._x, this._y);
			}
		}

		public int X
		{
			get
			{
				return this._x;
			}
		}

		public int Y
		{
			get
			{
				return this._y;
			}
		}

		public string HRef
		{
			get
			{
				return this._hRef;
			}
		}

		public string Target
		{
			get
			{
				return this._target;
			}
		}

		public LinkClickedEventArgs(MouseButtons button, Point location, string hRef, string target)
		{
			this._button = button;
			this._hRef = hRef;
			this._target = target;
			this._x = location.X;
			this._y = location.Y;
		}
	}
}
