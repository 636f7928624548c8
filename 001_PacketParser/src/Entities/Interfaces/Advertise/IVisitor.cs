/*
 * Visitor in a department with short MasterCount and SlaveCount, an IsAgent flag, an
 * AdvReplacement string, full name, phone and Enable_Status kept as a string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IVisitor : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        short MasterCount { get; set; }
        short SlaveCount { get; set; }
        bool IsAgent { get; set; }
        string AdvReplacement { get; set; }
        string FullName { get; set; }
        string Enable_Status { get; set; }
        string Phone { get; set; }
        Guid DepartmentGuid { get; set; }
    }
}
