/*
 * Extension helpers for WinForms user controls. A recursive pre-order walk gathers a control and
 * all its descendants, and SuspendAll and ResumeAll use that list to pause and restart layout
 * across the whole tree. Other helpers find the nearest ancestor of a given type and switch the UI
 * culture to the Windows user's default locale.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;

namespace Bis.Configuration.ACE.Client.CustomFields.Helpers
{
    public static class UserControlExtensions
    {
        [DllImport("kernel32.dll")]
        private static extern uint GetUserDefaultLCID();

        /// <summary>
        /// Returns the control itself first, then each child followed by that child's own
        /// descendants. For example, children A (holding A1) and B give [control, A, A1, B].
        /// </summary>
        public static List<Control> AllControls(this UserControl control)
        {
            var result = new List<Control>();
            result.Add(control);
            CollectControls(control.Controls, result);
            return result;
        }

        /// <summary>
        /// Calls SuspendLayout on every control in the tree, so it is meant to be followed by a
        /// matching ResumeAll.
        /// </summary>
        public static void SuspendAll(this UserControl control)
        {
            foreach(var ctrl in control.AllControls())
            {
                ctrl.SuspendLayout();
            }
        }
        
        public static void ResumeAll(this UserControl control, bool performLayout = true)
        {
            foreach(var ctrl in control.AllControls())
            {
                ctrl.ResumeLayout(performLayout);
            }
        }

        /// <summary>
        /// Walks up the Parent chain, starting above this control, and returns the nearest ancestor
        /// of type T, or null once the top is reached.
        /// </summary>
        public static T FindCheckParent<T>(this Control control) where T : class
        {
            if (control.Parent == null)
            {
                return null;
            }
            if (control.Parent is T)
            {
                return control.Parent as T;
            }
            return control.Parent.FindCheckParent<T>();
        }

        public static void DoEvents(this UserControl control)
        {
            ApplyDoEvents();
        }

        private async static void ApplyDoEvents()
        {
            await Task.Delay(10);
        }

        /// <summary>
        /// Reads the user's default LCID and sets CurrentUICulture only when it differs from
        /// CurrentCulture's LCID. Returns true whether or not anything changed, and false if any
        /// step throws.
        /// </summary>
        public static bool TryToUseUsersLanguage(this UserControl control)
        {
            try
            {
                int lcid = (int) GetUserDefaultLCID();
                if (CultureInfo.CurrentCulture.LCID != lcid)
                {
                    CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(lcid);
                }
                return true;
            }
            catch
            {

            }
            return false;
        }

        private static void CollectControls(Control.ControlCollection collect, List<Control> list)
        {
            // Recursion ends at controls whose child collection is empty.
            if (collect.Count > 0)
            {
                foreach (Control ctrl in collect)
                {
                    list.Add(ctrl);
                    CollectControls(ctrl.Controls, list);
                }
            }
        }
    }
}
