/*
 * Request body posted by ReportGeneratorClient.GetAllAsync. When unset, LoadDetail and Status are
 * sent as true and Version as "1.00"; Source and Version are Required.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.DepartmentApiModel.ReportGenerator
{
    public class ReportGeneratorFilter
    {
        [System.ComponentModel.DataAnnotations.Required]
        public ENSource Source;
        public bool LoadDetail { get; set; } = true;
        [System.ComponentModel.DataAnnotations.Required]
        public string Version = "1.00";
        public bool Status { get; set; } = true;
    }
}
