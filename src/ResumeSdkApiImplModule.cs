using Volo.Abp.Modularity;
using Refit;
using Polly;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace ResumeSdk.ApiImpl;

/// <summary>
/// Registers the options, the Refit client and the handler pipeline for the parsing service under
/// the "ResumeSdk" configuration section.
/// </summary>
public class ResumeSdkApiImplModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration().GetSection("ResumeSdk");
        Configure<ResumeSdkOptions>(configuration);
        //url等配置数据
        var options = configuration.Get<ResumeSdkOptions>();
        // Read once at startup, so changing the Url later has no effect on the client; a missing
        // section throws here, and a missing Url makes the Uri constructor throw when the client is
        // first resolved.
        var url = options.Url;

        //通过refit获取远程数据，这里指定重试次数和等待时间
        //应用httpclient库实现的工厂模式，主要用于创建和管理HttpClient实例，
        //这里使用工厂方法对每个httpclient添加Handler，用于认证和打印日志
        //根据自己的需求，handler中添加其他处理逻辑
        context.Services.
            AddRefitClient<IResumeSdkApi>().
            ConfigureHttpClient(opt =>
            {
                opt.BaseAddress = new Uri(url);
            }).
            AddTransientHttpErrorPolicy((builder) =>
            {
                // Waits are 2^i seconds for retries 1..3: 2 s, 4 s, 8 s, so up to four attempts
                // and about 14 s of waiting before the last failure surfaces.
                return builder.WaitAndRetryAsync(
                    retryCount: 3,
                    sleepDurationProvider: i => TimeSpan.FromSeconds(Math.Pow(2, i))
                    );
            }).
            AddHttpMessageHandler<Handlers.AuthHttpClientHandler>().
            AddHttpMessageHandler<Handlers.HttpClientDiagnosticsHandler>();
    }
}
