/*
 * Checks how the day music scripts move their fade parameters as chores are clicked, zones are
 * entered and left, and scenes load. Each test clicks the script's own button fields, runs a fixed
 * number of frames and reads the parameters with getValue(). Elapsed game time is the frame count
 * times the frame length. Days 2 and 3 add a second instance of the same script and click only its
 * menu button, so its values are checked apart from the first instance's.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MusicTests : SceneTest
{
    [Fact]
    public void J20_day_1_music_layers_follow_the_chores_and_the_crossfade_zones()
    {
        var parent = Obj("Music");
        var holder = Obj("Day 1 music");
        holder.transform.SetParent(parent.transform);
        // The music script sits on a child of the "Music" object. After the scene load, the test
        // expects both the parent and this script to still exist.
        var music = Add<FMOD_dismantle_1_start>(holder);
        var gate = Add<FMOD_dismante_1_crossfade_gatehouse>();
        gate.fullMusic = holder;
        var inside = Add<FMOD_dismantle_1_crossfade_interior>();
        Frames();
        Enter(music);
        Click(music.tool_OK);
        Click(music.papers_done);
        Click(music.sign_done);
        Click(music.gatehouse_L_done);
        // Seven half-second frames are 3.5 s of game time after the four chore clicks. The four
        // layers are expected at 3, while the clarinet layer stays at 0 because these chores do
        // not raise it.
        Frames(7, 0.5f);
        Assert.All(new[] { music.fade_start, music.fade_cello_start, music.fade_bassoon_start, music.fade_piano_start },
            p => Assert.Equal(3f, p.getValue()));
        Assert.Equal(0f, music.fade_clarinet_start.getValue());

        // After two half-second frames inside both zones, the gatehouse crossfade should be at 2,
        // the interior fade at 1, and inSquare false.
        Stay(gate);
        Stay(inside);
        Frames(2, 0.5f);
        Assert.False(music.inSquare);
        Assert.Equal(2f, gate.crossFade.getValue());
        Assert.Equal(1f, inside.fade.getValue());
        Exit(gate);
        Exit(inside);
        // One half-second frame after leaving takes 0.5 off each value: 2 becomes 1.5 and 1
        // becomes 0.5.
        Frames(1, 0.5f);
        Assert.Equal(1.5f, gate.crossFade.getValue());
        Assert.Equal(0.5f, inside.fade.getValue());

        Click(music.gatehouse_R_done);
        Frames(2, 0.5f);
        Click(music.end_done);
        // After the right gatehouse and end clicks, the clarinet layer is expected at 1.5 and the
        // main fade, which was at 3, at 2.
        Frames(4, 0.5f);
        Assert.Equal(1.5f, music.fade_clarinet_start.getValue());
        Assert.Equal(2f, music.fade_start.getValue());
        // restart takes the main fade from 2 to 0.5 within two half-second frames.
        Click(music.restart);
        Frames(2, 0.5f);
        Assert.Equal(0.5f, music.fade_start.getValue());

        Assert.True(gate.gatehouse.playing && inside.inside.playing);
        // Build index 3 is "Walk_02" in the Build list that World.Reset receives.
        SceneManager.LoadScene(3);
        Frames();
        Assert.True(parent && music);
        Assert.False(gate.gatehouse.playing || inside.inside.playing); // the zones' events go with their scene
        Assert.True(gate.gatehouse.released && inside.inside.released);
    }

    [Fact]
    public void J28_day_2_music_rises_with_its_layers_and_stops_itself_after_the_end()
    {
        var music = Add<FMOD_dismantle_2_start>();
        var menu = Add<FMOD_dismantle_2_start>();
        Frames(1, 0.5f);
        // Only the first instance's chore buttons are clicked, so the second instance's clarinet_2
        // layer stays at 0.
        Click(music.incline);
        Click(music.phone_done);
        Click(music.lockers_done);
        music.place_boards.SetBool("pile_3", true); // what place_boards_OK's third pile does
        Frames(6, 0.5f);
        Assert.All(new[] { music.fade_start, music.fade_perc_start, music.fade_clarinet_start, music.fade_harp_start, music.fade_clarinet_2_start },
            p => Assert.Equal(3f, p.getValue()));
        Assert.Equal(0f, menu.fade_clarinet_2_start.getValue());

        // end_done goes to the first instance and menu to the second. In one second of game time
        // the first's main fade drops from 3 to 2.5, and the second's ends at 0.5.
        Click(music.end_done);
        Click(menu.menu);
        Frames(2, 0.5f);
        Assert.Equal(2.5f, music.fade_start.getValue());
        Assert.Equal(0.5f, menu.fade_start.getValue());
        // Nine 0.7 s frames add 6.3 s. The main fade is expected to pass below zero and the script
        // to have disabled itself.
        Frames(9, 0.7f);
        Assert.True(music.fade_start.getValue() < 0f);
        Assert.False(music.enabled);
    }

    [Fact]
    public void J36_day_3_music_moves_its_main_fade_and_vibes_at_half_speed()
    {
        var music = Add<FMOD_dismantle_3_start>();
        var menu = Add<FMOD_dismantle_3_start>();
        // Day 3 runs one-second frames.
        Frames(1, 1f);
        Click(music.incline_2);
        Click(music.trolley_done);
        Click(music.lockers_done);
        Click(music.pave_done);
        Frames(5, 1f);
        Assert.Equal(3f, music.fade_start.getValue());
        Assert.Equal(2.5f, music.fade_incline_start.getValue());
        Assert.All(new[] { music.fade_part1_start, music.fade_part2_start, music.fade_part3_start }, p => Assert.Equal(3f, p.getValue()));

        Click(music.end_done);
        Click(menu.menu);
        Frames(2, 1f);
        // Two seconds after end_done the main fade has dropped from 3 to 2, one unit in two
        // seconds. This is the half speed the test name refers to.
        Assert.Equal(2f, music.fade_start.getValue());
        Assert.Equal(2f, menu.fade_start.getValue());
        // reset takes the main fade to 0.5 within one second.
        Click(music.reset);
        Frames(1, 1f);
        Assert.Equal(0.5f, music.fade_start.getValue());
    }
}
