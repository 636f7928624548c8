/*
 * Runs the password-change dialog. OK checks the typed current password against
 * CLSSystem.GlobalPass, then the new one's length, then that both new entries match, and only then
 * overwrites GlobalPass and closes with DialogResult.OK. The three text boxes share one pair of
 * focus handlers that mark the active field yellow. The form-level KeyDown handler (KeyPreview is
 * on) turns Enter into Tab and Escape into Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PacketParser.Entities;

namespace FormCustom.ManagementPassword
{
    public partial class FRMSetPass
    {
        private void OK_Button_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The check is an exact, case-sensitive string comparison. Focus moves to the
                // failing box before the message box, so the caret is back in that field once the
                // message is dismissed.
                if (TXTPas.Text != (string)CLSSystem.GlobalPass)
                {
                    TXTPas.Focus();
                    MessageBox.Show("رمز وارد شده صحیح نیست", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                else
                {
                    // Checks run in a fixed order: length first, then the match, so a
                    // two-character entry fails on length even when both boxes agree.
                    if (New1.Text.Length < 3)
                    {
                        New1.Focus();
                        MessageBox.Show("کلمه عبور باید حداقل 3 حرف باشد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else if (New1.Text != New2.Text)
                    {
                        New1.Focus();
                        MessageBox.Show("کلمه عبور وارد شده مطابقت ندارد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The new password is stored in the shared CLSSystem.GlobalPass only after all
                    // checks pass. Later compares in this dialog use the new value.
                    CLSSystem.GlobalPass = New1.Text;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private void Cancel_Button_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Shared by TXTPas, New1 and New2. sender is used through dynamic, so any sender with a
        /// BackColor property works.
        /// </summary>
        private void TXTPas_Leave(System.Object sender, System.EventArgs e)
        {
            ((dynamic)sender).BackColor = Color.White;
        }
        private void TXTPas_GotFocus(System.Object sender, System.EventArgs e)
        {
            try
            {
                ((dynamic)sender).BackColor = Color.Yellow;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private void FRMSetPass_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Enter moves focus to the next control in tab order instead of submitting, so
                    // the user steps through current, new and repeat fields.
                    case Keys.Enter:
                        {
                            // Moves on as Tab does; SendKeys.Send("{Tab}") does nothing under Mono.
                            SelectNextControl(ActiveControl, true, true, true, true);
                            break;
                        }

                    case Keys.Escape:
                        {
                            // Routed through the button so Escape follows the same close path as
                            // clicking Cancel.
                            Cancel_Button.PerformClick();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void FRMSetPass_Load(object sender, EventArgs e)
        {
        }
    }
}
