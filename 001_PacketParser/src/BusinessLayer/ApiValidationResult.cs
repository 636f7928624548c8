/*
 * Pairs a save-result type with a dictionary that maps each string key to a list of strings.
 */
using PacketParser.Entities;
using System.Collections.Generic;
namespace PacketParser.BusinessLayer
{
    public class ApiValidationResult
    {
        public ReturnSaveFuncInfoType Type { get; set; }
        public Dictionary<string,List<string>> Results { get; set; }
    }
}
