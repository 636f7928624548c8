/*
 * Supplies the two passwords that the password dialogs check. The general password is read and
 * written through CLSRegistry under the key in ReKey, and it falls back to a built-in default when
 * nothing is stored or the read throws. The manager password is a constant. Both are typed as
 * object, so callers cast them to string before comparing.
 */
using System;
using System.Windows.Forms;
using PacketParser.Entities;

namespace FormCustom.ManagementPassword;

public class CLSSystem
{
    private const string ReKey = "X9806539";

    public static object GlobalPass
    {
        get
        {
            try
            {
                var text = CLSRegistry.Read(ReKey);
                // A null or empty read gives the same default as the catch path, so the getter
                // always returns a non-empty string.
                if (string.IsNullOrEmpty(text))
                    text = "05155501234";
                return text;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                return "05155501234";
            }
        }

        set
        {
            try
            {
                // A null or empty value is refused with a message box and is not written. A
                // non-string value fails at the dynamic call and is logged by the catch.
                if (!string.IsNullOrEmpty((dynamic)value))
                    CLSRegistry.Write(ReKey, ((dynamic)value).ToString());
                else
                    MessageBox.Show("رمز خالی است ، عملیات ثبت نشد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
    }

    public static object GlobalManagerPass => "MANAGER_PASSWORD_PLACEHOLDER";
}
