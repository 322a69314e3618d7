// Stand-in for the vendor's shared device DLL: the Windows version, the Bluetooth radio and the
// vendor services, all read from and written to the host file (HostFile).
using System;
using System.Collections.Generic;

public class DeviceInterface
{
    public Version GetWindowsVersion()
    {
        return new Version(HostFile.Get("windows"));
    }

    public void haveBT(ref bool havebt, ref bool bton, ref bool supportble)
    {
        havebt = HostFile.Get("bluetooth") == "1";
        bton = havebt && HostFile.Get("bluetooth_on") == "1";
        supportble = havebt && HostFile.Get("ble") == "1";
    }

    /// <summary>
    /// Stops a running service: it leaves the host file's list.
    /// </summary>
    public void StopSvc(string name)
    {
        List<string> services = new List<string>(HostFile.Get("services").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        services.Remove(name);
        HostFile.Set("services", string.Join(";", services));
    }
}
