/*
 * JSON body for the parse call; the attributes fix the wire names, so C# properties can be renamed
 * but the attribute strings cannot.
 */
using System.Text.Json.Serialization;

namespace ResumeSdk.ApiImpl.Request;

public class ResumeParserRequest
{
    [JsonPropertyName("uid")]
    public string UserName { get; set; }

    [JsonPropertyName("file_name")]
    public string FileName { get; set; }

    [JsonPropertyName("file_cont")]
    public string FileContent { get; set; }

    /// <summary>
    /// Sent as pwd, the key that HttpClientDiagnosticsHandler masks before logging the body.
    /// </summary>
    [JsonPropertyName("pwd")]
    public string Password { get; set; }

    /// <summary>
    /// Version defaults to 1, and the three flag ints default to 0 when unset.
    /// </summary>
    [JsonPropertyName("version")]
    public int Version { get; set; } = 1;

    [JsonPropertyName("need_avatar")]
    public int NeedAvatar { get; set; }

    [JsonPropertyName("need_social_exp")]
    public int NeedSocialExp { get; set; }

    [JsonPropertyName("ocr_type")]
    public int OcrType { get; set; }
}
