namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// A component whose text can carry a keyboard accelerator that the panel registers in the
	/// form's accelerator table.
	/// </summary>
	internal interface IChangeNotifier
	{
	}
}
