using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EmissionCalculator
{
    public static class FormExtensions
    {
        /// <summary>
        /// Follows ActiveControl down to the innermost focused control; a container without an
        /// active control is itself the result.
        /// </summary>
        public static Control FindFocusedControl(this Control control)
        {
            var container = control as ContainerControl;
            while (container?.ActiveControl != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }

        /// <summary>
        /// Saved bounds are applied only when not empty and on a connected screen; a saved
        /// Minimized state opens as Normal.
        /// </summary>
        public static void RestoreWindowPosition(this Form form, Rectangle position, FormWindowState state)
        {
            if (!position.IsEmpty && Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(position)))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = position;
            }
            form.WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;
        }

        /// <summary>
        /// Bounds are stored only while the form is shown in the Normal state, so the sizing done
        /// by InitializeComponent and a maximised or minimised window never overwrite them.
        /// </summary>
        public static void SaveWindowPosition(this Form form, ref Rectangle position)
        {
            if (!form.Visible || form.WindowState != FormWindowState.Normal) return;
            position = form.Bounds;
        }

        /// <summary>
        /// Minimized is never stored, since deactivation also fires when the form is minimised.
        /// </summary>
        public static void SaveWindowState(this Form form, ref FormWindowState state)
        {
            if (form.WindowState == FormWindowState.Minimized) return;
            state = form.WindowState;
        }

        /// <summary>
        /// The form with this handle or, where none has it (Mono reports a zero main-window
        /// handle), the application's first open form.
        /// </summary>
        public static Form GetForm(this IntPtr handle)
        {
            return Control.FromHandle(handle) as Form ?? Application.OpenForms.Cast<Form>().FirstOrDefault();
        }
    }
}
