/*
 * Builds an ABP application around ResumeSdkApiImplModule and initializes it, then takes the
 * credentials from the bound ResumeSdkOptions. It sends the file through IResumeSdkApi as a base64
 * string under its bare file name, and prints the response as indented JSON.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using ResumeSdk.ApiImpl;
using ResumeSdk.ApiImpl.Request;
using Volo.Abp;

// Hosts the module as an application would: sends the résumé file named on the command line
// to the service configured in appsettings.json and prints what comes back.
if (args.Length != 1)
{
    // Anything but exactly one argument ends the program with exit code 1 before any host is
    // built.
    Console.Error.WriteLine("usage: dotnet run --project example -- <résumé file>");
    return 1;
}

using var application = await AbpApplicationFactory.CreateAsync<ResumeSdkApiImplModule>(options =>
{
    // Gives the configuration a base path of the output directory instead of the current
    // directory, so appsettings.json is found there.
    options.Configuration.BasePath = AppContext.BaseDirectory;
    options.Services.AddLogging(logging => logging.AddConsole());
});
await application.InitializeAsync();

var settings = application.ServiceProvider.GetRequiredService<IOptions<ResumeSdkOptions>>().Value;
var api = application.ServiceProvider.GetRequiredService<IResumeSdkApi>();
var response = await api.ResumeParserAsync(new ResumeParserRequest
{
    UserName = settings.UserName,
    Password = settings.Password,
    FileName = Path.GetFileName(args[0]),
    FileContent = Convert.ToBase64String(await File.ReadAllBytesAsync(args[0]))
});

Console.WriteLine(JsonSerializer.Serialize(response, new JsonSerializerOptions
{
    WriteIndented = true,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
}));
await application.ShutdownAsync();
return 0;
