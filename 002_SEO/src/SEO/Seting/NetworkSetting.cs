/*
 * Writes a DNS server list to each network adapter that has IP enabled, through the WMI adapter
 * configuration class.
 */
using System.Management;

namespace SEO.Seting
{
    /// <summary>Network adapter settings (Windows; WMI throws elsewhere and callers catch it).</summary>
    public static class NetworkSetting
    {
        public static void SetDNS(string[] dns)
        {
            using (ManagementClass adapters = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                foreach (ManagementObject adapter in adapters.GetInstances())
                {
                    // Adapters without IP enabled are skipped.
                    if ((bool)adapter["IPEnabled"])
                    {
                        ManagementBaseObject args = adapter.GetMethodParameters("SetDNSServerSearchOrder");
                        // The order of the array is kept as the order of the search list.
                        args["DNSServerSearchOrder"] = dns;
                        adapter.InvokeMethod("SetDNSServerSearchOrder", args, null);
                    }
                }
            }
        }
    }
}
