/*
 * Checks program start-up. The main window's title and menu texts follow the chosen language, and
 * its menus open the channel and device windows. Program.Main reaches its main window without any
 * message box, and the About window shows the software name and an image.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VALDANO.Tests
{
    public class StartupTests
    {
        [Theory]
        [InlineData("zh-CN", "写频软件", "頻道設定", "设备信息")]
        [InlineData("en-US", "Radio Programming", "Channel Settings", "Device Information")]
        public void MainWindowOpensInTheSettingsLanguageWithEveryWindow(string lang, string title, string channels, string device)
        {
            App.Start(lang);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Assert.Equal(title, main.Text);
                // Menu items are found by their translated text, so a missing translation makes
                // First throw.
                ToolStripItem channelItem = main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == channels);
                ToolStripItem deviceItem = main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == device);
                // The model description beside the exe turns the channel and device sections on.
                Assert.True(Renvenex.helper.Channel && Renvenex.helper.Device);
                channelItem.PerformClick();
                // The second click on the same item opens no second window, which the count of two
                // MDI children checks.
                channelItem.PerformClick();
                deviceItem.PerformClick();
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Contains(main.MdiChildren, f => f is FrmChannel);
                Assert.Contains(main.MdiChildren, f => f is FrmDeviceInfo);
            }
        }

        [Fact]
        public void StartFindsBothLanguageFilesAndOpensTheMainWindow()
        {
            App.Start();
            string opened = null;
            Timer timer = new Timer { Interval = 300 };
            // The timer ticks only while Main's message loop runs; the first tick records the main
            // window's title and closes it so that the test can go on.
            timer.Tick += (s, e) =>
            {
                MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                opened = main?.Text;
                main?.Close();
            };
            timer.Start();
            // Main is not public, so it is called by reflection; an empty result means no message
            // box appeared.
            MethodInfo start = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Empty(App.Answering(() => start.Invoke(null, null)));
            timer.Dispose();
            Assert.Equal("Radio Programming", opened);
        }

        [Fact]
        public void AboutWindowOpensWithTheModelDescription()
        {
            App.Start();
            Renvenex.helper.SoftwareName = "VALDANO";
            using (AboutForm about = new AboutForm())
            {
                about.Show();
                Assert.StartsWith("About", about.Text);
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "VALDANO");
                Assert.NotNull(((PictureBox)about.Controls["BFTIPBox"]).Image);
            }
        }
    }
}
