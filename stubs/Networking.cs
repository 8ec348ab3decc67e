// Stand-in for the engine's networking layer (UnityEngine.Networking): a manager that records the
// server, host and clients it starts. No traffic is sent.
using System;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SyncVarAttribute : Attribute
    {
    }

    public static class NetworkServer
    {
        public static bool active { get; internal set; }
    }

    public class NetworkClient
    {
        public string serverIp { get; internal set; }
        public int serverPort { get; internal set; }
    }

    public class NetworkManager : MonoBehaviour
    {
        public string networkAddress;
        public int networkPort;
        public int maxConnections;
        public NetworkClient client { get; private set; }

        public bool StartServer() => NetworkServer.active = true;

        public NetworkClient StartHost()
        {
            StartServer();
            return StartClient();
        }

        public NetworkClient StartClient() => client = new NetworkClient { serverIp = networkAddress, serverPort = networkPort };
    }
}
