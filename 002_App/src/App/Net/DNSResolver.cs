/*
 * Resolves a host name on a worker thread: the base constructor registers the job with the
 * watcher, and the watcher starts it because this constructor marks it ready.
 */
using System.Net;

namespace App.Net
{
    public class DNSResolver : AppThreadJobAbstract
    {
        public DNSResolver(string host)
        {
            Host = host;
            IsReady = true;
        }

        public string Host { get; set; }

        public bool Ipv6
        {
            get { return AddressIpv6 != null; }
        }

        public IPAddress AddressIpv6 { get; private set; }

        public IPAddress AddressIpv4 { get; private set; }

        public override bool CompletedSuccess { get; protected set; }

        protected override void StartInternal()
        {
            var ips = Dns.GetHostAddresses(Host);

            // Each address overwrites the previous one of the same family, so the last IPv4 and
            // the last IPv6 address in the returned array are kept, and other families are
            // ignored.
            foreach (var ip in ips)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                {
                    AddressIpv6 = ip;
                }
                else if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    AddressIpv4 = ip;
                }
            }

            // Not reached if the lookup throws, so CompletedSuccess then stays false.
            CompletedSuccess = true;
            Complete();
        }

        public override string ToString()
        {
            return "Host - " + Host;
        }

    }
}
