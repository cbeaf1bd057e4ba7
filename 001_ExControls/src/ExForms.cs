using System.Windows.Forms;

namespace ExControls
{
public static class ExForms
{
    /// <summary>
    /// Disable/enable form controls.
    /// </summary>
    public static void LockInterface(this Form form, bool lockStatus)
    {
        // Applies the state to the form's top-level controls and recurses into their children.
        foreach (var c in form.Controls)
        {
            ((Control)c).Enabled = !lockStatus;
            LockControls(((Control)c), lockStatus);
        }
    }
    /// <summary>
    /// Disable/enable controls.
    /// </summary>
    public static void LockControls(Control control, bool lockStatus)
    {
        foreach (Control subControl in control.Controls)
        {
            subControl.Enabled = !lockStatus;
            LockControls(subControl, lockStatus);
        }
    }


}
}
