/*
 * Status block of a reply, bound from its code and message fields.
 */
using System.Text.Json.Serialization;

namespace ResumeSdk.ApiImpl.Response;

public class BaseResponseStatus
{
    [JsonPropertyName("code")]
    public int Code { get; set; }

    [JsonPropertyName("message")]
    public string Message { get; set; }
}
