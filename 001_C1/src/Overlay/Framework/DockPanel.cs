using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Overlay.Framework
{
	/// <summary>
	/// A container that docks its children to its edges; the remaining
	/// space is given to the children docked with Fill.
	/// </summary>
	internal class DockPanel : LayoutBase
	{
		protected Hashtable dockStyles = new Hashtable();

		/// <summary>
		/// Constructor for the DockPanel element.
		/// </summary>
		/// <param name="style">The style of the panel.</param>
		public DockPanel(BoxStyle style) : base(style)
		{
		}

		public DockPanel() : this((BoxStyle)null)
		{
		}

		/// <summary>
		/// Adds an element to the children and docks it.
		/// </summary>
		/// <param name="element">the element to be added to the collection.</param>
		/// <param name="dock">the dock style of the element.</param>
		public void AddChild(Element element, DockStyle dock)
		{
			this.GetChildren().Add(element);
			this.SetDock(element, dock);
		}

		public void SetDock(Element element, DockStyle dock)
		{
			if (element.GetParent() != this)
			{
                throw new ArgumentException("Element is not a child of this DockPanel.");
            }

			if (dock == DockStyle.Fill)
			{
				if (dockStyles.ContainsKey(element))
				{
					dockStyles.Remove(element);
                }
			}//end if
			else
			{
				dockStyles[element] = dock;
            }

			InvalidateLayout();
		}

		public DockStyle GetDock(Element element)
		{
			object value = dockStyles[element];
			if (value != null)
			{
				return (DockStyle)value;
            }

			return DockStyle.Fill;
		}

        /// <summary>
		/// Creates a copy of the panel with the same dock styles.
		/// </summary>
		/// <returns>a copy of the object.</returns>
		public override Element Clone()
		{
			//Create a new clone object.
			DockPanel nObj = (DockPanel)base.Clone();

			//Initialize the internal variables.
			nObj.dockStyles = new Hashtable();

			//copy over.
			for (int i = 0; i < this.GetChildren().Count; ++i)
			{
				DockStyle dock = GetDock(this.GetChildren().GetItem(i));
				nObj.SetDock(nObj.GetChildren().GetItem(i), dock);
            }

			return nObj;
		}

		public override void OnPaint(Graphics g)
		{
			if (this.IsDirty())
			{
				this.ResizeToParent();
				this.RenderChildren(g);
				this.SetDirty(false);
			}//end if
		}

		protected override void RenderChildren(Graphics g)
		{
			//Calculate the area required by the docked elements.
			Size size = Size.Empty;

			for (int index = this.GetChildren().Count - 1; index >= 0; index--)
			{
				Element child = this.GetChildren().GetItem(index);

				if (!child.IsVisible())
				{
					continue;
                }

				if (child.HasSizeFlags())
				{
					child.InvalidateLayout();
                }

                if (child.IsDirty())
				{
					child.OnPaint(g);
                }

				switch (GetDock(child))
				{
					case DockStyle.Top:
					case DockStyle.Bottom:
						size.Height += child.GetHeight();
						size.Width = Math.Max(size.Width, child.GetWidth());
						continue;
					case DockStyle.Left:
					case DockStyle.Right:
						size.Width += child.GetWidth();
						size.Height = Math.Max(size.Height, child.GetHeight());
						continue;
					case DockStyle.Fill:
						size.Width = Math.Max(size.Width, child.GetWidth());
						size.Height = Math.Max(size.Height, child.GetHeight());
						break;
                }
			}

			this.SetClientSize(size);

			Rectangle remaining = GetClientBounds();
			foreach (Element child in this.GetChildren())
			{
				if (!child.IsVisible())
				{
					continue;
                }

				Rectangle bounds = remaining;

				int height = Math.Min(child.GetHeight(), remaining.Height);
				int width = Math.Min(child.GetWidth(), remaining.Width);

				//Dock the element...
				DockStyle dock = GetDock(child);

				if (IsSuspended())
				{
					if (dock == DockStyle.Left)
						dock = DockStyle.Right;
					else if (dock == DockStyle.Right)
						dock = DockStyle.Left;
				}

				switch (dock)
				{
					case DockStyle.Fill:
						continue;
					case DockStyle.Top:
						bounds.Height = height;
						remaining.Y += height;
						remaining.Height -= height;
						break;
					case DockStyle.Bottom:
						bounds.Y = remaining.Bottom - height;
						bounds.Height = height;
						remaining.Height -= height;
						break;
					case DockStyle.Left:
						bounds.Width = width;
						remaining.X += width;
						remaining.Width -= width;
						break;
					case DockStyle.Right:
						bounds.X = remaining.Right - width;
						bounds.Width = width;
						remaining.Width -= width;
						break;
                }

				child.ArrangeAndPaint(g, bounds);
			}//end foreach

			foreach (Element child in this.GetChildren())
			{
				if (child.IsVisible() && GetDock(child) == DockStyle.Fill)
				{
					child.ArrangeAndPaint(g, remaining);
                }
			}
		}


	}//end class DockPanel
}//end namespace Overlay.Framework
