/*
 * Refit contract that POSTs the request as the body to /ResumeParser on the client's base address
 * and returns the deserialized reply.
 */
using Refit;
using ResumeSdk.ApiImpl.Request;
using ResumeSdk.ApiImpl.Response;

namespace ResumeSdk.ApiImpl;

public interface IResumeSdkApi
{
    [Post("/ResumeParser")]
    Task<ResumeParserResponse> ResumeParserAsync(ResumeParserRequest request);
}
