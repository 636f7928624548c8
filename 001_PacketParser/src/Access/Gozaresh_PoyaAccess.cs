/*
 * Declares an access class with no members, so an instance holds no flags and grants or denies
 * nothing by itself.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.Models;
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
