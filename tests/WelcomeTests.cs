/*
 * Checks the welcome page for each host condition it reacts to: a Windows version older than 8, no
 * Bluetooth adapter, and Bluetooth turned off. Each Wizard argument replaces one key=value line of
 * the host file before the program starts. Other tests check the four notes for the mouse and the
 * shorter set for the keyboard PID, and the settings link that turns Bluetooth on. The rest check
 * that Next stops the vendor services and opens the mouse connection page, and that Cancel ends
 * the program and lets the system sleep. Every control is read on the page's own thread through
 * the Wizard helpers.
 */
using System.Windows.Forms;
using AtherisCustomerFWU;
using Xunit;
using static Wizard;

public class WelcomeTests
{
    /// <summary>
    /// Only the settings words of the Bluetooth-off note are a link.
    /// </summary>
    [Theory]
    [InlineData("windows=6.1", "win8later", null, null)]
    [InlineData("bluetooth=0", "noBT", "UsePCwithBTv4", "")]
    [InlineData("bluetooth_on=0", "enableBT", "enableBT1", "windowsettingstr")]
    public void WelcomeKeepsNextOffUntilWindowsAndBluetoothAreReady(string host, string note, string link, string linked)
    {
        using (Wizard wizard = new Wizard(host))
        {
            FormWelcome welcome = wizard.Page<FormWelcome>();
            Assert.Equal(Str(note), Text(welcome, "labelPleaseNote"));
            // The note link is shown only for the conditions that have a second line; an old
            // Windows shows none.
            Assert.Equal(link != null, Visible(welcome, "linkLabelNote1"));
            if (link != null)
            {
                Assert.Equal(Str(link), Text(welcome, "linkLabelNote1"));
                // LinkArea is read on the page's thread, like every other control value.
                LinkArea area = On(welcome, () => ((LinkLabel)Control(welcome, "linkLabelNote1")).LinkArea);
                // The linked span of the link text must equal the settings words; an empty
                // expectation means the link area is empty.
                Assert.Equal(linked == "" ? "" : Str(linked), Str(link).Substring(area.Start, area.Length));
            }
            // Under any of these conditions the second note is hidden and Next stays disabled.
            Assert.False(Visible(welcome, "labelNote2"));
            Assert.False(Enabled(welcome, "buttonNext"));
        }
    }

    [Fact]
    public void StartOpensWelcomeNamingTheProductInItsHeaderAndFourNotes()
    {
        using (Wizard wizard = new Wizard())
        {
            FormWelcome welcome = wizard.Page<FormWelcome>();
            // The header spells the product name from the package in capitals.
            Assert.Equal("IXTELIN ATHERIS FIRMWARE UPDATER", Text(welcome, "labelHeader"));
            Assert.Equal(Str("welcomenote"), Text(welcome, "labelPleaseNote"));
            // The connection notes take the product name from the package as their format
            // argument.
            Assert.Equal(string.Format(Str("ConnectAnotherMouse"), "Ixtelin Atheris"), Text(welcome, "linkLabelNote1"));
            Assert.Equal(string.Format(Str("ConnectAnotherMouse1"), "Ixtelin Atheris"), Text(welcome, "labelNote2"));
            Assert.Equal(Str("shutdownrazerapps"), Text(welcome, "labelNote3"));
            Assert.Equal(Str("connectadapter"), Text(welcome, "labelNote4"));
            Assert.True(Enabled(welcome, "buttonNext"));
        }
    }

    [Fact]
    public void WelcomeGivesTheKeyboardNotesForItsPid()
    {
        // With the keyboard PID the notes move up: the shutdown note goes into the link label, the
        // adapter note into labelNote2, and notes 3 and 4 are hidden.
        WithPackage(new object[] { "MousePID", "0248" }, () =>
        {
            using (Wizard wizard = new Wizard())
            {
                FormWelcome welcome = wizard.Page<FormWelcome>();
                Assert.Equal(Str("guidemessageforkb"), Text(welcome, "labelWelcomeMSG1"));
                Assert.Equal(Str("shutdownrazerapps"), Text(welcome, "linkLabelNote1"));
                Assert.Equal(Str("connectadapter"), Text(welcome, "labelNote2"));
                Assert.False(Visible(welcome, "labelNote3"));
                Assert.False(Visible(welcome, "labelNote4"));
            }
        });
    }

    [Fact]
    public void SettingsLinkTurnsBluetoothOnAndTheWelcomeGetsReady()
    {
        using (Wizard wizard = new Wizard("bluetooth_on=0"))
        {
            FormWelcome welcome = wizard.Page<FormWelcome>();
            // The link handler is called directly with a null sender and null arguments, since the
            // test has no real click on the link.
            Raise(welcome, "linkLabelNote1_LinkClicked");
            // Bluetooth comes on asynchronously, so the test waits until Next is enabled.
            WaitUntil(() => Enabled(welcome, "buttonNext"));
            // The handler writes bluetooth_on=1 into the host file, as the PC would.
            Assert.Equal("1", wizard.HostValue("bluetooth_on"));
            Assert.Equal(Str("welcomenote"), Text(welcome, "labelPleaseNote"));
            Assert.True(Visible(welcome, "labelNote4"));
            Click(welcome, "buttonNext");
            Connected(wizard.Page<ConectAtherisMS>());
        }
    }

    [Fact]
    public void NextStopsTheVendorServicesAndOpensTheMouseConnection()
    {
        using (Wizard wizard = new Wizard())
        {
            wizard.ToMousePage();
            // Once Next has stopped the vendor services, the services value in the host file is
            // empty.
            Assert.Equal("", wizard.HostValue("services"));
        }
    }

    [Fact]
    public void CancelExitsAndLetsTheSystemSleepAgain()
    {
        using (Wizard wizard = new Wizard())
        {
            FormWelcome welcome = wizard.Page<FormWelcome>();
            // The awake flags are set while the welcome page is open and are cleared again once
            // Cancel has ended the program.
            Assert.Equal(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED, SleepState());
            Click(welcome, "buttonCancel");
            Assert.True(wizard.Ended());
            Assert.Equal(ES_CONTINUOUS, SleepState());
        }
    }
}
