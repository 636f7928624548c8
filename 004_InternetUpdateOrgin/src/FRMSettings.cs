/*
 * Shows the stored server address and the update-files flag, and on save writes both back through
 * SettingsUtilities only when the address is an absolute http or https URL. Cancel, Escape or
 * closing the window leave the registry as it was.
 */
using Internet_UpdateOrgin.Classes;
using System;
using System.Windows.Forms;

namespace Internet_UpdateOrgin
{
    /// <summary>
    /// The settings the updater reads (SettingsUtilities): the update server address, used from the
    /// next start, and whether the required files are updated.
    /// </summary>
    public class FRMSettings : Form
    {
        private readonly TextBox TxtApiUrl = new TextBox { Left = 12, Top = 32, Width = 356 };
        private readonly CheckBox ChkUpdateFiles = new CheckBox { Left = 12, Top = 64, Width = 356, Text = "بروزرسانی فایل ها" };

        public FRMSettings()
        {
            Text = "تنظیمات";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(380, 136);
            var label = new Label { Left = 12, Top = 8, Width = 356, Text = "آدرس سرور بروزرسانی (از اجرای بعدی)" };
            var save = new Button { Left = 12, Top = 96, Width = 100, Text = "ذخیره" };
            var cancel = new Button { Left = 120, Top = 96, Width = 100, Text = "انصراف", DialogResult = DialogResult.Cancel };
            TxtApiUrl.RightToLeft = RightToLeft.No;
            // The getter gives the built-in address when none is stored and adds a trailing slash.
            TxtApiUrl.Text = SettingsUtilities.ApiUrl;
            ChkUpdateFiles.Checked = SettingsUtilities.UpdateFiles();
            save.Click += BtnSave_Click;
            Controls.AddRange(new Control[] { label, TxtApiUrl, ChkUpdateFiles, save, cancel });
            AcceptButton = save;
            CancelButton = cancel;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // A relative address or another scheme such as ftp shows a message and keeps the
            // dialog open with nothing saved.
            if (!Uri.TryCreate(TxtApiUrl.Text.Trim(), UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                Program.ShowMessage("آدرس سرور معتبر نیست", MessageBoxIcon.Stop);
                return;
            }
            SettingsUtilities.ApiUrl = uri.ToString();
            SettingsUtilities.SetUpdateFiles(ChkUpdateFiles.Checked);
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
