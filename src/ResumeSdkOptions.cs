/*
 * Bound settings; the default Provider of 20 makes AuthHttpClientHandler send the APPCODE header.
 */
namespace ResumeSdk.ApiImpl
{
    public class ResumeSdkOptions
    {
        public string? Url { get; set; }
        public int Provider { get; set; } = 20;
        public string? UserName { get; set; }
        public string? Password { get; set; }
        public string? AppCode { get; set; }
    }
}
