/*
 * Runs the app from a cold launch: the first screen shows the agreement popup over the login page,
 * and logging in as the dean reaches the super main screen.
 */
using Xunit;

namespace Wellavio.Tests
{
    // The start (the device creates MainApplication and the launcher activity) and the account jobs.
    public class StartTests
    {
        [Fact]
        public void StartShowsTheAgreementOverTheLoginPage()
        {
            using var app = new AppSession();
            var screen = app.Launch();

            Assert.Contains("popup PopupWebPage over nav: LoginPage", screen);
            Assert.Contains("同 意", screen);
            // Tapping 同 意 must leave the login button 登 录 on the screen.
            Assert.Contains("登 录", app.Tap("同 意"));
        }

        [Fact]
        public void DeanLogsInToTheSuperMainScreen()
        {
            using var app = new AppSession();

            var screen = app.LogIn("13800000001", "abc123");

            Assert.Contains("nav: SuperMainPage", screen);
            Assert.Contains("王教务", screen);
        }
    }
}
