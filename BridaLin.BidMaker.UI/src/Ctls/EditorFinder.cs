/*
 * Walks a container's control tree depth first, in Controls order, and gathers every editor into
 * one flat list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BridaLin.BidMaker.UI.Ctls
{
    public static class EditorFinder
    {
        public static List<BaseEdit> FindEditors(System.Windows.Forms.Control drawControl)
        {
            var editors = new List<BaseEdit>();

            foreach (System.Windows.Forms.Control control in drawControl.Controls)
            {
                // Editors end the descent, so controls nested inside an editor are never
                // collected.
                if (control is BaseEdit)
                    editors.Add(control as BaseEdit);
                else
                    editors.AddRange(FindEditors(control));
            }

            return editors;
        }
    }
}
