using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The input components of a <see cref="C1InputPanel"/> or of a component holding others; adding a
	/// component attaches it to the owner and puts its element into the owner's layout.
	/// </summary>
	[ListBindable(false)]
	public class InputComponentCollection : Collection<InputComponent>
	{
		private readonly IInputComponent _owner;

		internal InputComponentCollection(IInputComponent owner)
		{
			_owner = owner;
		}

		/// <summary>Adds the components in their order.</summary>
		public void AddRange(InputComponent[] components)
		{
			foreach (InputComponent component in components)
			{
				Add(component);
			}
		}

		protected override void InsertItem(int index, InputComponent item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			base.InsertItem(index, item);
			Attach(index, item);
		}

		protected override void SetItem(int index, InputComponent item)
		{
			Detach(this[index]);
			base.SetItem(index, item);
			Attach(index, item);
		}

		protected override void RemoveItem(int index)
		{
			InputComponent item = this[index];
			base.RemoveItem(index);
			Detach(item);
		}

		protected override void ClearItems()
		{
			InputComponent[] items = new InputComponent[Count];
			CopyTo(items, 0);
			base.ClearItems();
			foreach (InputComponent item in items)
			{
				Detach(item);
			}
		}

		private void Attach(int index, InputComponent item)
		{
			ItemList elements = _owner.GetElements();
			if (elements != null)
			{
				elements.Remove(item.XInputElement);
				elements.Insert(Math.Min(index, elements.Count), item.XInputElement);
			}
			item.Owner = _owner;
			if (!_owner.Initializing)
			{
				item.UpdateReadOnly();
			}
			RefreshPanel(item.InputPanel);
		}

		private void Detach(InputComponent item)
		{
			ItemList elements = _owner.GetElements();
			if (elements != null)
			{
				elements.Remove(item.XInputElement);
			}
			C1InputPanel panel = item.InputPanel;
			if (ReferenceEquals(item.Owner, _owner))
			{
				item.Owner = null;
			}
			RefreshPanel(panel);
		}

		// the panel styles and lays out its elements again (not while it is being initialized)
		private static void RefreshPanel(C1InputPanel panel)
		{
			if (panel != null)
			{
				panel.RefreshLayout();
			}
		}

		/// <summary>Removes every component; with <paramref name="dispose"/> the components are disposed too.</summary>
		internal void Clear(bool dispose)
		{
			InputComponent[] items = new InputComponent[Count];
			CopyTo(items, 0);
			Clear();
			if (dispose)
			{
				foreach (InputComponent item in items)
				{
					item.Dispose();
				}
			}
		}

		/// <summary>Gives the elements the order of the components (after initialization).</summary>
		internal void AssertCreationSequenceOrder()
		{
			ItemList elements = _owner.GetElements();
			if (elements == null)
			{
				return;
			}
			for (int i = 0; i < Count; i++)
			{
				InputElement element = this[i].XInputElement;
				if (elements.IndexOf(element) != i)
				{
					elements.Remove(element);
					elements.Insert(Math.Min(i, elements.Count), element);
				}
			}
		}

		/// <summary>Applies the owner's settings (read-only state) to every component.</summary>
		internal void ReloadSettings()
		{
			foreach (InputComponent item in this)
			{
				item.UpdateReadOnly();
				InputComponentCollection children = item.GetComponents();
				if (children != null)
				{
					children.ReloadSettings();
				}
			}
		}

		internal void SetInputPanel(C1InputPanel inputPanel)
		{
			foreach (InputComponent item in this)
			{
				item.SetInputPanel(inputPanel);
			}
		}
	}
}
