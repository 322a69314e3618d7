// Stand-in for the Windows Runtime Bluetooth LE types the app calls
// (Windows.Devices.Enumeration, Windows.Devices.Bluetooth.GenericAttributeProfile), backed by
// the stand-in mouse (StandInMouse). Async calls are Tasks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Devices.Enumeration
{
    public class DeviceInformation
    {
        public string Id { get; private set; }

        /// <summary>
        /// Lists the mouse's services whose GUID the selector names.
        /// </summary>
        public static Task<IReadOnlyList<DeviceInformation>> FindAllAsync(string aqsFilter)
        {
            int start = aqsFilter.IndexOf('{') + 1;
            Guid service = new Guid(aqsFilter.Substring(start, aqsFilter.IndexOf('}') - start));
            IReadOnlyList<DeviceInformation> found = StandInMouse.ServiceIds(service).Select(id => new DeviceInformation { Id = id }).ToList();
            return Task.FromResult(found);
        }

        public static Task<IReadOnlyList<DeviceInformation>> FindAllAsync(string aqsFilter, IEnumerable<string> additionalProperties)
        {
            // The extra property names are ignored here. Windows also reads those properties into
            // each result's Properties.
            return FindAllAsync(aqsFilter);
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus
    {
        Success,
        Unreachable
    }

    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None,
        Notify
    }

    public enum GattWriteOption
    {
        WriteWithResponse,
        WriteWithoutResponse
    }

    public class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; internal set; }
    }

    public class GattDeviceService : IDisposable
    {
        private readonly GattCharacteristic[] characteristics;

        internal GattDeviceService(params Guid[] characteristicUuids)
        {
            characteristics = characteristicUuids.Select(uuid => new GattCharacteristic(this, uuid)).ToArray();
        }

        public static string GetDeviceSelectorFromUuid(Guid serviceUuid)
        {
            return "System.DeviceInterface.Bluetooth.ServiceGuid:=\"{" + serviceUuid + "}\"";
        }

        /// <summary>
        /// Connects to a service that FindAllAsync lists; null for any other id.
        /// </summary>
        public static Task<GattDeviceService> FromIdAsync(string deviceId)
        {
            return Task.FromResult(StandInMouse.Open(deviceId));
        }

        public IReadOnlyList<GattCharacteristic> GetCharacteristics(Guid characteristicUuid)
        {
            return characteristics.Where(c => c.Uuid == characteristicUuid).ToList();
        }

        internal GattCharacteristic Characteristic(Guid uuid)
        {
            return characteristics.First(c => c.Uuid == uuid);
        }

        /// <summary>
        /// Closing the connection ends its notifications.
        /// </summary>
        public void Dispose()
        {
            foreach (GattCharacteristic c in characteristics)
                c.notifying = false;
        }
    }

    public class GattCharacteristic
    {
        internal readonly GattDeviceService Service;
        internal readonly Guid Uuid;
        internal volatile bool notifying;

        internal GattCharacteristic(GattDeviceService service, Guid uuid)
        {
            Service = service;
            Uuid = uuid;
        }

        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        public Task<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            notifying = clientCharacteristicConfigurationDescriptorValue == GattClientCharacteristicConfigurationDescriptorValue.Notify;
            // Here this only sets a flag and always returns Success. On Windows the write goes to
            // the device and can report Unreachable.
            return Task.FromResult(GattCommunicationStatus.Success);
        }

        public Task<GattCommunicationStatus> WriteValueAsync(IBuffer value)
        {
            return WriteValueAsync(value, GattWriteOption.WriteWithResponse);
        }

        public Task<GattCommunicationStatus> WriteValueAsync(IBuffer value, GattWriteOption writeOption)
        {
            // The write option is ignored and every write reports Success at once. On Windows a
            // write can also come back Unreachable.
            StandInMouse.Written(this, ((ByteBuffer)value).Bytes);
            return Task.FromResult(GattCommunicationStatus.Success);
        }

        /// <summary>
        /// The value reaches the handlers on the mouse's own thread, in the order sent, and only
        /// while notifications are on.
        /// </summary>
        internal void Notify(byte[] value)
        {
            if (!notifying)
                return;
            StandInMouse.Send(() =>
            {
                TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> handler = ValueChanged;
                if (handler != null)
                    handler(this, new GattValueChangedEventArgs { CharacteristicValue = new ByteBuffer(value) });
            });
        }
    }
}
