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
	}
}
