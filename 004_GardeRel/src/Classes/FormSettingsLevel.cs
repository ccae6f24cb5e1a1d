/*
 * Names two levels at which form settings apply: Doc and Form.
 */
namespace GardeRel.Classes
{
    public enum FormSettingsLevel
    {
        Doc, Form
    }
}
