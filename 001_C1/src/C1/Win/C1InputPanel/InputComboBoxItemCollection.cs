using System.ComponentModel;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The items (options and group headers) of an <see cref="InputComboBox"/>.
	/// </summary>
	[ListBindable(false)]
	public class InputComboBoxItemCollection : InputComponentCollection
	{
		internal InputComboBoxItemCollection(InputComboBox owner) : base(owner)
		{
		}

		/// <summary>Removes every item; with <paramref name="dispose"/> the items are disposed too.</summary>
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
	}
}
