/*
 * ModuleHost builds the module over an in-memory configuration and registers itself as the logger
 * provider, so every formatted log message from the module lands in Log. Tests read Log to check
 * content and to count attempts. StandInService starts the stub service as a child dotnet process
 * on a port taken from FreePort. It blocks until a TCP connect succeeds, so tests never post to a
 * port that isn't listening yet. The test class uses it as an xUnit class fixture, and its Dispose
 * kills the process.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ResumeSdk.ApiImpl.Request;
using Volo.Abp;

namespace ResumeSdk.ApiImpl.Tests;

/// <summary>
/// Hosts the module as the example does, with a ResumeSdk section and a logger that keeps every line.
/// </summary>
public sealed class ModuleHost : IDisposable, ILoggerProvider
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    /// <summary>
    /// A ConcurrentQueue lets log calls on any thread enqueue without a lock and keeps the lines in
    /// arrival order.
    /// </summary>
    public ConcurrentQueue<string> Log { get; } = new();
    public IResumeSdkApi Api { get; }

    /// <summary>
    /// ReplaceConfiguration makes the module read only the in-memory settings. AddProvider(this)
    /// routes every logger the module creates back to this host's queue.
    /// </summary>
    private ModuleHost(Dictionary<string, string?> settings)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        _application = AbpApplicationFactory.Create<ResumeSdkApiImplModule>(options =>
        {
            options.Services.ReplaceConfiguration(configuration);
            options.Services.AddLogging(logging => logging.AddProvider(this));
        });
        _application.Initialize();
        Api = _application.ServiceProvider.GetRequiredService<IResumeSdkApi>();
    }

    /// <summary>
    /// Telemetry is switched off. Provider goes in as its decimal string: tests leave the default
    /// 20 or pass 10.
    /// </summary>
    public static ModuleHost Start(string url, string appCode, int provider = 20) => new(new()
    {
        ["Abp:Telemetry:IsEnabled"] = "false",
        ["ResumeSdk:Url"] = url,
        ["ResumeSdk:Provider"] = provider.ToString(),
        ["ResumeSdk:AppCode"] = appCode
    });

    /// <summary>
    /// The text is UTF-8 encoded and then base64 encoded, the reverse of how the stub decodes
    /// file_cont.
    /// </summary>
    public static ResumeParserRequest Request(string text, string userName, string password) => new()
    {
        UserName = userName,
        Password = password,
        FileName = "resume.txt",
        FileContent = Convert.ToBase64String(Encoding.UTF8.GetBytes(text))
    };

    /// <summary>
    /// Each attempt the module sends leaves one line starting with "Request: ", so this count is
    /// the number of attempts.
    /// </summary>
    public int RequestLines => Log.Count(line => line.StartsWith("Request: "));

    /// <summary>
    /// Binding to port 0 lets the OS pick a free port. The listener is stopped before returning so
    /// the caller can bind that port.
    /// </summary>
    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// All categories share one queue, so lines from every logger end up together.
    /// </summary>
    public ILogger CreateLogger(string categoryName) => new Logger(Log);

    public void Dispose() => _application.Dispose();

    /// <summary>
    /// IsEnabled is true for every level and scopes are ignored. Only the formatter's output is
    /// stored.
    /// </summary>
    private sealed class Logger(ConcurrentQueue<string> log) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            => log.Enqueue(formatter(state, exception));
    }
}

/// <summary>
/// Starts the stand-in service from stubs/ once for a test class, on a free loopback port.
/// </summary>
public sealed class StandInService : IDisposable
{
    /// <summary>
    /// These values reach the stub as command-line configuration keys.
    /// </summary>
    public const string UserName = "test-user", Password = "test-secret-pwd", AppCode = "test-appcode";

    private readonly Process _process;

    public string Url { get; }

    public StandInService()
    {
        var port = ModuleHost.FreePort();
        Url = $"http://127.0.0.1:{port}";
        // Standard output is redirected and read asynchronously, so the child's console output is
        // drained.
        _process = Process.Start(new ProcessStartInfo("dotnet")
        {
            ArgumentList = { Path.Combine(AppContext.BaseDirectory, "ResumeParserService.dll"), "--urls", Url,
                $"--UserName={UserName}", $"--Password={Password}", $"--AppCode={AppCode}" },
            RedirectStandardOutput = true
        })!;
        _process.BeginOutputReadLine();
        // The loop retries every 100 ms. The filter swallows SocketException only while under 30
        // seconds have passed and the process is still alive; otherwise the exception escapes and
        // the fixture fails.
        for (var wait = Stopwatch.StartNew(); ; Thread.Sleep(100))
        {
            try
            {
                using var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                return;
            }
            catch (SocketException) when (wait.Elapsed < TimeSpan.FromSeconds(30) && !_process.HasExited)
            {
            }
        }
    }

    public void Dispose()
    {
        // Killing the process and then waiting for exit frees the port before the next test class
        // starts its own instance.
        _process.Kill();
        _process.WaitForExit();
    }
}
