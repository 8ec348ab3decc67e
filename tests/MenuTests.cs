using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void J1_play_fades_the_menu_and_loads_the_first_walk()
    {
        var zwrite = Add<Zwrite>();
        Frames();
        Assert.All(new[] { zwrite.fixMat, zwrite.fixMat2, zwrite.fixMat3 }, m => Assert.Equal(1, m.GetInt("_ZWrite")));
        Assert.False(Cursor.visible);

        var intro = Add<IntroCamera_Fade>();
        var start = Obj("PlayStart", active: false);
        start.AddComponent<PlayStrat_trigger>();
        Frames();
        Assert.True(Cursor.visible);
        Click(intro.Playbtn);
        Assert.False(Cursor.visible);
        Assert.True(intro.overlay_anim.GetBool("play") && intro.intro_text_anim.GetBool("play"));
        Assert.Equal(0, Scene);
        start.SetActive(true); // the end of the fade animation
        Frames();
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void J2_client_button_loads_the_network_test()
    {
        var intro = Add<IntroCamera_Fade>();
        Frames();
        Click(intro.client);
        Frames();
        Assert.Equal("Network_test", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void J3_quit_button_quits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        var menu = Add<PlayStart_Quit>();
        Frames();
        Click(menu.quit_btn);
        Assert.True(quit);
    }

    [Fact]
    public void J4_escape_toggles_the_pause_overlay_whose_buttons_quit_restart_and_leave()
    {
        Load("Walk_02");
        QuitScreen Overlay()
        {
            Cursor.visible = true;
            var screen = Add<QuitScreen>();
            Assert.False(Cursor.visible); // Awake
            Frames();
            return screen;
        }
        var pause = Overlay();
        Assert.False(pause.quit_controll.activeSelf);
        World.Press(KeyCode.Escape);
        Frames(2);
        Assert.True(pause.quit_controll.activeSelf && Cursor.visible);
        World.Press(KeyCode.Escape);
        Frames();
        Assert.False(pause.quit_controll.activeSelf);
        Assert.True(Cursor.visible);

        bool quit = false;
        Application.quitting += () => quit = true;
        Click(pause.quit_button);
        Assert.True(quit);

        Frames(3);
        Click(pause.restart_button);
        Frames();
        Assert.Equal("Walk_02", SceneManager.GetActiveScene().name);
        Assert.Equal(0f, Time.timeSinceLevelLoad);
        Assert.False(pause);

        Click(Overlay().main_menu_button);
        Frames();
        Assert.Equal(0, Scene);
    }
}
