using System;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// A control property that, until it is set, takes the value of the same-named property of the
	/// nearest parent control that has one (else its default). When the parent changes while the
	/// value is not set, the owner's <c>OnAmbientChanged&lt;Name&gt;</c> method is called.
	/// </summary>
	internal class AmbientProperty<T>
	{
		private readonly Control _owner;
		private readonly string _name;
		private readonly T _defaultValue;
		private T _value;
		private bool _isSet;

		internal AmbientProperty(Control owner, string name, T defaultValue)
		{
			_owner = owner;
			_name = name;
			_defaultValue = defaultValue;
			_owner.ParentChanged += new EventHandler(OnOwnerParentChanged);
		}

		internal T Get()
		{
			if (_isSet)
			{
				return _value;
			}
			for (Control parent = _owner.Parent; parent != null; parent = parent.Parent)
			{
				PropertyInfo pi = parent.GetType().GetProperty(_name, BindingFlags.Public | BindingFlags.Instance);
				if (pi != null && pi.PropertyType == typeof(T) && pi.CanRead)
				{
					return (T)pi.GetValue(parent, null);
				}
			}
			return _defaultValue;
		}

		internal void Set(T value)
		{
			_value = value;
			_isSet = true;
		}

		/// <summary>Whether the value was set (and so is to be serialized).</summary>
		internal bool Serialize()
		{
			return _isSet;
		}

		internal void Reset()
		{
			_value = default(T);
			_isSet = false;
		}

		private void OnOwnerParentChanged(object sender, EventArgs e)
		{
			if (_isSet)
			{
				return;
			}
			MethodInfo mi = _owner.GetType().GetMethod("OnAmbientChanged" + _name,
				BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (mi != null)
			{
				mi.Invoke(_owner, null);
			}
		}
	}
}
