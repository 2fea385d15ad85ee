/*
 * Shows the box view and a running activity indicator while the web view navigates, hiding them
 * when navigation completes or, failing that, five seconds after the latest navigation began.
 */
using System;
using Xamarin.Forms;

namespace LanmeVo
{
    public partial class MainPage : ContentPage
    {
        int navigations;

        public MainPage() 
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
                MainActivityIndicator.Scale = 3.0;
            else
                MainActivityIndicator.Scale = 2.0;
        }

        void MainWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            MainBoxView.IsVisible = true;
            MainActivityIndicator.IsVisible = true;
            MainActivityIndicator.IsRunning = true;
            // Each navigation gets a sequence number, so a timer from an older navigation does
            // nothing: after navigations 1 and 2, only timer 2 hides.
            var navigation = ++navigations;
            Device.StartTimer(new TimeSpan(0, 0, 5), () =>
            {
                if (navigation == navigations)
                    hideActivity();
                // Returning false stops the timer after one run.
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
