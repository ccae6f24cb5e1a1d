using System;
using C1.Win.C1Themes;

namespace GardeRel.Classes
{
    /// <summary>
    /// Used for Theme Actions.
    /// </summary>
    public enum ThemeActionType
    {
        /// <summary>
        /// Occurs when new theme is created.
        /// </summary>
        ThemeCreated,
        /// <summary>
        /// Occurs when new theme is opened.
        /// </summary>
        ThemeOpened,
        /// <summary>
        /// Occurs when the theme is saved.
        /// </summary>
        ThemeSaved,
        /// <summary>
        /// Occurs before a theme is going to be closed.
        /// </summary>
        ThemeClosed,
        /// <summary>
        /// Occurs after changing of any theme properties.
        /// </summary>
        ThemePropertiesChanged,
        /// <summary>
        /// Indicates that an undo or redo operation is in progress.
        /// </summary>
        UndoRedo,
        /// <summary>
        /// Occurs when new <see cref="C1.Win.C1Themes.ThemeItem"/> is added to the theme.
        /// </summary>
        ItemsAdded,
        /// <summary>
        /// Occurs when the existing <see cref="C1.Win.C1Themes.ThemeItem"/> is removed from the theme.
        /// </summary>
        ItemsRemoved,
        /// <summary>
        /// Occurs after changing properties of the existing <see cref="C1.Win.C1Themes.ThemeItem"/>
        /// </summary>
        ItemsChanged,
        /// <summary>
        /// Occurs after pasting <see cref="C1.Win.C1Themes.ThemeItem"/> from the clipboard.
        /// </summary>
        ItemsPasted
    }

    /// <summary>
    /// Defines the ValueType of a property.
    /// </summary>
    public enum ThemeValueType
    {
        /// <summary>
        /// Property value was not initialized.
        /// </summary>
        NoValue = 0,
        /// <summary>
        /// Property is constant.
        /// </summary>
        Const = 1,
        /// <summary>
        /// Property is set as "default".
        /// </summary>
        Default = 2,
        /// <summary>
        /// Property is reference.
        /// </summary>
        Ref = 3,
        /// <summary>
        /// Different ValueTypes of ControlInfo properties when group selected.
        /// </summary>
        DifferentSources = 4,
        /// <summary>
        /// Reference source was not found.
        /// </summary>
        Error = 5
    }

    /// <summary>
    /// Delegate for <see cref="ThemeHandler"/>Actions.
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e"><see cref="ThemeActionEventArgs"/> that contains Action information.</param>
    public delegate void ThemeActionEventHandler(ThemeHandler sender, ThemeActionEventArgs e);

    /// <summary>
    /// Delegate for <see cref="UndoActionAddEventArgs"/> Added event.
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e"><see cref="UndoActionAddEventArgs"/> that contains Action information.</param>
    public delegate void UndoActionAddEventHandler(ThemeHandler sender, UndoActionAddEventArgs e);
}
