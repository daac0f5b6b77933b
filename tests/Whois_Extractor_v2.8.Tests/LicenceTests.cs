/*
 * Tests the licence checks end to end. Each test begins and ends with the program's registry keys
 * removed and the static registered flag cleared. It then either drives CommonClass directly or
 * opens the registration forms on the shared UI thread through Ui.Run. The licence is kept as two
 * copies, one under LocalMachine and one under CurrentUser, and the assertions compare the values
 * MID, RGT, KID and TID across both. Message boxes are answered by a Modals instance, whose Seen
 * list holds each caption and text in the order they appeared.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Whois_Extractor_v2._8.Tests
{
    public class LicenceTests : IDisposable
    {
        public LicenceTests()
        {
            Ui.CleanRegistry();
            // IsRegistered is static and survives between tests, so clearing the registry alone
            // would not reset it.
            CommonClass.IsRegistered = false;
        }

        public void Dispose()
        {
            Ui.CleanRegistry();
        }

        [Fact]
        public void Start_OnAFreshMachineOpensTheTrialScreen()
        {
            // Set on the UI thread and read only after Run has returned, which waits for the body
            // to finish.
            string state = null;
            Ui.Run(() =>
            {
                // Main is called synchronously on this thread, so the check has to come from a
                // timer that ticks inside the message loop Main runs. Closing the screen is how
                // the test lets the Main call end.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    RegisForm1 screen = Application.OpenForms.OfType<RegisForm1>().FirstOrDefault();
                    if (screen != null)
                    {
                        timer.Stop();
                        state = Ui.Get<TextBox>(screen, "CIDtextBox").Text + " | " + Ui.Get<Label>(screen, "Statelabel").Text;
                        screen.Close();
                    }
                };
                timer.Start();
                // Main is private and static, so it is found with NonPublic and invoked with no
                // target and no arguments.
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });

            // The customer ID is 16 upper-case hex digits, and a fresh machine starts with 15
            // trial starts.
            Assert.Matches("^[0-9A-F]{16} \\| This copy is not registered. Trial starts left: 15.$", state);
            Assert.Equal("Unregistered", Ui.Machine("RGT"));
            Assert.Equal("15", Ui.User("TID"));
            Assert.False(CommonClass.IsRegistered);
        }

        [Fact]
        public void CustomerId_ComesFromTheDiskAndStaysTheSame()
        {
            string id = CommonClass.GetCustomerID();

            Assert.Matches("^[0-9A-F]{16}$", id);
            // Combining the 16-character ID with "WIE28" gives 24 characters, 8 more than the ID
            // alone.
            Assert.Equal(24, CommonClass.CombinedCID_PC(id, "WIE28").Length);
            Assert.Equal(id, CommonClass.GetCustomerID());
            // The model number is ATA IDENTIFY words 27-46, after the 8-byte firmware revision.
            Assert.Equal(54, System.Runtime.InteropServices.Marshal.OffsetOf(typeof(HD_SerialNumber.IDSECTOR), "sModelNumber").ToInt32());
        }

        [Fact]
        public void CheckRegistry_CreatesBothCopiesAndRebuildsAMissingOne()
        {
            // A fixed ID keeps MID predictable instead of reading it from the disk.
            CommonClass.CustomerID = "0123456789ABCDEF";
            CommonClass.Check_Registry();
            Assert.Equal(new[] { "0123456789ABCDEF", "Unregistered", "NULL", "15" }, new[] { Ui.Machine("MID"), Ui.User("RGT"), Ui.User("KID"), Ui.Machine("TID") });

            // Only the machine copy gets TID 7 before the user copy is deleted. The rebuilt user
            // copy therefore shows that it is taken from the machine values and not reset to 15.
            // The next block checks the other direction with 3.
            Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Ui.MachineKey, true).SetValue("TID", "7");
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Ui.UserKey);
            CommonClass.Check_Registry();
            Assert.Equal("7", Ui.User("TID"));

            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Ui.UserKey, true).SetValue("TID", "3");
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(Ui.MachineKey);
            CommonClass.Check_Registry();
            Assert.Equal(new[] { "Unregistered", "3" }, new[] { Ui.Machine("RGT"), Ui.Machine("TID") });
        }

        [Fact]
        public void CheckRegistry_ExpiresAChangedMachineOrAnUnknownState()
        {
            CommonClass.CustomerID = "0123456789ABCDEF";
            CommonClass.Check_Registry();
            // Changing the ID after the copies exist acts as if they came from another machine.
            // MID takes the new ID, the state becomes Expired and the starts drop to 0.
            CommonClass.CustomerID = "FEDCBA9876543210";
            CommonClass.Check_Registry();
            Assert.Equal(new[] { "FEDCBA9876543210", "Expired", "0" }, new[] { Ui.Machine("MID"), Ui.Machine("RGT"), Ui.User("TID") });

            // An RGT of Lifetime counts as an unknown state. Both copies become Expired and TID
            // drops to 0, even though 15 starts were just set.
            CommonClass.SetLicenceValue("RGT", "Lifetime");
            CommonClass.SetLicenceValue("TID", "15");
            CommonClass.Check_Registry();
            Assert.Equal(new[] { "Expired", "Expired", "0" }, new[] { Ui.Machine("RGT"), Ui.User("RGT"), Ui.Machine("TID") });
        }

        [Fact]
        public void RegistrationValidation_RefusesAWrongKeyAndExpiresBothCopies()
        {
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            // The registered state is paired with a key that fails validation. Validation returns
            // false, expires both copies and puts KID back to NULL.
            CommonClass.SetLicenceValue("RGT", "Registerextwhois28");
            CommonClass.SetLicenceValue("KID", "ABCDE-00000-FGHIJ-11111");

            Assert.False(CommonClass.RegistrationValidation());
            Assert.Equal(new[] { "Expired", "Expired", "NULL", "0" }, new[] { Ui.Machine("RGT"), Ui.User("RGT"), Ui.Machine("KID"), Ui.User("TID") });
        }

        [Fact]
        public void Trial_EachTryUsesAStartAndTheLastOneExpiresIt()
        {
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            // With two starts left, the first try leaves 1 in both copies and opens the main
            // window. The second try uses the last start and expires the licence, yet it still
            // opens a main window, which is disposed below.
            CommonClass.SetLicenceValue("TID", "2");
            Ui.Run(() =>
            {
                RegisForm1 screen = new RegisForm1();
                screen.Show();
                Ui.Click(screen, "Trybutton_Click");
                Assert.Equal(new[] { "Unregistered", "1", "1" }, new[] { Ui.Machine("RGT"), Ui.Machine("TID"), Ui.User("TID") });
                Form1 main = Application.OpenForms.OfType<Form1>().Single();
                Assert.True(main.Visible);
                Assert.False(screen.Visible);
                main.Dispose();

                Ui.Click(screen, "Trybutton_Click");
                Assert.Equal(new[] { "Expired", "Expired", "0" }, new[] { Ui.Machine("RGT"), Ui.User("RGT"), Ui.User("TID") });
                Application.OpenForms.OfType<Form1>().Single().Dispose();
                screen.Dispose();

                RegisForm1 expired = new RegisForm1();
                // A new screen reads the expired state. Calling the handler directly, past the
                // disabled button, opens no main window.
                Assert.False(Ui.Get<Button>(expired, "Trybutton").Enabled);
                Assert.Contains("expired", Ui.Get<Label>(expired, "Statelabel").Text);
                Ui.Click(expired, "Trybutton_Click");
                Assert.Empty(Application.OpenForms.OfType<Form1>());
                expired.Dispose();
            });
        }

        [Fact]
        public void Register_RefusesABlankAndAWrongKey()
        {
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            Ui.Run(() =>
            {
                RegisForm2 dialog = new RegisForm2();
                Assert.Equal(CommonClass.CustomerID, Ui.Get<TextBox>(dialog, "CIDtextBox").Text);
                // No steps are queued, so each message box is closed with OK after its caption and
                // text are recorded.
                using (Modals modals = new Modals())
                {
                    Ui.Click(dialog, "Registerbutton_Click");
                    Ui.Get<TextBox>(dialog, "KeytextBox").Text = "ABCDE-00000-FGHIJ-11111";
                    Ui.Click(dialog, "Registerbutton_Click");
                    Assert.Equal(new[] { "Blank: Please enter registration key !", "Invalid Key: Entered registration key is invalid !" }, modals.Seen);
                }
                dialog.Dispose();
            });
            // After both refusals no key is stored in either copy and the state stays
            // Unregistered.
            Assert.Equal(new[] { "Unregistered", "NULL", "NULL" }, new[] { Ui.User("RGT"), Ui.Machine("KID"), Ui.User("KID") });
            Assert.False(CommonClass.IsRegistered);
        }

        [Fact]
        public void Register_IsOfferedByBuyNowAndRegisterNow()
        {
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow();
                Assert.True(Ui.Get<ToolStripButton>(main, "toolbuyButton").Visible);
                using (Modals modals = new Modals())
                {
                    // Both handlers open a window captioned Register Now that is not a message
                    // box. Modals therefore records an empty text and closes the window.
                    Ui.Click(main, "toolbuyButton_Click");
                    Ui.Click(main, "RegisterMenuItem_Click");
                    Assert.Equal(new[] { "Register Now: ", "Register Now: " }, modals.Seen);
                }
                main.Dispose();
            });
        }
    }
}
