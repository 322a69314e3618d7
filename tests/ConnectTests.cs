using System;
using System.Threading;
using System.Windows.Forms;
using AtherisCustomerFWU;
using Xunit;
using static Wizard;

public class ConnectTests
{
    /// <summary>
    /// The mouse address the tests expect the mouse page to find. Its DFU service should then sit
    /// one higher, at 0xc4f1a2b3d5e7.
    /// </summary>
    const ulong MouseAddress = 0xc4f1a2b3d5e6;

    [Fact]
    public void ConnectMouseSettingsLinkRunsTheBluetoothApplet()
    {
        using (Wizard wizard = new Wizard())
        {
            ConectAtherisMS connect = wizard.ToMousePage();
            // Bluetooth is switched off only once the page is open. The test then waits for the
            // link handler to set bluetooth_on back to 1.
            wizard.SetHost("bluetooth_on=0");
            Raise(connect, "linkLabelopenbtsetting_LinkClicked");
            WaitUntil(() => wizard.HostValue("bluetooth_on") == "1");
        }
    }

    [Theory]
    [InlineData("0249", "switchkbtobt", "kbenterpairingmode", "protypepaired")]
    [InlineData("0083", "switchmousetobt", "enterpairingmode", "pairbasiliskx")]
    [InlineData("0062", "switchmousetobt", "enterpairingmode", "pairatheris:Ixtelin Atheris:5")]
    [InlineData("0094", "switchmousetobt", "enterpairingmode", "pairatheris:Orochi V2:2")]
    public void ConnectMouseGivesEachProductItsTexts(string dockPid, string switchText, string pairingText, string pairText)
    {
        // Each row swaps the dock PID in the package for the length of the test, and the page must
        // pick its texts by that PID.
        WithPackage(new object[] { "DockPID", dockPid }, () =>
        {
            using (Wizard wizard = new Wizard())
            {
                ConectAtherisMS connect = wizard.ToMousePage();
                string[] pair = pairText.Split(':');
                Assert.Equal(Str(switchText), Text(connect, "labelswitchtobt"));
                Assert.Equal(Str(pairingText), Text(connect, "labelenterpairingmode"));
                // A pairText with colons is a string name plus two format arguments. For example,
                // "pairatheris:Orochi V2:2" expects Str("pairatheris") formatted with "Orochi V2"
                // and "2".
                Assert.Equal(pair.Length == 1 ? Str(pairText) : string.Format(Str(pair[0]), pair[1], pair[2]), Text(connect, "labelPairAtheris"));
                string link = Text(connect, "linkLabelopenbtsetting");
                // LinkArea is read on the UI thread through On. The linked span of the label must
                // be exactly the settings string.
                LinkArea area = On(connect, () => ((LinkLabel)Control(connect, "linkLabelopenbtsetting")).LinkArea);
                Assert.Equal(Str("btsettingstr"), link.Substring(area.Start, area.Length));
            }
        });
    }

    /// <summary>
    /// The mouse page keeps the mouse's address + 1, and the DFU page finds the DFU service
    /// there.
    /// </summary>
    [Fact]
    public void ConnectMouseAndItsDfuModeLeadToTheUpdatePage()
    {
        using (Wizard wizard = new Wizard())
        {
            ConectDFUMS dfu = wizard.ToDfuPage();
            Assert.True(Common.mouseconn);
            Assert.Equal(MouseAddress + 1, Common.GetDFUMac());
            Searched(dfu);
            // The worker enables Next through Invoke and then marks the connection.
            WaitUntil(() => Common.dfuconn);
            Assert.NotNull(Common.dfuctlCharacteristic);
            // Next leads to the update page only once the DFU connection has been made.
            Click(dfu, "buttonNext");
            wizard.Page<MouseUpdate>();
        }
    }

    /// <summary>
    /// A mouse not in DFU mode, or a DFU service at another address than the mouse's + 1: Next
    /// comes on after the wait and opens the search again.
    /// </summary>
    [Theory]
    [InlineData("dfu=0")]
    [InlineData("mouse_address=c4f1a2b3d500")]
    public void ConnectDfuWithoutTheMousesDfuServiceSearchesAgain(string change)
    {
        using (Wizard wizard = new Wizard())
        {
            ConectAtherisMS connect = wizard.ToMousePage();
            // The change is made after the mouse page has stored the DFU address. With
            // mouse_address=c4f1a2b3d500, the DFU service appears at c4f1a2b3d501 instead of the
            // stored c4f1a2b3d5e7.
            wizard.SetHost(change);
            Click(connect, "buttonNext");
            ConectDFUMS dfu = wizard.Page<ConectDFUMS>();
            Searched(dfu);
            Assert.False(Common.dfuexist);
            // With no matching DFU service, Next reopens the DFU page instead of going on to the
            // update page.
            Click(dfu, "buttonNext");
            Searched(wizard.Page<ConectDFUMS>());
        }
    }

    /// <summary>
    /// Skip before the mouse is found ends the search, so a mouse that turns up later is not
    /// connected by a page that is gone.
    /// </summary>
    [Fact]
    public void ConnectMouseSkipBeforeTheMouseIsFoundEndsTheSearch()
    {
        // The host starts with a PID the mouse page does not accept, so the search is still
        // running when Skip is pressed.
        using (Wizard wizard = new Wizard("mouse_pid=0000"))
        {
            // The stored DFU address is cleared so that any later connect would show as a change.
            Common.SetDFUMac(0);
            Click(wizard.Page<FormWelcome>(), "buttonNext");
            Click(wizard.Page<ConectAtherisMS>(), "buttonCancel");
            wizard.Page<FormSummary>();
            // The accepted PID appears only after the page has closed. Three seconds later the
            // address must still be 0.
            wizard.SetHost("mouse_pid=0063");
            Thread.Sleep(3000);
            Assert.Equal(0UL, Common.GetDFUMac());
        }
    }

    [Fact]
    public void ConnectDfuSkipGoesToTheSummary()
    {
        using (Wizard wizard = new Wizard())
        {
            ConectDFUMS dfu = wizard.ToDfuPage();
            Searched(dfu);
            Click(dfu, "buttonCancel");
            wizard.Page<FormSummary>();
        }
    }

    /// <summary>
    /// Each row gives a package key and value, the host's PID, the expected text names and the
    /// minutes in the time text. A dock PID gives the keyboard texts and 5 minutes; mouse PID 0082
    /// gives 2 minutes and 0063 gives 5.
    /// </summary>
    [Theory]
    [InlineData("DockPID", "0249", "mouse_pid=0063", "kbver", "poweroffkb", "kbenterdfustep", 5)]
    [InlineData("MousePID", "0082", "mouse_pid=0082", "mousever", "poweroffmouse", "msenterdfustep", 2)]
    [InlineData("MousePID", "0063", "mouse_pid=0063", "mousever", "poweroffmouse", "msenterdfustep", 5)]
    public void ConnectDfuGivesTheVersionsAndEachProductItsTexts(string key, string value, string host, string version, string powerOff, string enterDfu, int minutes)
    {
        WithPackage(new object[] { key, value }, () =>
        {
            using (Wizard wizard = new Wizard(host))
            {
                ConectDFUMS dfu = wizard.ToDfuPage();
                // The target version must show its minor and patch numbers with two digits each,
                // after the "newver" text.
                Assert.Equal(Str("newver") + "1.02.03", Text(dfu, "labeltargetver"));
                Assert.Equal(Str(version), Text(dfu, "labelCurFWver"));
                Assert.True(Visible(dfu, "labelCurFWver"));
                Assert.Equal(Str(powerOff), Text(dfu, "labelpoweroffms"));
                Assert.Equal(Str(enterDfu), Text(dfu, "labelenterdfu"));
                Assert.Equal(string.Format(Str("updateinnmin"), minutes), Text(dfu, "labelwithin2min"));
                Searched(dfu);
            }
        });
    }
}
