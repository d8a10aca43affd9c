/*
 * Adds an APPCODE Authorization header to outgoing calls and logs each call, as two
 * DelegatingHandler steps that each do their work and then pass the request on through
 * base.SendAsync. The auth handler reads the options once, when it is built, and acts only when
 * Provider is 20. The diagnostics handler logs the URI, the request body with the pwd value
 * masked, the whole response body and two timings.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Volo.Abp;
using Volo.Abp.DependencyInjection;

namespace ResumeSdk.ApiImpl.Handlers;


public class AuthHttpClientHandler : DelegatingHandler, ITransientDependency
{
    private readonly ResumeSdkOptions _options;
    public AuthHttpClientHandler(IOptions<ResumeSdkOptions> options)
    {
        _options = options.Value;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Any Provider other than 20 sends the request with no Authorization header; 20 is also
        // the options default.
        if (_options.Provider == 20)
        {
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("APPCODE", _options.AppCode);
        }

        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }
}


public class HttpClientDiagnosticsHandler : DelegatingHandler, ITransientDependency
{
    private readonly ILogger<HttpClientDiagnosticsHandler> _logger;

    public HttpClientDiagnosticsHandler(ILogger<HttpClientDiagnosticsHandler> logger)
    {
        _logger = logger;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var totalElapsedTime = Stopwatch.StartNew();
        //请求日志
        _logger.LogInformation($"Request: {request.RequestUri}");
        if (request.Content != null)
        {
            var content = await request.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Masks the password before logging, so {"pwd" : "abc1"} is logged as {"pwd":"***"}.
            // Only a JSON string value under the exact key pwd is matched.
            content = Regex.Replace(content, "\"pwd\"\\s*:\\s*\"[^\"]*\"", "\"pwd\":\"***\"");
            _logger.LogInformation($"Request Content: {content}");
        }
        // This timer starts after the request body is read and logged, so it covers the downstream
        // send and the response-body read, while totalElapsedTime also includes the request
        // logging.
        var responseElapsedTime = Stopwatch.StartNew();
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        //返回数据日志
        if (response.Content != null)
        {
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            _logger.LogInformation($"Response Content: {content}");
        }
        responseElapsedTime.Stop();
        _logger.LogInformation($"Response elapsed time: {responseElapsedTime.ElapsedMilliseconds} ms");
        totalElapsedTime.Stop();
        _logger.LogInformation($"Total elapsed time: {totalElapsedTime.ElapsedMilliseconds} ms");
        return response;
    }


}
