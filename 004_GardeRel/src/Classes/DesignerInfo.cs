namespace GardeRel.Classes
{
    /// <summary>
    /// Designer information on a control the theme covers, kept in the theme file.
    /// </summary>
    public class ControlInfo
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Designer information on a preview, kept in the theme file.
    /// </summary>
    public class PreviewInfo
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Designer information on a theme item, kept in the theme file.
    /// </summary>
    public class ThemeItemDesignerInfo
    {
        public string Name { get; set; }
    }
}
