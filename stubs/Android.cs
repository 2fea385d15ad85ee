// Stands in for the Android host (Mono.Android and Xamarin.Forms.Platform.Android), which does not run here.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Xamarin.Forms
{
    public class Forms : DispatchProxy
    {
        public static string RuntimePlatform = Device.Android;

        public static void Init()
        {
            Device.PlatformServices = Create<IPlatformServices, Forms>();
            DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Forms>());
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case "get_RuntimePlatform":
                    return RuntimePlatform;
                case "get_RequestedTheme":
                    // Fixed at Unspecified, where Android reports the device's light or dark mode.
                    return OSAppTheme.Unspecified;
                case "GetAssemblies":
                    return AppDomain.CurrentDomain.GetAssemblies();
                case "GetSystemResources":
                    return new ResourceDictionary();
                case "StartTimer":
                    // Android runs timer callbacks on the main thread; this stub calls them on a
                    // thread-pool thread, repeating while they return true.
                    Task.Delay((TimeSpan)args[0]).ContinueWith(_ =>
                    {
                        if (((Func<bool>)args[1])())
                            Invoke(method, args);
                    });
                    return null;
                default:
                    throw new NotImplementedException(method.Name);
            }
        }

        // Acts as the WebView's renderer, without a network.
        static void Main(string[] urls)
        {
            Init();
            var views = ((Layout<View>)((ContentPage)new LanmeVo.App().MainPage).Content).Children;
            var webView = views.OfType<WebView>().Single();
            string Shown() => string.Join(", ", views.Where(v => v.IsVisible).Select(v => v.GetType().Name));
            foreach (var url in new[] { ((UrlWebViewSource)webView.Source).Url }.Concat(urls))
            {
                webView.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, url));
                Console.WriteLine($"Navigating {url}: {Shown()}");
                webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, webView.Source, url, WebNavigationResult.Success));
                Console.WriteLine($"Navigated {url}: {Shown()}");
            }
        }
    }
}
