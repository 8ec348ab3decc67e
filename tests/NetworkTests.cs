/*
 * Adds each network starter script to an object that carries a NetworkManager. After a frame, it
 * checks whether the manager runs a server, a client or both. It also checks that the receive
 * script copies its three counts into its text fields.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

public class NetworkTests : SceneTest
{
    [Fact]
    public void J37_network_start_starts_host_mode_on_its_own_manager()
    {
        var host = Obj("Host");
        var manager = host.AddComponent<NetworkManager>();
        host.AddComponent<network_start>();
        Frames();
        Assert.True(NetworkServer.active);
        // An active server together with a non-null client is the host mode named in the test.
        Assert.NotNull(manager.client);
    }

    [Fact]
    public void J38_network_start_update_starts_a_server_on_7777_for_ten()
    {
        var server = Obj("Server");
        var manager = server.AddComponent<NetworkManager>();
        server.AddComponent<network_start_update>();
        Frames();
        Assert.Equal(("localhost", 7777, 10), (manager.networkAddress, manager.networkPort, manager.maxConnections));
        Assert.True(NetworkServer.active);
        // Unlike host mode, no client exists here. The address, port and connection limit are
        // compared as one tuple.
        Assert.Null(manager.client);
        Assert.Contains("Network is Active!", World.Log);
    }

    [Fact]
    public void J39_client_start_update_starts_one_client_to_localhost_7777()
    {
        var client = Obj("Client");
        var manager = client.AddComponent<NetworkManager>();
        client.AddComponent<client_start_update>();
        Frames();
        var first = manager.client;
        Assert.Equal(("localhost", 7777), (first.serverIp, first.serverPort));
        // Three more frames must leave the same client object, so later frames do not start a
        // second client.
        Frames(3);
        Assert.Same(first, manager.client);
        Assert.False(NetworkServer.active);
    }

    [Fact]
    public void J40_network_var_receive_shows_its_counts()
    {
        var shown = Add<network_var_receive>();
        Frames();
        (shown.network_rom, shown.network_sus, shown.network_prag) = (3, 1, 2);
        // The counts are set after the first frame, and the next frame is expected to write them
        // out as strings.
        Frames();
        Assert.Equal(("3", "1", "2"), (shown.showRom.text, shown.showSus.text, shown.showPrag.text));
    }
}
