/*
 * Xunit tests that start the app on the stubbed Forms host, fire WebView navigation events by hand
 * and check MainPage's dimming overlay and spinner. Start sets the platform the stub reports,
 * reruns Init and builds a fresh App each time.
 */
using System.Threading;
using Xamarin.Forms;
using Xunit;

namespace LanmeVo.Tests
{
    public class MainPageTests
    {
        static MainPage Start(string platform)
        {
            Forms.RuntimePlatform = platform;
            Forms.Init();
            return (MainPage)new App().MainPage;
        }

        [Fact]
        public void NavigatingDimsThePageUntilNavigatedOrTheLatestTimer()
        {
            var page = Start(Device.Android);
            var webView = page.FindByName<WebView>("MainWebView");
            var boxView = page.FindByName<BoxView>("MainBoxView");
            var indicator = page.FindByName<ActivityIndicator>("MainActivityIndicator");
            (bool, bool, bool) Shown() => (boxView.IsVisible, indicator.IsVisible, indicator.IsRunning);
            var url = ((UrlWebViewSource)webView.Source).Url;
            Assert.Equal("https://my.portal.example", url);

            webView.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, url));
            Assert.Equal((true, true, true), Shown());
            webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, webView.Source, url, WebNavigationResult.Success));
            Assert.Equal((false, false, false), Shown());

            // The second Navigating comes at 2.5 s, while the first one's timer is still pending.
            Thread.Sleep(2500);
            webView.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, url + "/news"));
            Thread.Sleep(3500); // 1 s after the first timer, 1.5 s before the latest
            // Still shown at 6 s, so the first timer's expiry did not clear the newer overlay.
            Assert.Equal((true, true, true), Shown());
            Thread.Sleep(3500);
            // At 9.5 s, past the latest timer, it clears with no Navigated event.
            Assert.Equal((false, false, false), Shown());
        }

        [Fact]
        public void SpinnerIsScaledThreeOnIosAndTwoElsewhere()
        {
            Assert.Equal(3.0, Start(Device.iOS).FindByName<ActivityIndicator>("MainActivityIndicator").Scale);
            Assert.Equal(2.0, Start(Device.Android).FindByName<ActivityIndicator>("MainActivityIndicator").Scale);
        }
    }
}
