/*
 * Shortcut entry for a form, keyed by FormName and Name, holding an Int32 ShortCutKey, a Func
 * string, BackColor and ForeColor strings, an ImageSrc, Enable and Visable flags, an Int16
 * SubItems value and a CashierGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IShortCut : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
         string FormName { get; set; }
         string Name { get; set; }
         Int32 ShortCutKey { get; set; }
         string Func { get; set; }
         Guid CashierGuid { get; set; }
         string Description { get; set; }
         string BackColor { get; set; }
         string ForeColor { get; set; }
         string ImageSrc { get; set; }
         bool Enable { get; set; }
         bool Visable { get; set; }
         Int16 SubItems { get; set; }
    }
}
