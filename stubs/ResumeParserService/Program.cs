// Stand-in for the remote résumé-parsing service, which can't be had here: it serves
// POST /ResumeParser on the address given with --urls (bind it to loopback) and answers from
// the request alone. It checks the caller against UserName, Password and AppCode from its
// configuration and reads file_cont as a base64 plain-text résumé.
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions
{
    Args = args,
    ContentRootPath = AppContext.BaseDirectory
});
var app = builder.Build();
var settings = app.Configuration;

app.MapPost("/ResumeParser", (HttpRequest http, JsonElement body) =>
{
    string Field(string name) =>
        body.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

    // With an APPCODE header the code decides; without it, uid and pwd do.
    var authorization = http.Headers.Authorization.ToString();
    var allowed = authorization.StartsWith("APPCODE ", StringComparison.Ordinal)
        ? authorization["APPCODE ".Length..] == settings["AppCode"]
        : Field("uid") == settings["UserName"] && Field("pwd") == settings["Password"];
    if (!allowed)
    {
        return Results.Unauthorized();
    }

    var fileContent = Field("file_cont");
    if (string.IsNullOrEmpty(fileContent))
    {
        return Results.Json(new { status = new { code = 1, message = "file_cont is empty" } });
    }
    string text;
    try
    {
        text = Encoding.UTF8.GetString(Convert.FromBase64String(fileContent));
    }
    catch (FormatException)
    {
        return Results.Json(new { status = new { code = 2, message = "file_cont is not valid base64" } });
    }

    var email = Regex.Match(text, @"[\w.+-]+@[\w-]+(\.[\w-]+)+");
    var phone = Regex.Match(text, @"(?<!\d)(\+\d{1,3}[ -]?)?\d{3}[ -]?\d{3,4}[ -]?\d{4}(?!\d)");
    return Results.Json(new
    {
        status = new { code = 0, message = "success" },
        result = new
        {
            name = text.Split('\n').Select(line => line.Trim()).FirstOrDefault(line => line.Length > 0),
            email = email.Success ? email.Value : null,
            phone = phone.Success ? phone.Value : null,
            raw_text = text
        }
    });
});

app.Run();
