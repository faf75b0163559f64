using System;

namespace rot.net {
    // One game server of the server list (GameServerInfo.servers): where to connect, its shown name,
    // when it opened (ms since 1970, as text) and how full it is.
    public class SocketData {
        public string id;
        public string name;
        public string ip;
        public int port;
        public string upSince = "0";
        // "Good", "Crowded" or "Full"
        public string status;

        public Status GetStatus() {
            if (!string.IsNullOrEmpty(status)) {
                foreach (Status s in Enum.GetValues(typeof(Status))) {
                    if (string.Equals(s.ToString(), status, StringComparison.OrdinalIgnoreCase)) {
                        return s;
                    }
                }
            }
            return Status.Good;
        }
    }
}
