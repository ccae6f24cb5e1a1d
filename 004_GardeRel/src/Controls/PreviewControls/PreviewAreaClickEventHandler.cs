namespace GardeRel.Controls.PreviewControls
{
    /// <summary>
    /// Represents the method that will handle the <see cref="PreviewControl.PreviewAreaClicked"/> event.
    /// </summary>
    public delegate void PreviewAreaClickEventHandler(object sender, PreviewAreaClickEventArgs e);
}
