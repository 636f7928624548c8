/*
 * JSON result shape whose boolean Data maps to a "Result" field under both System.Text.Json and
 * Newtonsoft.Json, with Message defaulting to an empty list.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace PacketParser.DepartmentApiModel
{
    public class DepJsonResponse
    {
        [JsonPropertyName("Result")]
        [JsonProperty("Result")]
        public bool Data { get; set; }
        public List<string> Message { get; set; } = new List<string>();
    }
}
