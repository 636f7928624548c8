/*
 * Returns the current Windows account name without its domain prefix, or an error text after
 * logging if the lookup throws.
 */
using PacketParser.Entities;
using System;
using System.Security.Principal;

namespace PacketParser
{
    public class WindowsPlatform : IWindowsPlatform
    {
        public string GetUsername()
        {
            try
            {
                var name = WindowsIdentity.GetCurrent().Name;
                var temp = name.Split('\\');
                if (temp.Length > 1)
                {
                    return temp[1];
                }
                return name;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.Instance.StartLog(ex);
                return "cant get user error:" + ex.Message;
            }
        }
         
    }
}
