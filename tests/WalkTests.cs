/*
 * Covers the walking scenes' trigger scripts: street segment spawning, dialogue triggers and
 * answer buttons, scene-ending triggers and timers, the work-direction animator, a camera-facing
 * object and the door checks. Most tests first enter a trigger with the stranger collider. This
 * shows that only the player, or a Fade_Check collider for the fade checks, sets anything off.
 * Scores are read from the End_Behavior_script that Scores() makes, and scene changes are read as
 * build indices in the Build list.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WalkTests : SceneTest
{
    [Fact]
    public void J8_a_fade_check_spawns_the_next_street_segment_and_goes()
    {
        // The street parent sits at x = 100, and Fade_Gen gets a single segment template to clone.
        var street = Obj("street");
        street.transform.position = new Vector3(100f, 0f, 0f);
        Obj("Fade_Gen").AddComponent<Fade_Gen>().template = new[] { Obj("segment") };
        var ahead = Add<Fade_check>();
        var home = Add<Fade_check_home>();
        ahead.transform.SetParent(street.transform);
        home.transform.SetParent(street.transform);
        var fader = Obj("fader", tag: "Fade_Check").GetComponent<Collider>();
        Frames();

        // A collider without the Fade_Check tag spawns nothing and leaves the check alive.
        World.Enter(stranger, ahead.gameObject);
        Frames();
        Assert.Null(GameObject.Find("segment(Clone)"));
        Assert.True(ahead);
        World.Enter(fader, ahead.gameObject);
        Frames();
        // The clone appears at 174.05, which is 74.05 ahead of the street's 100, and the check
        // destroys itself.
        var made = GameObject.Find("segment(Clone)");
        Assert.Equal(174.05f, made.transform.position.x, 3);
        Assert.False(ahead);
        // Renaming the first clone makes the next Find return only the clone that the home check
        // spawns.
        made.name = "ahead";
        World.Enter(fader, home.gameObject);
        Frames();
        // The home check places its clone 74.05 behind the street, at 25.95.
        Assert.Equal(25.95f, GameObject.Find("segment(Clone)").transform.position.x, 3);
        Assert.False(home);
    }

    [Fact]
    public void J9_dialogue_triggers_freeze_the_player_start_their_tree_and_go()
    {
        var overlay = Obj("overlay").GetComponent<Image>();
        overlay.enabled = false;
        var start = Add<Dialog_Start>();
        var start2 = Add<Dialog_Start2>();
        var part2 = Add<Dialog_Part2>();
        var part2_2 = Add<Dialog_Part2_2>();
        // All four triggers share one overlay image. The enabled check after the player's entries
        // therefore shows only that at least one of them turned it on.
        start.overlay = start2.overlay = part2.overlay = part2_2.overlay = overlay;
        start2.DialogTreeObj.SetActive(false);
        part2.StartTree_1.SetActive(false);
        Frames();
        var dialogs = new MonoBehaviour[] { start, start2, part2, part2_2 };
        // Stranger entries must leave the shared overlay off.
        foreach (var d in dialogs) World.Enter(stranger, d.gameObject);
        Assert.False(overlay.enabled);

        foreach (var d in dialogs) Enter(d);
        Assert.True(overlay.enabled);
        Frozen();
        Assert.True(start.DialogTree.GetBool("start") && start2.DialogTree.GetBool("start") && start2.DialogTreeObj.activeSelf);
        // Dialog_Part2 starts its 2_2 tree, not 2_1. Dialog_Part2_2 starts 3_1, not 3_2.
        Assert.True(part2.DialogTree_2_2.GetBool("part2") && part2_2.DialogTree_3_1.GetBool("part2"));
        Assert.False(part2.DialogTree_2_1.GetBool("part2") || part2_2.DialogTree_3_2.GetBool("part2"));
        // The triggers survive three more half-second frames and are destroyed by the fourth.
        Frames(3);
        Assert.All(dialogs, d => Assert.True(d));
        Frames();
        Assert.All(dialogs, d => Assert.False(d));
    }

    [Fact]
    public void J10_answers_restore_the_player_and_score_what_the_scene_picks()
    {
        Load("Walk_01");
        var scores = Scores();
        var t100 = Add<Tree_100_Click>();
        var t200 = Add<Tree_200_Click>();
        var t201 = Add<Tree_201_Click>();
        var t202 = Add<Tree_202_Click>();
        var t203 = Add<Tree_203_Click>();
        var t301 = Add<Tree_301_Click>();
        var t302 = Add<Tree_302_Click>();
        var t303 = Add<Tree_303_Click>();
        t100.StartTree_2_1.SetActive(false);
        t200.StartTree_3_2.SetActive(false);
        Frames();
        // Answer puts the player back into the frozen state a dialogue trigger leaves. It then
        // clicks one choice and checks the restored controls and the three running totals.
        void Answer(Button choice, int romantic, int suspicious, int pragmatic)
        {
            fpc.m_WalkSpeed = 0.5f; // as the dialogue trigger left the player
            fpc.m_MouseLook.XSensitivity = fpc.m_MouseLook.YSensitivity = 0f;
            Cursor.visible = true;
            Click(choice);
            Restored();
            Assert.Equal((romantic, suspicious, pragmatic), (scores.romantic, scores.suspicious, scores.pragmatic));
        }
        Answer(t100.choice01, 1, 0, 0);
        Assert.True(t100.tree_01.GetBool("fade_01") && t100.StartTree_2_1.activeSelf && t100.tree_2_1.GetBool("choice_101"));
        Assert.False(t100.overlay.enabled);
        Answer(t200.choice02, 2, 0, 0);
        Assert.True(t200.StartTree_3_2.activeSelf && t200.tree_3_2.GetBool("choice_302"));
        Answer(t201.choice02, 2, 0, 0);
        Assert.True(t201.self_Anim.GetBool("fade_01") && t201.self_Anim.GetBool("choice_212"));
        Assert.False(t201.overlay.GetComponent<Image>().enabled);
        Answer(t202.choice03, 2, 1, 0);
        Answer(t203.choice02, 2, 1, 1);
        Answer(t301.choice01, 2, 2, 1);
        Answer(t302.choice01, 2, 2, 2);
        Answer(t303.choice02, 3, 2, 2);
        Assert.True(t303.self_Anim.GetBool("choice_332"));

        Load("Walk_02");
        var again = Add<Tree_100_Click>();
        var silent = Add<Tree_301_Click>();
        Frames();
        Answer(again.choice01, 3, 2, 3);
        Answer(silent.choice01, 3, 2, 3);
    }

    [Fact]
    public void J11_a_walk_ends_by_trigger_or_timer_and_loads_what_it_stored()
    {
        // Walk_03 is build index 5. The end trigger is expected to store 6, Work_03, in the loader
        // it points at.
        Load("Walk_03");
        var end = Add<Walk_SceneTransition_animation>();
        var next = Add<Walk_SceneTransition_end_Home_01>();
        next.gameObject.SetActive(false);
        end.Scene_num = next.gameObject;
        Frames();
        World.Enter(stranger, end.gameObject);
        Assert.False(end.SceneEnd.GetBool("fade"));
        Cursor.visible = false;
        Enter(end);
        Assert.True(end.SceneEnd.GetBool("fade") && Cursor.visible);
        Assert.False(end.Monolog_Section_01.activeSelf || end.Monolog_Section_02.activeSelf);
        Assert.Equal(6, next.scene_num);
        // OK starts the end animation and hides the cursor. The loader object is then switched on
        // by hand and loads its stored scene on the next frame.
        Click(end.OK_scene);
        Assert.True(end.SceneEnd.GetBool("end"));
        Assert.False(Cursor.visible);
        next.gameObject.SetActive(true); // the end of the fade animation
        Frames();
        Assert.Equal(6, Scene);

        Load("Walk_04");
        var timer = Add<Walk_SceneTransition_Timer>();
        var last = Add<Walk_SceneTransition_end_Home_01>();
        last.gameObject.SetActive(false);
        timer.Scene_num = last.gameObject;
        // Load's frame has already passed before the timer exists, so the timer sees 299.5 s and
        // then 300.5 s. The fade must start between the two.
        Frames(1, 299.5f);
        Assert.False(timer.SceneEnd.GetBool("fade"));
        Frames(1, 1f);
        Assert.True(timer.SceneEnd.GetBool("fade") && Cursor.visible);
        Assert.False(timer.Monolog_Section_01.activeSelf);
        // From Walk_04 the timer stores 8, which is Credits.
        Assert.Equal(8, last.scene_num);

        // This loader is expected to load build index 0, Menu, even with scene_num set to 5.
        // Walk_SceneTransition_end then loads 2, Work_01.
        Add<Walk_SceneTransition_end_Home_02>().scene_num = 5;
        Frames();
        Assert.Equal(0, Scene);
        Add<Walk_SceneTransition_end>();
        Frames();
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void J12_go_to_work_follows_the_player_and_the_keystone_faces_the_camera()
    {
        var work = Add<GoToWork>();
        var keystone = Add<keystone_camera_facing>();
        // The camera is at z = -5 and the keystone at the origin, so facing the camera means a
        // forward of (0, 0, -1).
        keystone.MainCamera.transform.position = new Vector3(0f, 0f, -5f);
        Frames();
        Assert.Equal((0f, 0f, -1f), (keystone.transform.forward.x, keystone.transform.forward.y, keystone.transform.forward.z));

        // The work animator's flag follows only the player: on while inside, off after leaving.
        World.Enter(stranger, work.gameObject);
        Assert.False(work.workAnim.GetBool("gotowork"));
        Enter(work);
        Assert.True(work.workAnim.GetBool("gotowork"));
        Exit(work);
        Assert.False(work.workAnim.GetBool("gotowork"));
    }

    [Fact]
    public void J13_doors_open_while_the_player_is_inside_and_close_behind()
    {
        (Component door, string flag)[] doors =
        {
            (Add<Bottom_Gatehouse_Door_Check_L>(), "Open"), (Add<Bottom_Gatehouse_Door_Check_R>(), "Open"),
            (Add<GateEntrance_Check>(), "Open"), (Add<SideYard_Door_Check>(), "Open"), (Add<SideYard_Gate_interior>(), "Open"),
            (Add<Top_GateHouse_DoorCheck_L>(), "open"), (Add<Top_GateHouse_DoorCheck_R>(), "open"),
            (Add<Top_GateHouse_DoorCheck_inner>(), "open"), (Add<LostandFound_Doors>(), "open"),
            (Add<Carriage_BackDoor_Check>(), "BackOpen"), (Add<Carriage_FrontDoor_Check>(), "FrontOpen"),
            (Add<Trolley_DoorCheck>(), "Entry"), (Add<OldTrolley_BackDoor_Check>(), "back_open"),
            (Add<OldTrolley_FrontDoor_Check>(), "front_open"),
        };
        Frames();
        foreach (var (door, flag) in doors)
        {
            // Each door's first Animator field is taken as its animator. Every GameObject field is
            // read as a blocker whose BoxCollider, added by Obj, the door switches.
            var anim = (Animator)door.GetType().GetFields().First(f => f.FieldType == typeof(Animator)).GetValue(door);
            var blockers = door.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject))
                .Select(f => ((GameObject)f.GetValue(door)).GetComponent<BoxCollider>()).ToList();
            // Stranger entries and stays must not open the door. The stranger leaving while the
            // player is inside must not close it.
            World.Enter(stranger, door.gameObject);
            World.Stay(stranger, door.gameObject);
            Assert.False(anim.GetBool(flag), door.GetType().Name);
            Enter(door);
            Stay(door);
            World.Exit(stranger, door.gameObject);
            Assert.True(anim.GetBool(flag), door.GetType().Name);
            Assert.All(blockers, c => Assert.False(c.enabled));
            // Only the player's exit closes the door and re-enables every blocker.
            Exit(door);
            Assert.False(anim.GetBool(flag), door.GetType().Name);
            Assert.All(blockers, c => Assert.True(c.enabled));
        }
    }
}
