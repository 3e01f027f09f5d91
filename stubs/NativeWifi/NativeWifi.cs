// Stand-in for the NativeWifi wrapper of the Windows WLAN API (wlanapi.dll, a device that Mono on
// Linux does not have): only the members the program calls. It simulates one WLAN interface.
// The networks in range and the one the PC is on at start come from the environment (see
// WlanInterface); profiles are kept in memory, and Connect joins a network in range when the
// profile's SSID and key match it, raising the Connected and ConnectionComplete notifications the
// real API raises.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace NativeWifi
{
    public class WlanClient
    {
        private static readonly WlanInterface Interface = new WlanInterface();

        public WlanInterface[] Interfaces => new[] { Interface };

        public class WlanInterface
        {
            public delegate void WlanNotificationEventHandler(Wlan.WlanNotificationData notifyData);

            public event WlanNotificationEventHandler WlanNotification;

            /// <summary>
            /// The networks in range, each with the key it accepts.
            /// </summary>
            private readonly Dictionary<Wlan.WlanAvailableNetwork, string> networksInRange = new Dictionary<Wlan.WlanAvailableNetwork, string>();
            private readonly Dictionary<string, string> profiles = new Dictionary<string, string>();
            private string connectedProfile;

            /// <summary>
            /// NATIVEWIFI_NETWORKS names the networks in range as ssid=key pairs split by ";"
            /// (WPA2-PSK with AES); NATIVEWIFI_CONNECTED names the one the PC is on, whose profile
            /// the PC keeps.
            /// </summary>
            public WlanInterface()
            {
                foreach (string network in (Environment.GetEnvironmentVariable("NATIVEWIFI_NETWORKS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string ssid = network.Split('=')[0];
                    byte[] name = Encoding.ASCII.GetBytes(ssid);
                    networksInRange[new Wlan.WlanAvailableNetwork
                    {
                        Dot11Ssid = new Wlan.Dot11Ssid { SSID = name, SSIDLength = (uint)name.Length },
                        Dot11DefaultAuthAlgorithm = Wlan.Dot11AuthAlgorithm.RSNA_PSK,
                        Dot11DefaultCipherAlgorithm = Wlan.Dot11CipherAlgorithm.CCMP
                    }] = network.Substring(ssid.Length + 1);
                }
                connectedProfile = Environment.GetEnvironmentVariable("NATIVEWIFI_CONNECTED");
                if (connectedProfile != null)
                {
                    string key = networksInRange.FirstOrDefault(network => Ssid(network.Key) == connectedProfile).Value;
                    profiles[connectedProfile] = "<WLANProfile><name>" + connectedProfile + "</name><SSIDConfig><SSID><name>" + connectedProfile
                        + "</name></SSID></SSIDConfig><MSM><security><sharedKey><keyMaterial>" + key + "</keyMaterial></sharedKey></security></MSM></WLANProfile>";
                }
            }

            /// <summary>
            /// Throws when the interface is not connected, as the real API does.
            /// </summary>
            public Wlan.WlanConnectionAttributes CurrentConnection
            {
                get
                {
                    if (connectedProfile == null)
                    {
                        throw new InvalidOperationException("The interface is not connected.");
                    }
                    return new Wlan.WlanConnectionAttributes { IsState = Wlan.WlanInterfaceState.Connected, ProfileName = connectedProfile };
                }
            }

            public Wlan.Dot11BssType BssType => Wlan.Dot11BssType.Infrastructure;

            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                return networksInRange.Keys.ToArray();
            }

            public string GetProfileXml(string profileName)
            {
                return profiles[profileName];
            }

            public void SetProfile(Wlan.WlanProfileFlags flags, string profileXml, bool overwrite)
            {
                profiles[ProfileElement(profileXml, "name")] = profileXml;
            }

            /// <summary>
            /// Runs on another thread, as the real notifications do.
            /// </summary>
            public void Connect(Wlan.WlanConnectionMode connectionMode, Wlan.Dot11BssType bssType, string profile)
            {
                string profileXml = profiles[profile];
                Task.Run(() =>
                {
                    string ssid = Regex.Match(profileXml, "<SSID>\\s*<name>(.*?)</name>", RegexOptions.Singleline).Groups[1].Value;
                    bool joined = networksInRange.Any(network => Ssid(network.Key) == ssid && network.Value == ProfileElement(profileXml, "keyMaterial"));
                    if (joined)
                    {
                        connectedProfile = profile;
                        WlanNotification?.Invoke(new Wlan.WlanNotificationData { GetNotificationCode = Wlan.WlanNotificationCode.Connected });
                    }
                    WlanNotification?.Invoke(new Wlan.WlanNotificationData { GetNotificationCode = Wlan.WlanNotificationCode.ConnectionComplete });
                });
            }

            private static string Ssid(Wlan.WlanAvailableNetwork network)
            {
                return Encoding.ASCII.GetString(network.Dot11Ssid.SSID, 0, (int)network.Dot11Ssid.SSIDLength);
            }

            private static string ProfileElement(string profileXml, string element)
            {
                return Regex.Match(profileXml, "<" + element + ">(.*?)</" + element + ">").Groups[1].Value;
            }
        }
    }

    public static class Wlan
    {
        public enum WlanInterfaceState { NotReady, Connected, Disconnected }

        public enum Dot11BssType { Infrastructure = 1, Independent = 2, Any = 3 }

        public enum Dot11AuthAlgorithm { IEEE80211_Open = 1, WPA_PSK = 4, RSNA_PSK = 7 }

        public enum Dot11CipherAlgorithm { None = 0, TKIP = 2, CCMP = 4 }

        public enum WlanProfileFlags { AllUser = 0 }

        public enum WlanConnectionMode { Profile = 0 }

        public enum WlanGetAvailableNetworkFlags { None = 0 }

        public enum WlanNotificationCode { ConnectionComplete, Connected }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        public struct WlanAvailableNetwork
        {
            public Dot11Ssid Dot11Ssid;
            public Dot11BssType Dot11BssType;
            public Dot11AuthAlgorithm Dot11DefaultAuthAlgorithm;
            public Dot11CipherAlgorithm Dot11DefaultCipherAlgorithm;
        }

        public struct WlanConnectionAttributes
        {
            public WlanInterfaceState IsState;
            public string ProfileName;
        }

        public struct WlanNotificationData
        {
            public WlanNotificationCode GetNotificationCode;
        }
    }
}
