using System;
using System.Windows.Forms;
using C1.Win.C1Themes;
using GardeRel.Classes;
using GardeRel.PreviewForm;

namespace GardeRel
{
    internal static class Program
    {
        /// <summary>
        /// Shows the theme preview form with the theme of the file named on the command line (else the default
        /// theme). The form hides itself when closed; the program ends then.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            C1Theme theme = args.Length > 0 ? C1Theme.Load(args[0], new DesignerSerializer()) : C1Theme.Default;
            ThemeHandler themeHandler = new ThemeHandler(theme);
            C1CommandBasedPreviewForm form = new C1CommandBasedPreviewForm();
            ((IPreviewForm)form).ThemeHandler = themeHandler;
            form.ApplyTheme(themeHandler.Theme);
            form.VisibleChanged += delegate
            {
                if (!form.Visible)
                    Application.ExitThread();
            };
            Application.Run(form);
        }
    }
}
