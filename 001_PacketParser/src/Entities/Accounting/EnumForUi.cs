/*
 * Wraps each value of an enum type T for UI binding and pairs it with the text from GetDisplay.
 * GetAll builds a new list on every call, and DisplayMembers and ValueMembers project from it, so
 * each read of them enumerates the enum again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities.Accounting
{
    public class EnumForUi<T> where T : Enum
    {
        public T ValueMember { get; set; }
        public string DisplayMember { get => ValueMember.GetDisplay(); }

        public static List<string> DisplayMembers
            => GetAll()?.Select(p => p.DisplayMember)?.ToList();

        public static List<T> ValueMembers
            => GetAll()?.Select(p => p.ValueMember)?.ToList();

        public static List<EnumForUi<T>> GetAll()
        {

            var ret = new List<EnumForUi<T>>();
            try
            {
#pragma warning disable IDE0007 // Use implicit type
#pragma warning disable CA1800 // Do not cast unnecessarily
                // Enum.GetValues returns values ordered by their underlying value; if anything
                // throws, the error is logged and the items added so far are returned.
                foreach (T item in Enum.GetValues(typeof(T)))
                {
                    var enItem = new EnumForUi<T>() { ValueMember = (T)item };
                    ret.Add(enItem);
                }
#pragma warning restore IDE0007 // Use implicit type
#pragma warning restore CA1800 // Do not cast unnecessarily                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }
    }
}
