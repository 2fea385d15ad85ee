using System;
using Xamarin.Forms;

namespace LanmeVo
{
    public partial class MainPage : ContentPage
    {

        public MainPage() 
        {
            InitializeComponent();

            // iOS gets scale 3 and other platforms 2.
            if (Device.RuntimePlatform == Device.iOS)
                MainActivityIndicator.Scale = 3.0;
            else
                MainActivityIndicator.Scale = 2.0;
        }

        void MainWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The BoxView covers the whole page at 0.35 opacity, which dims the WebView
            // underneath.
            MainBoxView.IsVisible = true;
            MainActivityIndicator.IsVisible = true;
            MainActivityIndicator.IsRunning = true;
            // Each navigation starts its own one-shot timer and none is cancelled, so an earlier
            // timer can clear the overlay while a later page is still loading.
            Device.StartTimer(new TimeSpan(0, 0, 5), () =>
            {
                hideActivity();
                return false;
            });
        }

        void MainWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            hideActivity();
        }

        void hideActivity()
        {
            MainBoxView.IsVisible = false;
            MainActivityIndicator.IsVisible = false;
            MainActivityIndicator.IsRunning = false;
        }
    }
}
