/*
 * Generic response envelope whose typed Data property is read from the JSON "Result" field under
 * both serializers.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
namespace PacketParser.DepartmentApiModel
{
    public class ApiResponseModel<T>
    {
        public string Message { get; set; }
        [JsonProperty("Result"), JsonPropertyName("Result")]
        public T Data { get; set; }
    }
}
