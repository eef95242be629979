// Stands in for java.net.NetworkInterface: the phone's loopback and Wi-Fi interfaces.
using System.Collections.Generic;
using Java.Util;

namespace Java.Net
{
    public class NetworkInterface : Java.Lang.Object
    {
        readonly byte[] mac;
        NetworkInterface(string name, byte[] mac) { Name = name; this.mac = mac; }

        public string Name { get; }
        public byte[] GetHardwareAddress() => (byte[])mac?.Clone();

        public static IEnumeration NetworkInterfaces => new Enumeration(new Queue<Java.Lang.Object>(new[]
        {
            new NetworkInterface("lo", null),
            new NetworkInterface("wlan0", new byte[] { 0x02, 0x8d, 0x4f, 0x2a, 0x61, 0xc9 }),
        }));

        sealed class Enumeration : Java.Lang.Object, IEnumeration
        {
            readonly Queue<Java.Lang.Object> q;
            public Enumeration(Queue<Java.Lang.Object> q) { this.q = q; }
            public bool HasMoreElements => q.Count > 0;
            public Java.Lang.Object NextElement() => q.Dequeue();
        }
    }
}
