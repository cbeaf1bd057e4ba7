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
        // Only recurses into children, so the form's top-level controls themselves are left
        // unchanged.
        foreach (var c in form.Controls)
        {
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
            subControl.Enabled = lockStatus;
            LockControls(subControl, lockStatus);
        }
    }


}
}
