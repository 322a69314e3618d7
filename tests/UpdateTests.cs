using System;
using System.Collections.Generic;
using System.Linq;
using AtherisCustomerFWU;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Security.Cryptography;
using Xunit;
using static Wizard;

public class UpdateTests
{
    static MouseUpdate ToUpdatePage(Wizard wizard)
    {
        ConectDFUMS dfu = wizard.ToDfuPage();
        Searched(dfu);
        Click(dfu, "buttonNext");
        return wizard.Page<MouseUpdate>();
    }

    /// <summary>
    /// Waits until the page has shown the version the older mouse answered.
    /// </summary>
    static void Asked(MouseUpdate update)
    {
        WaitUntil(() => Text(update, "labelCurFWver") == Str("mousever") + "1.00.05");
    }

    /// <summary>
    /// The shipped firmware with one byte changed: it no longer matches its init packet.
    /// </summary>
    static byte[] RejectedFirmware()
    {
        byte[] firmware = (byte[])Shipped("FWPKTData");
        firmware[100] ^= 0xFF;
        return firmware;
    }

    /// <summary>
    /// Waits until the version check that follows an update has passed.
    /// </summary>
    static void Updated(MouseUpdate update)
    {
        WaitUntil(() => Text(update, "buttonUpdate") == Str("next"), 60);
        Assert.Equal(Str("updatesuccessful"), Text(update, "labelUpdateSucess"));
        Assert.True(Visible(update, "labelUpdateSucess"));
        WaitUntil(() => Drawn(update, "labelUpdateSucess", Common.greendarktheme), 5);
    }

    [Fact]
    public void UpdatePageShowsBothVersionsOfAnOlderMouseAndSkipGoesToTheSummary()
    {
        using (Wizard wizard = new Wizard())
        {
            MouseUpdate update = ToUpdatePage(wizard);
            Asked(update);
            Assert.Equal(Str("newver") + "1.02.03", Text(update, "labeltargetver"));
            Assert.Equal(Str("update"), Text(update, "buttonUpdate"));
            Assert.True(Enabled(update, "buttonUpdate"));
            Click(update, "buttonCancel");
            wizard.Page<FormSummary>();
        }
    }

    /// <summary>
    /// Skip before the mouse has answered the version request: the page's worker still asks,
    /// but the timer for the answer does not start for a page that is gone.
    /// </summary>
    [Fact]
    public void SkipBeforeTheVersionAnswerLeavesTheLaterPagesRunning()
    {
        using (Wizard wizard = new Wizard())
        {
            MouseUpdate update = ToUpdatePage(wizard);
            int answers = 0;
            Common.rdCharacteristic.ValueChanged += (GattCharacteristic sender, GattValueChangedEventArgs args) => answers++;
            Click(update, "buttonCancel");
            FormSummary summary = wizard.Page<FormSummary>();
            WaitUntil(() => answers > 0);
            Assert.False(((System.Windows.Forms.Timer)Get(update, "timerCheckVer")).Enabled);
            Click(summary, "myButtonstartagain");
            FormWelcome welcome = wizard.Page<FormWelcome>();
            Assert.True(On(welcome, () => welcome.Visible));
        }
    }

    [Fact]
    public void UpdatePageOfAMouseWithThePackagesVersionShowsSuccess()
    {
        using (Wizard wizard = new Wizard("mouse_version=1.02.03"))
        {
            Updated(ToUpdatePage(wizard));
        }
    }

    [Fact]
    public void UpdateSendsTheFirmwareAndTheSummaryNamesTheMouse()
    {
        using (Wizard wizard = new Wizard())
        {
            MouseUpdate update = ToUpdatePage(wizard);
            Asked(update);
            Click(update, "buttonUpdate");
            HashSet<string> progress = new HashSet<string>();
            WaitUntil(() =>
            {
                progress.Add(Text(update, "labelUpdateprogress"));
                return Text(update, "buttonUpdate") == Str("next");
            }, 60);
            Updated(update);
            Assert.Contains("100%", progress);
            Assert.True(progress.Count(p => p.EndsWith("%") && p != "100%") > 1);
            Assert.False(((System.Windows.Forms.Timer)Get(update, "timersendsuccessnoresponse")).Enabled);
            Assert.Equal("1.02.03", wizard.HostValue("mouse_version"));
            Click(update, "buttonUpdate");
            FormSummary summary = wizard.Page<FormSummary>();
            Assert.Equal(Str("Atherismouse"), Text(summary, "labeldev1"));
        }
    }

    /// <summary>
    /// A firmware of exactly two 4096-byte objects, so that the last object is a whole one, and
    /// an init packet of two 512-byte objects, each of which gets its own bytes and no more.
    /// </summary>
    [Fact]
    public void UpdateOfAWholeLastObjectAndAnInitPacketOfTwoObjectsSucceeds()
    {
        byte[] firmware = new byte[8192];
        new Random(8192).NextBytes(firmware);
        Crc32 crc = new Crc32();
        crc.AddData(firmware);
        byte[] init = new byte[] { 1, 2, 3 }.Concat(BitConverter.GetBytes(firmware.Length)).Concat(BitConverter.GetBytes(crc.FinishedValue)).Concat(new byte[589]).ToArray();
        WithPackage(new object[] { "FWPKTData", firmware, "FWPKTDataLen", "8192", "InitPKTData", init, "InitPKTDataLen", "600" }, () =>
        {
            using (Wizard wizard = new Wizard())
            {
                MouseUpdate update = ToUpdatePage(wizard);
                Asked(update);
                Click(update, "buttonUpdate");
                Updated(update);
            }
        });
    }

    /// <summary>
    /// The mouse's answers stop coming once the transfer has begun: after the page's wait for
    /// one, it turns them on again and starts over.
    /// </summary>
    [Fact]
    public void UpdateStartsOverWhenTheMouseDoesNotAnswer()
    {
        using (Wizard wizard = new Wizard())
        {
            MouseUpdate update = ToUpdatePage(wizard);
            Asked(update);
            Click(update, "buttonUpdate");
            Common.dfuctlCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
            Updated(update);
        }
    }

    /// <summary>
    /// A package whose firmware does not match its init packet: the mouse answers 0xF9 each
    /// time, the page starts over Common.MSUnReach times and then asks.
    /// </summary>
    [Fact]
    public void UpdateOfARejectedFirmwareStartsOverThenCancelShowsTheFailure()
    {
        WithPackage(new object[] { "FWPKTData", RejectedFirmware() }, () =>
        {
            using (Wizard wizard = new Wizard())
            {
                MouseUpdate update = ToUpdatePage(wizard);
                Asked(update);
                int rejected = 0;
                Common.dfuctlCharacteristic.ValueChanged += (GattCharacteristic sender, GattValueChangedEventArgs args) =>
                {
                    byte[] data;
                    CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out data);
                    if (data[3] == 0xF9)
                        rejected++;
                };
                Click(update, "buttonUpdate");
                Assert.Equal(Str("mousefail"), Answer("CancelClick"));
                Assert.Equal(Common.MSUnReach + 1, rejected);
                // The page sets the text and then enables Skip, each through its own Invoke.
                WaitUntil(() => Text(update, "labelUpdateInfor") == Str("updatefail") && Enabled(update, "buttonCancel"));
                Assert.False(Enabled(update, "buttonUpdate"));
                Assert.Equal("1.00.05", wizard.HostValue("mouse_version"));
            }
        });
    }

    /// <summary>
    /// Retry leaves for the DFU page; on Windows 8.1 through the page that removes the DFU
    /// device, which here is the same page.
    /// </summary>
    [Fact]
    public void UpdateRetryAfterARejectedFirmwareGoesBackToTheDfuPage()
    {
        int retries = Common.MSUnReach;
        Common.MSUnReach = 0;
        try
        {
            WithPackage(new object[] { "FWPKTData", RejectedFirmware() }, () =>
            {
                using (Wizard wizard = new Wizard("windows=6.3"))
                {
                    MouseUpdate update = ToUpdatePage(wizard);
                    Asked(update);
                    Click(update, "buttonUpdate");
                    Answer("RetryClick");
                    Searched(wizard.Page<ConectDFUMS>());
                }
            });
        }
        finally
        {
            Common.MSUnReach = retries;
        }
    }
}
