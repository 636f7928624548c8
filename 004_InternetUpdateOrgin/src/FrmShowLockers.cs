/*
 * Builds a dialog listing each locking process by name and id, with one OK button that closes it;
 * the processes themselves are left alone.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Internet_UpdateOrgin
{
    /// <summary>Lists the programs that hold a file the updater is about to replace, so the user can close them.</summary>
    public class FrmShowLockers : Form
    {
        public FrmShowLockers(string fileName, List<Process> lockers)
        {
            Text = "فایل در حال استفاده";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 240);
            var label = new Label
            {
                Dock = DockStyle.Top,
                Height = 40,
                Text = "برنامه های زیر از فایل " + fileName + " استفاده می کنند؛ لطفا آنها را ببندید و تایید را بزنید"
            };
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(lockers.Select(p => (object)$"{p.ProcessName} ({p.Id})").ToArray());
            var ok = new Button { Dock = DockStyle.Bottom, Text = "تایید", DialogResult = DialogResult.OK };
            // The filling list is added first, so docking lays it out last and it gets only the
            // space left between the top label and the bottom button.
            Controls.Add(list);
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
