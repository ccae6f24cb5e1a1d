/*
 * Invisible marker element that holds an anchor's href, target and name, with an opening flag that
 * tells the opening marker from the closing one.
 */
namespace Overlay.Framework.Html
{
	internal class AnchorTag : Element
	{
		private string _href;
		private string _target;
		private string _name;
		private bool _opening;

		public AnchorTag()
		{
			// Markers are hidden so they take part in the child list without drawing anything.
			SetVisible(false);
		}

		public string GetHref()
		{
			if (_href == null)
			{
				return string.Empty;
			}
			return _href;
		}

		public void SetHref(string value)
		{
			_href = value;
		}

		public string GetTarget()
		{
			if (_target == null)
			{
				return string.Empty;
			}
			return _target;
		}

		/// <summary>
		/// These setters hide the Element members of the same name and only store the value.
		/// </summary>
		public new void LoadImage(string value)
		{
			_target = value;
		}

		public string GetName()
		{
			if (_name == null)
			{
				return string.Empty;
			}
			return _name;
		}

		public new void LoadBitmap(string value)
		{
			_name = value;
		}

		public bool IsOpening()
		{
			return _opening;
		}

		public new void IsForegroundOwnedByApp(bool value)
		{
			_opening = value;
		}
	}
}
