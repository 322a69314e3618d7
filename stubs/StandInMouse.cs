// Stand-in for the mouse itself: one Bluetooth LE device built from the host file (HostFile).
// Its vendor service answers the version command; in DFU mode (dfu=1) its DFU service, seen at
// address + 1, takes the init packet and the firmware in objects, checks the firmware against
// the init packet and then runs the new version. ../shared/DESIGN.md gives the protocol.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Hashing;
using System.Linq;
using System.Threading;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

static class StandInMouse
{
    // The same values as the app's Common.
    static readonly Guid VendorService = new Guid("5a3c0001-7d2e-4b6f-9c1a-3e8f2d6b4a10");
    static readonly Guid VendorWrite = new Guid("5a3c0002-7d2e-4b6f-9c1a-3e8f2d6b4a10");
    static readonly Guid VendorRead = new Guid("5a3c0003-7d2e-4b6f-9c1a-3e8f2d6b4a10");
    static readonly Guid DfuService = new Guid("0000fe59-0000-1000-8000-00805f9b34fb");
    static readonly Guid DfuControl = new Guid("8ec90001-f315-4f60-9fb8-838830daea50");
    static readonly Guid DfuPacket = new Guid("8ec90002-f315-4f60-9fb8-838830daea50");

    static readonly object gate = new object();
    static readonly BlockingCollection<Action> outbox = new BlockingCollection<Action>();

    // What the DFU service holds: the executed init packet and firmware, and the open object.
    static readonly List<byte> initpkt = new List<byte>();
    static readonly List<byte> firmware = new List<byte>();
    static readonly List<byte> objectData = new List<byte>();
    static byte objectType;
    static int objectLength;

    static StandInMouse()
    {
        Thread radio = new Thread(() =>
        {
            foreach (Action notification in outbox.GetConsumingEnumerable())
            {
                // A notification leaves one connection interval after what caused it.
                Thread.Sleep(10);
                notification();
            }
        });
        radio.IsBackground = true;
        radio.Start();
    }

    internal static void Send(Action notification)
    {
        outbox.Add(notification);
    }

    internal static List<string> ServiceIds(Guid service)
    {
        ulong address = Convert.ToUInt64(HostFile.Get("mouse_address"), 16);
        List<string> ids = new List<string>();
        if (service == VendorService)
            ids.Add(@"\\?\BTHLEDevice#{" + service + "}_Dev_VID&02" + HostFile.Get("mouse_vid") + "_PID&" + HostFile.Get("mouse_pid")
                + "_REV&0001_" + address.ToString("x12") + "#8&1f2e3d4c&0&0001");
        else if (service == DfuService && HostFile.Get("dfu") == "1")
            ids.Add(@"\\?\BTHLEDevice#{" + service + "}_" + (address + 1).ToString("x12") + "#8&1f2e3d4c&0&0002");
        return ids;
    }

    internal static GattDeviceService Open(string id)
    {
        if (ServiceIds(VendorService).Contains(id))
            return new GattDeviceService(VendorWrite, VendorRead);
        if (ServiceIds(DfuService).Contains(id))
            return new GattDeviceService(DfuControl, DfuPacket);
        return null;
    }

    internal static void Written(GattCharacteristic characteristic, byte[] data)
    {
        lock (gate)
        {
            if (characteristic.Uuid == VendorWrite && data.Length == 8 && data[5] == 0x81)
            {
                byte[] version = HostFile.Get("mouse_version").Split('.').Select(byte.Parse).ToArray();
                characteristic.Service.Characteristic(VendorRead).Notify(new byte[] { version[0], version[1], version[2], 0, 0, 0, 0, 0x02 });
            }
            else if (characteristic.Uuid == DfuPacket)
                objectData.AddRange(data);
            else if (characteristic.Uuid == DfuControl)
                Command(characteristic, data);
        }
    }

    static List<byte> Held(byte type)
    {
        return type == 1 ? initpkt : firmware;
    }

    static byte[] Reply(byte opcode, byte type, byte state, params IEnumerable<byte>[] fields)
    {
        return new byte[] { 0x60, opcode, type, state }.Concat(fields.SelectMany(f => f)).ToArray();
    }

    static void Command(GattCharacteristic control, byte[] data)
    {
        // Eight bytes are the app's announcement of the CRC so far and the total length.
        if (data.Length == 8)
            return;
        byte type;
        switch (data[0])
        {
            case 0x06:  // select: what is held of this type, and the largest object
                type = data[1];
                if (type == 1)
                {
                    initpkt.Clear();
                    firmware.Clear();
                }
                objectData.Clear();
                List<byte> held = Held(type);
                control.Notify(Reply(0x06, type, 0x00, BitConverter.GetBytes(Crc32.HashToUInt32(held.ToArray())),
                    BitConverter.GetBytes(held.Count), BitConverter.GetBytes(type == 1 ? 512 : 4096)));
                break;
            case 0x01:  // create an object of the given length
                objectType = data[1];
                objectLength = BitConverter.ToInt32(data, 2);
                objectData.Clear();
                break;
            case 0x03:  // CRC and offset of everything so far, once the object is full
                byte[] all = Held(objectType).Concat(objectData).ToArray();
                if (objectData.Count == objectLength)
                    control.Notify(Reply(0x03, objectType, 0xFD, BitConverter.GetBytes(Crc32.HashToUInt32(all)), BitConverter.GetBytes(all.Length)));
                else
                    control.Notify(Reply(0x03, objectType, 0xF4));
                break;
            case 0x04:  // execute: keep the object; a complete firmware is checked and run
                Held(objectType).AddRange(objectData);
                objectData.Clear();
                if (objectType == 2 && initpkt.Count >= 11 && firmware.Count >= BitConverter.ToInt32(initpkt.ToArray(), 3))
                {
                    bool valid = Crc32.HashToUInt32(firmware.ToArray()) == BitConverter.ToUInt32(initpkt.ToArray(), 7);
                    if (valid)
                        HostFile.Set("mouse_version", string.Format("{0}.{1:00}.{2:00}", initpkt[0], initpkt[1], initpkt[2]));
                    control.Notify(Reply(0x04, objectType, (byte)(valid ? 0xFB : 0xF9)));
                }
                break;
        }
    }
}
