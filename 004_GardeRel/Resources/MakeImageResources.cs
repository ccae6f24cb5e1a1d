// Writes the image resources GardeRel's designer files load (image lists and ribbon images) as blank
// placeholders: GardeRel.PreviewForm.C1CommandBasedPreviewForm.resources,
// GardeRel.Controls.PreviewPrimitives.C1SettingPrimitive.resources and
// GardeRel.Controls.PreviewControls.C1ReportDesignerPreview.resources.
// Run from this folder:  mcs MakeImageResources.cs -r:System.Drawing -r:System.Windows.Forms && mono MakeImageResources.exe ../src
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

static class MakeImageResources
{
    static Bitmap Blank(int size)
    {
        return new Bitmap(size, size);
    }

    static ImageListStreamer Strip(int count)
    {
        ImageList list = new ImageList();
        list.ImageSize = new Size(16, 16);
        list.ColorDepth = ColorDepth.Depth32Bit;
        Image[] images = new Image[count];
        for (int i = 0; i < count; i++)
        {
            images[i] = Blank(16);
            list.Images.Add(images[i]);
        }
        ImageListStreamer stream = list.ImageStream;
        // Mono's streamer taken from an image collection writes only its own image array and size: fill them
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        FieldInfo imagesField = typeof(ImageListStreamer).GetField("images", flags);
        if (imagesField != null)
        {
            imagesField.SetValue(stream, images);
            typeof(ImageListStreamer).GetField("image_size", flags).SetValue(stream, list.ImageSize);
            typeof(ImageListStreamer).GetField("imageCollection", flags).SetValue(stream, null);
        }
        return stream;
    }

    // the number of SetKeyName calls on the image list in a designer file
    static int CountKeys(string file, string imageList)
    {
        return Regex.Matches(File.ReadAllText(file), Regex.Escape(imageList) + @"\.Images\.SetKeyName\(").Count;
    }

    static void Main(string[] args)
    {
        string src = args.Length > 0 ? args[0] : "../src";

        string form = Path.Combine(src, "PreviewForm/C1CommandBasedPreviewForm.Designer.cs");
        using (ResourceWriter w = new ResourceWriter("GardeRel.PreviewForm.C1CommandBasedPreviewForm.resources"))
            w.AddResource("ilSmall.ImageStream", Strip(CountKeys(form, "ilSmall")));

        string setting = Path.Combine(src, "Controls/PreviewPrimitives/C1SettingPrimitive.cs");
        using (ResourceWriter w = new ResourceWriter("GardeRel.Controls.PreviewPrimitives.C1SettingPrimitive.resources"))
            w.AddResource("ilMain.ImageStream", Strip(CountKeys(setting, "ilMain")));

        // one blank image per GetObject key of the ribbon (16 pixels for SmallImage, 32 for LargeImage)
        string preview = Path.Combine(src, "Controls/PreviewControls/C1ReportDesignerPreview.cs");
        using (ResourceWriter w = new ResourceWriter("GardeRel.Controls.PreviewControls.C1ReportDesignerPreview.resources"))
            foreach (Match m in Regex.Matches(File.ReadAllText(preview), "resources\\.GetObject\\(\"([^\"]+)\"\\)"))
                w.AddResource(m.Groups[1].Value, Blank(m.Groups[1].Value.EndsWith("LargeImage") ? 32 : 16));
    }
}
