/*
 * Toolbars that show commands of a main menu primitive by linking to the command objects in its
 * holder, with each subclass naming the commands it wants. Setting MainMenuPrimitive rebuilds the
 * links and subscribes to StatesUpdated, so each state pass of the menu refreshes the toolbar's
 * buttons. The menu creates the commands, and the toolbar only links to them.
 */
using System.ComponentModel;
using C1.Win.C1Command;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// A toolbar of the preview showing some of the main menu's commands, named by <see cref="CommandNames"/>.
    /// </summary>
    public abstract class C1MenuCommandsToolbar : C1ToolBar
    {
        private C1MainMenuPrimitive _mainMenuPrimitive;

        /// <summary>
        /// Names must match the Name given to commands in the main menu; a name with no match adds
        /// no button.
        /// </summary>
        protected abstract string[] CommandNames { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1MainMenuPrimitive MainMenuPrimitive
        {
            get { return _mainMenuPrimitive; }
            set
            {
                // Unsubscribes from the old menu before switching, so a replaced menu no longer
                // updates this toolbar.
                if (_mainMenuPrimitive != null)
                    _mainMenuPrimitive.StatesUpdated -= MainMenuStatesUpdated;
                _mainMenuPrimitive = value;
                // Links are cleared on every set, including a set to null, so a toolbar left
                // without a menu shows no buttons.
                CommandLinks.Clear();
                if (value == null)
                    return;
                value.StatesUpdated += MainMenuStatesUpdated;
                // Uses the menu's own holder, so the links refer to the same command instances
                // whose states the menu queries.
                CommandHolder = value.CommandHolder;
                int order = 0;
                // The outer loop over CommandNames sets the button order: New, Open, Save and
                // Print get sort orders 0 to 3. A name matching several commands adds one link for
                // each, and order counts only the matches.
                foreach (string name in CommandNames)
                    foreach (C1Command command in value.CommandHolder.Commands)
                        if (command.Name == name)
                        {
                            C1CommandLink link = new C1CommandLink();
                            link.Command = command;
                            link.SortOrder = order++;
                            CommandLinks.Add(link);
                        }
            }
        }

        private void MainMenuStatesUpdated(object sender, System.EventArgs e)
        {
            // Pulls the command states the menu has just queried into the buttons.
            UpdateStates();
        }
    }

    public class C1FileToolBar : C1MenuCommandsToolbar
    {
        protected override string[] CommandNames
        {
            get { return new[] { "New", "Open", "Save", "Print" }; }
        }
    }

    public class C1EditToolbar : C1MenuCommandsToolbar
    {
        protected override string[] CommandNames
        {
            get { return new[] { "Undo", "Redo", "Cut", "Copy", "Paste" }; }
        }
    }

    public class C1FormatToolbar : C1MenuCommandsToolbar
    {
        protected override string[] CommandNames
        {
            get { return new[] { "Bold", "Italic", "Underline", "AlignLeft", "AlignCenter", "AlignRight" }; }
        }
    }

    /// <summary>The views of the grid and the schedule, and the refresh of the preview.</summary>
    public class C1StatesToolbar : C1MenuCommandsToolbar
    {
        protected override string[] CommandNames
        {
            // Table grid and chart view commands are not listed, so they appear only in the menu.
            get { return new[] { "FlexGridNormal", "FlexGridTree", "FlexGridSubtotals", "ScheduleDayView", "ScheduleWeekView", "ScheduleMonthView", "RefreshPreview" }; }
        }
    }
}
