using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.BusinessObjects;
using PacketParser.Database;
using PacketParser.Factories;
using PacketParser.LogInfo;
using PacketParser.Models;
using PacketParser.Models.GraphicalModels;
using PacketParser.NavigationModels;
using PacketParser.Struct;
using PersianNameAttribute;
using Serilog;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters;

namespace PacketParser.Access
{
    public class Gozaresh_PoyaAccess
    {
    }
}
