/*
 * xUnit facts that build the menu, pause, music and credits scripts with SceneTest's helpers, step
 * the World frame loop and check what the scripts leave behind: cursor visibility, material and
 * animator values, FMOD parameter values, quit events, surviving objects and the active scene.
 * Each fact sets up only the scripts it needs and drives them with clicks, key presses, scene
 * loads and counted frames.
 */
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
        // Scene stays 0 after the click; the load comes only after PlayStart is active and a frame
        // has run.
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
        // Escape reads as down only in the first of these two frames, so the overlay must open
        // once and stay open through a frame with no key.
        Frames(2);
        Assert.True(pause.quit_controll.activeSelf && Cursor.visible);
        World.Press(KeyCode.Escape);
        Frames();
        Assert.False(pause.quit_controll.activeSelf || Cursor.visible);

        bool quit = false;
        Application.quitting += () => quit = true;
        Click(pause.quit_button);
        Assert.True(quit);

        Frames(3);
        Click(pause.restart_button);
        Frames();
        Assert.Equal("Walk_02", SceneManager.GetActiveScene().name);
        Assert.Equal(0f, Time.timeSinceLevelLoad);
        // The reload destroyed the old overlay with the scene's other root objects, so pause now
        // tests false.
        Assert.False(pause);

        Click(Overlay().main_menu_button);
        Frames();
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void J5_menu_music_rises_then_falls_after_play_or_at_the_credits_and_outlives_loads()
    {
        var played = Add<FMOD_parameterChange>();
        var credited = Add<FMOD_parameterChange>();
        var keep = Add<FMOD_DontDestroy>();
        var lost = Obj();
        // Fourteen half-second frames, seven seconds, bring the parameter up to 3.
        Frames(14, 0.5f);
        Assert.Equal(3f, played.parameterChange.getValue());

        Click(played.play_game);
        Add<FMOD_endCredit>().end_FMOD = credited.gameObject;
        // Two half-second frames after the click take played from 3 to 2.5, and credited must read
        // 2.5 as well.
        Frames(2, 0.5f);
        Assert.Equal(2.5f, played.parameterChange.getValue());
        Assert.Equal(2.5f, credited.parameterChange.getValue());

        SceneManager.LoadScene(1);
        Frames();
        // The menu music and the FMOD_DontDestroy object survive the load; the plain object does
        // not.
        Assert.True(played && keep);
        Assert.False(lost);
    }

    [Fact]
    public void J6_scores_outlive_the_walks_and_pick_the_credits()
    {
        Load("Walk_01");
        var scores = Scores();
        // With romantic highest, only the romantic bool is set.
        scores.romantic = 2;
        scores.pragmatic = 1;
        Load("Credits");
        Assert.True(scores);
        var credits = Add<End_behavior_anim>();
        Frames();
        Assert.Same(scores.gameObject, credits.end_behavior);
        Assert.True(credits.credits_anim.GetBool("romantic"));
        Assert.False(credits.credits_anim.GetBool("pragmatic") || credits.credits_anim.GetBool("suspicious"));

        scores.pragmatic = 2;
        // A fresh Animator for each check, since an Animator keeps every bool once set and an
        // earlier true would linger.
        credits.credits_anim = Obj().AddComponent<Animator>();
        Frames();
        Assert.True(credits.credits_anim.GetBool("romantic") && credits.credits_anim.GetBool("pragmatic"));
        Assert.False(credits.credits_anim.GetBool("suspicious"));

        scores.suspicious = 3; // the two lower scores stay tied
        credits.credits_anim = Obj().AddComponent<Animator>();
        Frames();
        Assert.True(credits.credits_anim.GetBool("suspicious"));
        Assert.False(credits.credits_anim.GetBool("romantic") || credits.credits_anim.GetBool("pragmatic"));
    }

    [Fact]
    public void J7_the_end_goes_back_to_the_menu_while_the_music_fades_out()
    {
        Load("Credits");
        var next = Add<FMOD_Fadeout>();
        var restart = Add<FMOD_Fadeout>();
        Frames();
        Click(next.next_btn);
        Click(restart.restart);
        Frames(2, 1f);
        Assert.Equal(2f, next.parameterChange.getValue());
        Assert.Equal(3f, restart.parameterChange.getValue());
        Frames(3, 1f);
        Assert.Equal(3f, next.parameterChange.getValue());

        // Each ending script returns to scene 0 within two frames of being added.
        Add<End_credits_reload>();
        Frames(2);
        Assert.Equal(0, Scene);
        Load("Credits");
        Add<Restart>();
        Frames(2);
        Assert.Equal(0, Scene);
    }
}
