namespace GardeRel.Controls
{
	/// <summary>
	/// Represents type of gradient.
	/// </summary>
	public enum GradientType
	{
		/// <summary>
		/// Milti-color gradient using two colors and position of intermediate color.
		/// </summary>
		Blend = 0,

		/// <summary>
		/// Milti-color gradient using array of colors and array of positions.
		/// </summary>
		InterpolationColors = 1
	}

	/// <summary>
	/// Represents the method that will handle the <see cref="GradientPointsControl.GradientPointChanged"/> event.
	/// </summary>
	public delegate void GradientPointEventHandler(GradientPointsControl sender, GradientPointEventArgs e);
}
