using System.Net;
using System.Text;
using Refit;
using Xunit;

namespace ResumeSdk.ApiImpl.Tests;

public class ResumeSdkApiTests : IClassFixture<StandInService>
{
    private readonly StandInService _service;

    public ResumeSdkApiTests(StandInService service)
    {
        _service = service;
    }

    [Fact]
    public async Task ParsesEachResumeIntoItsOwnResult()
    {
        // The correct AppCode goes in the header, and the stub then ignores uid and pwd, so empty
        // credentials are accepted.
        using var host = ModuleHost.Start(_service.Url, StandInService.AppCode);
        var first = "Li Na\nData analyst\nli.na@example.com\n+86 139-1234-5678\n";
        // The leading blank line and spaces are skipped: the stub's name is the first non-empty
        // trimmed line, "John Smith". 555-123-4567 matches the phone pattern as 3, 3 and 4 digits
        // without a country code.
        var second = "\n  John Smith  \nReach me at john.smith@mail.example.org or 555-123-4567.\n";

        var a = await host.Api.ResumeParserAsync(ModuleHost.Request(first, "", ""));
        var b = await host.Api.ResumeParserAsync(ModuleHost.Request(second, "", ""));

        Assert.Equal((0, "Li Na", "li.na@example.com", "+86 139-1234-5678", first),
            (a.Status.Code, a.Result.name, a.Result.email, a.Result.phone, a.Result.raw_text));
        Assert.Equal((0, "John Smith", "john.smith@mail.example.org", "555-123-4567", second),
            (b.Status.Code, b.Result.name, b.Result.email, b.Result.phone, b.Result.raw_text));
    }

    [Fact]
    public async Task WrongAppCodeIsRefusedWith401AndNotRetried()
    {
        // Correct uid and pwd don't help, because the stub checks only the header once APPCODE is
        // present.
        using var host = ModuleHost.Start(_service.Url, "wrong-appcode");

        var error = await Assert.ThrowsAsync<ApiException>(() =>
            host.Api.ResumeParserAsync(ModuleHost.Request("Li Na", StandInService.UserName, StandInService.Password)));

        Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        // A single Request line shows the 401 went out once and was not retried.
        Assert.Equal(1, host.RequestLines);
    }

    [Fact]
    public async Task OtherProviderSendsNoAppCodeAndIsAcceptedThroughUidAndPwd()
    {
        // A wrong AppCode still succeeds here. The stub checks uid and pwd only when no APPCODE
        // header arrives.
        using var host = ModuleHost.Start(_service.Url, "wrong-appcode", provider: 10);

        var response = await host.Api.ResumeParserAsync(
            ModuleHost.Request("Li Na", StandInService.UserName, StandInService.Password));

        Assert.Equal("Li Na", response.Result.name);
    }

    [Fact]
    public async Task DiagnosticsLogUriMaskedBodyAndResponse()
    {
        using var host = ModuleHost.Start(_service.Url, StandInService.AppCode);

        await host.Api.ResumeParserAsync(ModuleHost.Request("Li Na", StandInService.UserName, StandInService.Password));

        var log = string.Join("\n", host.Log);
        Assert.Contains($"Request: {_service.Url}/ResumeParser", log);
        Assert.Contains($"\"uid\":\"{StandInService.UserName}\"", log);
        Assert.Contains("\"pwd\":\"***\"", log);
        // The password must appear nowhere in the log, not merely be masked in the body line.
        Assert.DoesNotContain(StandInService.Password, log);
        Assert.Contains("Response Content: {\"status\":{\"code\":0", log);
        Assert.Contains("\"raw_text\":\"Li Na\"", log);
        Assert.Contains("Total elapsed time:", log);
    }

    [Fact]
    public async Task TransientErrorIsRetriedThroughTheHandlers()
    {
        // HttpListener prefixes must end in "/", so the slash is trimmed before the URL goes to
        // the module.
        var url = $"http://127.0.0.1:{ModuleHost.FreePort()}/";
        using var listener = new HttpListener { Prefixes = { url } };
        listener.Start();
        var authorizations = new List<string?>();
        var server = Task.Run(async () =>
        {
            // The first request gets 503 and the second gets 200, both with the same body. The
            // listener then stops accepting.
            foreach (var status in new[] { 503, 200 })
            {
                var context = await listener.GetContextAsync();
                authorizations.Add(context.Request.Headers["Authorization"]);
                context.Response.StatusCode = status;
                var body = Encoding.UTF8.GetBytes("{\"status\":{\"code\":0,\"message\":\"ok\"},\"result\":{\"name\":\"Li Na\"}}");
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
        using var host = ModuleHost.Start(url.TrimEnd('/'), "retry-appcode");

        var response = await host.Api.ResumeParserAsync(ModuleHost.Request("Li Na", "", ""));
        // Awaiting the server makes sure both requests were recorded before the list is read.
        await server;

        Assert.Equal("Li Na", response.Result.name);
        // Both attempts carried the header, so a retry resends it.
        Assert.Equal(new[] { "APPCODE retry-appcode", "APPCODE retry-appcode" }, authorizations);
        Assert.Equal(2, host.RequestLines);
    }
}
