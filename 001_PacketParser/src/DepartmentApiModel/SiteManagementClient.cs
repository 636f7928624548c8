/*
 * Declares the SiteManagementClient class, which has no members.
 */
using System.Net.Http;
using Newtonsoft.Json;
using PacketParser.DepartmentApiModel.RequestModel;
using PacketParser.Entities;
using Serilog;

namespace PacketParser.DepartmentApiModel
{
    public class SiteManagementClient
    {

    }
}
