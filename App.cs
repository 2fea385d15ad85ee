/*
 * Forms application whose main page is a freshly built MainPage.
 */
using Xamarin.Forms;

namespace LanmeVo
{
    public class App : Application
    {

        public App()
        {
            MainPage = new MainPage();
        }
    }
}
