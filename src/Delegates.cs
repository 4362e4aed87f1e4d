/*
 * Declares handler signatures for object-selection, option-change and parameterless notifications.
 */
namespace TelmeNex
{
    public delegate void ObjectSelected(object sender, PropertyEventArgs e);
    public delegate void OptionChanged(object sender, OptionEventArgs e);

    public delegate void ForTop();
}
