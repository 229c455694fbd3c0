/*
 * Checks the device information window under each operator mode. Open seeds the shared device info
 * and shows a MainForm kept in the static main field. It sets the mode from a password when one is
 * given, clicks the Device Information menu item and returns the single MDI child. The tests cover
 * which boxes are filled, masked or writable in each mode, and how edits reach
 * Renvenex.DataLibrary. They also cover the encrypted baseband shown and copied, serial writes
 * with auto-increment, a wrong password, and the StringDes round trip.
 */
using System.Linq;
using System.Windows.Forms;
using VALDANO.DES;
using Xunit;

namespace VALDANO.Tests
{
    /// <summary>
    /// The device window in each operator mode, opened from the main window after the password.
    /// </summary>
    public class DeviceInfoTests
    {
        /// <summary>
        /// This field is shared between Open and each test so the main window can be disposed once
        /// its child form is done.
        /// </summary>
        private static MainForm main;

        private static FrmDeviceInfo Open(string password)
        {
            App.Start();
            Model.DeviceInfo info = Renvenex.DataLibrary.deviceInfo;
            info.SerialNumber = "SN00041";
            info.ModelName = "R1";
            info.BasebandVersion = "BB-1.2";
            info.POCVersion = "P1";
            info.LastProgramDate = "20261201";
            main = new MainForm();
            main.Show();
            if (password != null)
            {
                // A null password opens the window with no operator mode set.
                Assert.True(main.SetOperatorMode(password));
            }
            main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Device Information").PerformClick();
            return (FrmDeviceInfo)main.MdiChildren.Single();
        }

        private static TextBox Box(Form form, string name)
        {
            // This looks a control up by its Name among the form's direct children only.
            return (TextBox)form.Controls[name];
        }

        [Fact]
        public void WithoutARoleTheBoxesAreBlankAndNothingIsWritable()
        {
            using (FrmDeviceInfo frm = Open(null))
            {
                Assert.Equal("", Box(frm, "txtSerialNumber").Text);
                Assert.Equal("", Box(frm, "txtBasebandVersion").Text);
                Assert.True(Box(frm, "txtModelName").ReadOnly);
                // checkBox1 is the switch for writing hardware information, and it is disabled
                // without a role.
                Assert.False(frm.Controls["checkBox1"].Enabled);
            }
            main.Dispose();
        }

        [Fact]
        public void SuperModeShowsEveryBoxWithTheBasebandEncrypted()
        {
            using (FrmDeviceInfo frm = Open(Renvenex.SuperPassword))
            {
                Assert.Equal("SN00041", Box(frm, "txtSerialNumber").Text);
                // Super mode shows the baseband as the output of StringDes.Encrypt, not as the
                // stored text.
                Assert.Equal(StringDes.Encrypt("BB-1.2"), Box(frm, "txtBasebandVersion").Text);
                Assert.Equal("P1", Box(frm, "txtPOCVersion").Text);
                Assert.Equal("20261201", Box(frm, "txtLastProgramDate").Text);
            }
            main.Dispose();
        }

        [Fact]
        public void ManagerEditsTheModelNameAndCopiesTheEncryptedBaseband()
        {
            using (FrmDeviceInfo frm = Open(Renvenex.Manage))
            {
                Assert.Equal(OperatorMode.Manager, Renvenex.THOperatorMode);
                Assert.False(Box(frm, "txtModelName").ReadOnly);
                Assert.True(Box(frm, "txtSerialNumber").ReadOnly);
                Box(frm, "txtModelName").Text = "R2";
                // Typing in an editable box updates the library at once, without any save step.
                Assert.Equal("R2", Renvenex.DataLibrary.deviceInfo.ModelName);
                ((Button)frm.Controls["button1"]).PerformClick();
                // button1 copies the encrypted baseband to the clipboard.
                Assert.Equal(StringDes.Encrypt("BB-1.2"), Clipboard.GetText());
            }
            main.Dispose();
        }

        [Fact]
        public void FactoryEditsTheHardwareInformationAndSeesThePlainBaseband()
        {
            using (FrmDeviceInfo frm = Open(Renvenex.Factory))
            {
                Assert.Equal(OperatorMode.Factory, Renvenex.THOperatorMode);
                Assert.Equal("BB-1.2", Box(frm, "txtBasebandVersion").Text);
                // Factory mode holds the plain baseband but masks it with '*'.
                Assert.Equal('*', Box(frm, "txtBasebandVersion").PasswordChar);
                Assert.False(Box(frm, "txtHWVersion").ReadOnly);
                Assert.True(frm.Controls["checkBox1"].Enabled && frm.Controls["chkAutoAdd"].Enabled);
                Box(frm, "txtSerialNumber").Text = "SN00050";
                Assert.Equal("SN00050", Renvenex.DataLibrary.deviceInfo.SerialNumber);
                // The box is cleared again after each read or write, and so is what it stands for.
                Click(frm.Controls["checkBox1"]);
                Assert.True(Renvenex.WriteHardInfo);
                frm.ModifyModel();
                Assert.False(((CheckBox)frm.Controls["checkBox1"]).Checked || Renvenex.WriteHardInfo);
            }
            main.Dispose();
        }

        [Fact]
        public void FactoryWritesTheSerialNumberAloneAndAutoIncrementGivesTheNext()
        {
            using (FrmDeviceInfo frm = Open(Renvenex.Factory))
            using (Radio radio = new Radio("--serial OLD"))
            {
                Click(frm.Controls["chkAutoAdd"]);
                ToolStripItem write = main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Write to Radio");

                // One write reports one success message. The radio's block 16 then holds the
                // serial number that was shown, zero-padded in bytes 48 to 63, and the box moves
                // on to the next number.
                Assert.Equal(new[] { "操作成功" }, App.Answering(write.PerformClick));
                Assert.StartsWith("SN00041\0", System.Text.Encoding.ASCII.GetString(radio.Block(16), 48, 16));
                Assert.Equal("SN00042", Box(frm, "txtSerialNumber").Text);

                // The second write sends the incremented value, so each write gets its own serial
                // number.
                Assert.Equal(new[] { "操作成功" }, App.Answering(write.PerformClick));
                Assert.StartsWith("SN00042\0", System.Text.Encoding.ASCII.GetString(radio.Block(16), 48, 16));
                Assert.Equal("SN00043", Box(frm, "txtSerialNumber").Text);
            }
            main.Dispose();
        }

        private static void Click(Control box)
        {
            // OnClick is protected, so it is raised by reflection. The call dispatches to
            // CheckBox's override, which toggles Checked.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void AWrongPasswordChangesNoMode()
        {
            App.Start();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // The rejected password produces exactly one message, and SetOperatorMode returns
                // false.
                Assert.Equal(new[] { "Wrong password" }, App.Answering(() => Assert.False(form.SetOperatorMode("123"))));
                Assert.Equal(OperatorMode.None, Renvenex.THOperatorMode);
                Assert.False(Renvenex.SuperMode);
            }
        }

        [Fact]
        public void DesEncryptionRoundTrips()
        {
            string secret = StringDes.Encrypt("Baseband 1.2");
            // Encryption must change the text, and Decrypt must restore it exactly.
            Assert.NotEqual("Baseband 1.2", secret);
            Assert.Equal("Baseband 1.2", StringDes.Decrypt(secret));
        }
    }
}
