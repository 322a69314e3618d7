/*
 * Tests the CRC-32 helper and the reading of the firmware package. The first test checks Crc32
 * against the standard CRC-32 check value, fed in two pieces and then again after a reset. The
 * second builds UpdateInfo and then reads the init and firmware images unpacked beside the test
 * folder. It checks their lengths and CRCs against what UpdateInfo reports and against the init
 * packet's own fields. The third swaps in a changed package through Wizard.WithPackage and checks
 * which keys the flash version and type come from.
 */
using System;
using System.IO;
using System.Text;
using AtherisCustomerFWU;
using Xunit;

public class RulesTests
{
    [Fact]
    public void Crc32IsTheStandardCrcAndRunsOnAcrossAdds()
    {
        byte[] check = Encoding.ASCII.GetBytes("123456789");
        Crc32 crc = new Crc32();
        // A fresh Crc32 reports 0 before any data is added.
        Assert.Equal(0u, crc.FinishedValue);
        // Feeding 4 bytes and then the other 5 must give the same value as one call, so the
        // running value carries across AddData calls.
        crc.AddData(check, 0, 4);
        crc.AddData(check, 4, 5);
        Assert.Equal(0xCBF43926u, crc.FinishedValue);
        // ResetCRC returns to the starting state, so the whole buffer in one call gives the same
        // value again.
        crc.ResetCRC();
        crc.AddData(check);
        Assert.Equal(0xCBF43926u, crc.FinishedValue);
    }

    /// <summary>
    /// The package's init packet describes its firmware as the mouse reads it.
    /// </summary>
    [Fact]
    public void UpdateInfoReadsThePackageAndUnpacksItsImages()
    {
        UpdateInfo info = new UpdateInfo();
        // The images are read only after UpdateInfo has been built, since building it writes them
        // out.
        byte[] init = File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + Common.strinitpktname);
        byte[] firmware = File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + Common.strfwname);
        Assert.Equal("Ixtelin Atheris", info.GetProductName());
        Assert.Equal("0063", info.GetMousePID());
        Assert.Equal(info.GetInitPKTDataLen(), init.Length);
        Assert.Equal(info.GetFWDDataLen(), firmware.Length);
        Assert.True(firmware.Length > 4096);
        Crc32 crc = new Crc32();
        crc.AddData(init);
        Assert.Equal(info.GetInitPKTDataCRC(), crc.FinishedValue);
        crc.ResetCRC();
        crc.AddData(firmware);
        // The init packet stores the firmware CRC as 4 bytes from offset 7 and the firmware length
        // as 4 bytes from offset 3.
        Assert.Equal(crc.FinishedValue, BitConverter.ToUInt32(init, 7));
        Assert.Equal(firmware.Length, BitConverter.ToInt32(init, 3));
        // The first three init bytes are the version, so bytes 1, 2, 3 would read "1.02.03".
        Assert.Equal(info.GetMouseFWVer(), string.Format("{0}.{1:00}.{2:00}", init[0], init[1], init[2]));
    }

    [Fact]
    public void UpdateInfoTakesTheFlashVersionAndTypeFromTheFlashKeys()
    {
        // The NXP keys carry different values, so the test proves the flash version and type come
        // from the flash keys.
        Wizard.WithPackage(new object[] { "UpdateNXP", "True", "DockNXPFWVer", "1.00", "DockNXPFWType", "1", "UpdateFlash", "True", "DockFlashFWVer", "2.01", "DockFlashFWType", "3" }, () =>
        {
            UpdateInfo info = new UpdateInfo();
            Assert.Equal("2.01", info.GetFlashNewVer());
            Assert.Equal(3, info.GetFlashFWType());
        });
    }
}
