/*
 * Declares callback signatures for control-mode switches and for edit-mode changes that carry a
 * confirm flag.
 */
namespace TellaLia.SubForms
{
    public delegate void ControlModeEventHandler(bool advancedMode);
    public delegate void EditModeChangedEventHandler(bool editModeActive, bool confirmChanges);
}
