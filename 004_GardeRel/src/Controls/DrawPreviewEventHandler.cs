namespace GardeRel.Controls
{
	/// <summary>
	/// Represents the method that will handle the <see cref="ColorButtonCollection.DrawPreview"/> event.
	/// </summary>
	public delegate void DrawPreviewEventHandler(object sender, DrawPreviewEventArgs e);
}
