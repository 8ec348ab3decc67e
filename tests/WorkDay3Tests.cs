/*
 * Exercises day 3 of the work scene from the opening dialog to the closing scene load: the intro
 * and trolley ride, the two incline conversations and their three score counters, the start-work
 * list, the paving, locker-room and trolley chores, and the ending. Each test adds components
 * through the SceneTest helpers and switches off the objects the flow turns on later, so play
 * begins at its first step. It then runs frames, drives the flow by entering triggers and clicking
 * buttons, and asserts on animator bools, active flags, cursor visibility and the player's parent
 * transform. Links that a scene would hold are set by hand, such as the paving stages chained
 * through pave_collider and next_collide.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorkDay3Tests : SceneTest
{
    [Fact]
    public void J29_day_3_opens_behind_the_fence_and_the_trolley_OK_closes_the_doors()
    {
        // The fence collider, the incline text and all three door colliders start disabled, so the
        // asserts below can show that the intro re-enables the fence and the trolley OK re-enables
        // every door.
        var intro = Add<Dismantle_text_start_3>();
        intro.fence_collider.GetComponent<BoxCollider>().enabled = false;
        intro.incline_text.SetActive(false);
        var doors = new[] { intro.front_door, intro.middle_door, intro.back_door };
        foreach (var door in doors) door.GetComponent<BoxCollider>().enabled = false;
        var part2 = Add<Dismantle_text_start_3_pt_2>();
        var ride = Add<Incline_Animation_Trigger_d3>();
        // FrontOpen starts true so that the last assert shows that entering the ride trigger
        // clears it.
        ride.door_anim.SetBool("FrontOpen", true);
        // The cursor is hidden first so that the assert after Frames shows the intro itself makes
        // it visible.
        Cursor.visible = false;
        Frames();
        Assert.True(intro.fence_collider.GetComponent<BoxCollider>().enabled && intro.day_3_text.GetBool("start") && Cursor.visible);

        // The intro button moves the dialog on to its second part and hides the cursor again,
        // ready for the walk to part two.
        Click(intro.intro_btn);
        Assert.True(intro.intro_anim.GetBool("pt2") && intro.day_3_text.GetBool("fade"));
        Assert.False(Cursor.visible);
        // An entry by stranger must leave part_2 false, so the trigger reacts only to the Enter
        // call that follows.
        World.Enter(stranger, part2.gameObject);
        Assert.False(part2.trolley_StartText_anim.GetBool("part_2"));
        Enter(part2);
        Assert.True(part2.trolley_StartText_anim.GetBool("part_2") && Cursor.visible);
        // The trolley OK button turns on the incline text, starts the trolley, clears pt2 and
        // hides the cursor.
        Click(intro.trolley_ok_btn);
        Assert.True(intro.incline_text.activeSelf && intro.trolley_anim.GetBool("go"));
        Assert.False(intro.intro_anim.GetBool("pt2") || Cursor.visible);
        Assert.All(doors, door => Assert.True(door.GetComponent<BoxCollider>().enabled));

        Enter(ride);
        Assert.True(ride.carriage_anim.GetBool("entry_2"));
        Assert.False(ride.door_anim.GetBool("FrontOpen"));
    }

    [Fact]
    public void J30_both_incline_talks_score_each_answer_on_its_own_count()
    {
        // Scores returns the counters that Answer reads after every click.
        var scores = Scores();
        var part1 = Add<incline_text_part1_d3>();
        // These objects start off so that entering part one can be shown to turn on the text
        // group, and each answer to turn on its own collider.
        foreach (var later in new[] { part1.incline_text_group, part1.taketrolley_collider, part1.hopetofind_collider, part1.extraMoney_collider })
            later.SetActive(false);
        var part2 = Add<incline_text_part2_d3>();
        Frames();
        // Answer clicks, calls Restored, then checks the flag and, unless opened is null, that the
        // answer turned opened on; the totals are compared as one tuple, so each expected triple
        // is cumulative, e.g. dispose gives (1,0,0) and cutphone then adds suspicious for (1,1,0).
        void Answer(Button answer, Animator text, string flag, GameObject opened, int romantic, int suspicious, int pragmatic)
        {
            Click(answer);
            Restored();
            Assert.True(text.GetBool(flag) && (opened == null || opened.activeSelf));
            Assert.Equal((romantic, suspicious, pragmatic), (scores.romantic, scores.suspicious, scores.pragmatic));
        }

        Enter(part1);
        Assert.True(part1.incline_text_group.activeSelf && part1.incline_text_anim.GetBool("start"));
        Frozen(0f);
        // The first answer also switches off the silence collider, which the next assert checks.
        Answer(part1.dispose_btn, part1.incline_text_anim, "choice_1_1", part1.taketrolley_collider, 1, 0, 0);
        Assert.False(part1.silence_collider.activeSelf);
        Enter(part1); // walking back through asks nothing again
        Restored();
        Answer(part1.cutphone_btn, part1.incline_text_anim, "choice_1_2", part1.hopetofind_collider, 1, 1, 0);
        Answer(part1.boards_btn, part1.incline_text_anim, "choice_1_3", part1.extraMoney_collider, 1, 1, 1);

        Enter(part2);
        Assert.True(part2.incline_text_anim.GetBool("part_2"));
        Frozen(0f);
        // In part two, choice_1 raises romantic to 2, clears part_2 and turns off the silence
        // collider, so re-entering leaves part_2 false.
        Answer(part2.choice_1, part2.incline_text_anim, "choice_2_1", null, 2, 1, 1);
        Assert.False(part2.incline_text_anim.GetBool("part_2") || part2.silence_collider.activeSelf);
        Enter(part2);
        Assert.False(part2.incline_text_anim.GetBool("part_2"));
        Restored();
        Answer(part2.choice_2, part2.incline_text_anim, "choice_2_2", null, 2, 1, 2);
        Answer(part2.choice_3, part2.incline_text_anim, "choice_2_3", null, 2, 2, 2);
    }

    [Fact]
    public void J31_start_work_opens_the_day_3_list_whose_buttons_open_their_chores()
    {
        var start = Add<Start_work_d3>();
        start.start_text_group.SetActive(false);
        start.toolshed_text_group.SetActive(false);
        var startwork = Add<Destory_start_work_d3>();
        var list = Add<Toolshed_text_d3>();
        foreach (var job in new[] { list.pave_group, list.pave_trigger, list.trolley_group, list.trolley_door_trigger, list.locker_group, list.locker_trigger })
            job.SetActive(false);
        Frames();
        // Unity's bool conversion on an object is false once it is destroyed, so this checks that
        // the start-work object removed itself within the first frames.
        Assert.False(startwork);

        Enter(start);
        // Entering the start trigger shows both text groups and sets fade; clicking start_btn
        // clears fade again.
        Assert.True(start.start_text_group.activeSelf && start.toolshed_text_group.activeSelf && start.start_text_anim.GetBool("fade"));
        Frozen(0f);
        Click(start.start_btn);
        Assert.False(start.start_text_anim.GetBool("fade"));
        Restored();

        // Pick gets the list, its animator, a button, the flag that button should set, and the
        // group and trigger it should open; OK has a null flag and nothing to open, and the next
        // assert checks that every chore trigger stays off.
        Pick(list, list.toolShed_anim, list.OK_btn.gameObject, null);
        Assert.False(list.pave_trigger.activeSelf || list.trolley_door_trigger.activeSelf || list.locker_trigger.activeSelf);
        Pick(list, list.toolShed_anim, list.pave_btn.gameObject, "select_pave", list.pave_group, list.pave_trigger);
        Pick(list, list.toolShed_anim, list.trolley_btn.gameObject, "select_trolley", list.trolley_group, list.trolley_door_trigger);
        Pick(list, list.toolShed_anim, list.locker_btn.gameObject, "select_locker", list.locker_group, list.locker_trigger);
    }

    [Fact]
    public void J32_paving_runs_its_four_stages_in_order_and_is_done()
    {
        var controller = Add<WorkController_Check_3>();
        // One paving spot per stage; only the first stays active, and each OK click is expected to
        // hand over to the next.
        var spots = new[] { Add<paving_animation>(), Add<paving_animation>(), Add<paving_animation>(), Add<paving_animation>() };
        var first = Add<paving_text>();
        var second = Add<paving_text_2>();
        var third = Add<paving_text_3>();
        var last = Add<paving_text_4>();
        (first.pave_collider, first.next_collide) = (spots[0].gameObject, spots[1].gameObject);
        (second.pave_collider, second.next_collide) = (spots[1].gameObject, spots[2].gameObject);
        (third.pave_collider, third.next_collide) = (spots[2].gameObject, spots[3].gameObject);
        last.pave_collider = spots[3].gameObject;
        // All four stages share one animator, so every stage flag is read from last.paving_anim.
        first.paving_anim = second.paving_anim = third.paving_anim = last.paving_anim;
        last.work_controller = controller.gameObject;
        var crossed = Add<paving_crossed_done>();
        crossed.toolshed_text_anim = last.toolshed_anim;
        crossed.gameObject.SetActive(false);
        for (int i = 1; i < 4; i++) spots[i].gameObject.SetActive(false);
        Frames();

        var oks = new[] { first.OK_pave, second.OK_pave, third.OK_pave, last.OK_pave };
        // Flags are indexed by stage, e.g. i = 2 clicks third.OK_pave and expects pave_2.
        var flags = new[] { "pave_start", "pave_1", "pave_2", "pave_last" };
        for (int i = 0; i < 4; i++)
        {
            Frames();
            Enter(spots[i]);
            Assert.True(spots[i].paving_text_group.activeSelf && spots[i].paving_text_anim.GetBool("fade"));
            Frozen(0f);
            // pave_done stays false through the first three stages and is first checked true after
            // the loop.
            Assert.False(controller.pave_done);
            Click(oks[i]);
            Restored();
            Assert.True(last.paving_anim.GetBool(flags[i]));
            Assert.False(spots[i].gameObject.activeSelf);
            // When i is 3 the check short-circuits, since there is no fifth spot to turn on.
            Assert.True(i == 3 || spots[i + 1].gameObject.activeSelf);
        }
        // Finishing the last stage marks paving done on the controller, sets pave_done and pave on
        // the tool-shed animator and clears select_pave.
        Assert.True(controller.pave_done && last.toolshed_anim.GetBool("pave_done") && last.toolshed_anim.GetBool("pave"));
        Assert.False(last.toolshed_anim.GetBool("select_pave"));
        // Turning on the crossed-done object is what clears the pave bool.
        crossed.gameObject.SetActive(true);
        Frames();
        Assert.False(last.toolshed_anim.GetBool("pave"));
    }

    [Fact]
    public void J33_the_locker_room_is_cleaned_done_and_removed()
    {
        var controller = Add<WorkController_Check_3>();
        var locker = Add<lockerroom_trigger>();
        locker.work_controller = controller.gameObject;
        var crossed = Add<locker_crossed_done>();
        crossed.toolshed_text_anim = locker.toolshed_anim;
        crossed.gameObject.SetActive(false);
        Frames();

        // An entry by stranger must not start the locker text; only the player entry sets fade.
        World.Enter(stranger, locker.gameObject);
        Assert.False(locker.locker_anim.GetBool("fade"));
        Enter(locker);
        Assert.True(locker.locker_anim.GetBool("fade"));
        Frozen(0f);
        Click(locker.clean_btn);
        Restored();
        Assert.True(controller.locker_done && locker.toolshed_anim.GetBool("locker_done") && locker.toolshed_anim.GetBool("locker"));
        Assert.False(locker.toolshed_anim.GetBool("select_locker") || locker.locker_anim.GetBool("fade"));
        crossed.gameObject.SetActive(true);
        Frames();
        // The locker trigger is destroyed once crossed-done runs, which Unity's bool conversion
        // reports as false.
        Assert.False(locker);
        Assert.False(locker.toolshed_anim.GetBool("locker"));
    }

    [Fact]
    public void J34_the_trolley_drives_round_the_switch_and_backs_up_to_finish()
    {
        var controller = Add<WorkController_Check_3>();
        var drive = Add<OldTrolley_Drive_Trigger>();
        var click = Add<Trolley_Drive_Click>();
        click.Drive_collider = drive.gameObject;
        click.drive_text_anim = drive.drive_text_anim;
        click.Door_collider.GetComponent<BoxCollider>().enabled = false;
        var arrived = Add<Trolley_TurnOff_control>();
        var turn = Add<Roundabout_switch>();
        var text = Add<Roundabout_text>();
        // The arrival control and the roundabout text both point at the switch object, and the
        // text points back at the drive trigger and the arrival object.
        arrived.Switch_trigger = text.switch_collider = turn.gameObject;
        text.switch_text = turn.switch_anim;
        text.Drive_trigger = drive.gameObject;
        text.Trolley_Drive = arrived.gameObject;
        var backed = Add<Trolley_BackUp_TurnOff>();
        backed.work_controller = controller.gameObject;
        var crossed = Add<trolley_crossed_done>();
        crossed.toolshed_text_anim = backed.Toolshed_anim;
        // Everything after the first drive starts off, so each step can be shown to turn on the
        // next.
        foreach (var later in new[] { arrived.gameObject, arrived.Door_collider, arrived.Switch_text, turn.gameObject, backed.gameObject, backed.Door_collider, crossed.gameObject })
            later.SetActive(false);
        Frames();

        Enter(drive);
        Frozen(0f);
        Assert.True(drive.drive_text_anim.GetBool("drive_fade"));
        Click(click.OK_drive);
        Restored();
        Assert.True(click.Trolley_move_anim.GetBool("move") && click.Trolley_anim.GetBool("control_on"));
        Assert.False(drive.drive_text_anim.GetBool("drive_fade") || drive.gameObject.activeSelf || click.Door_trigger.activeSelf);
        // The player is parented under the moving trolley so that it rides along with it.
        Assert.Same(click.TrolleyMove.transform, player.transform.parent);
        Assert.True(click.Door_collider.GetComponent<BoxCollider>().enabled);

        arrived.gameObject.SetActive(true); // the end of the drive animation
        Frames();
        // On arrival the player moves to the arrival target, control_on clears and the door, the
        // switch text and the switch trigger come on.
        Assert.Same(arrived.target.transform, player.transform.parent);
        Assert.False(arrived.Trolley_Drive_anim.GetBool("control_on"));
        Assert.True(arrived.Door_collider.activeSelf && arrived.Switch_text.activeSelf && turn.gameObject.activeSelf);
        Enter(turn);
        Frozen(0f);
        Assert.True(turn.switch_anim.GetBool("fade"));
        Click(text.switch_OK);
        Restored(2f, 3f);
        // OK on the switch rotates the roundabout, sets switch, turns the drive trigger back on
        // and disables the arrival control.
        Assert.True(text.roundabout.GetBool("rotate") && text.switch_anim.GetBool("switch") && drive.gameObject.activeSelf);
        Assert.False(turn.switch_anim.GetBool("fade") || arrived.enabled);
        Frames();
        // One frame later the switch object has been destroyed.
        Assert.False(turn.gameObject);

        // Entering the reactivated drive trigger now leads to OK_backUp, which starts the backUp
        // animation and parents the player to Backup_aim.
        Enter(drive);
        Click(click.OK_backUp);
        Assert.True(click.Trolley_move_anim.GetBool("backUp"));
        Assert.Same(click.Backup_aim.transform, player.transform.parent);
        backed.gameObject.SetActive(true); // the end of the back-up animation
        Frames();
        // The back-up end marks the trolley chore done and turns on its door collider.
        Assert.True(backed.Door_collider.activeSelf && controller.trolley_done);
        Assert.True(backed.Toolshed_anim.GetBool("trolley_done") && backed.Toolshed_anim.GetBool("trolley"));
        Assert.False(backed.Toolshed_anim.GetBool("select_trolley") || backed.Trolley_Drive_anim.GetBool("control_on"));
        crossed.gameObject.SetActive(true);
        Frames();
        Assert.False(backed.Toolshed_anim.GetBool("trolley"));
    }

    [Fact]
    public void J35_the_three_chores_done_end_day_3_and_load_the_last_walk()
    {
        Load("Work_03");
        var controller = Add<WorkController_Check_3>();
        controller.Fade_Start_Overlay.SetActive(false);
        var pave = Add<paving_text_4>();
        var locker = Add<lockerroom_trigger>();
        var backed = Add<Trolley_BackUp_TurnOff>();
        pave.work_controller = locker.work_controller = backed.work_controller = controller.gameObject;
        // The trolley's back-up end and the end transition start off, so the ending can be shown
        // to wait for all three chores.
        backed.gameObject.SetActive(false);
        var end = Add<Dismantle_SceneTransition_end_3>();
        end.gameObject.SetActive(false);
        Frames();

        Click(pave.OK_pave);
        Click(locker.clean_btn);
        Frames();
        // With only paving and the locker done, the start overlay is off and the ending fade has
        // not begun.
        Assert.False(controller.Fade_Start_Overlay.activeSelf || controller.EndingOverlay.GetBool("fade"));
        // Turning on the back-up end completes the third chore, which lets the ending begin.
        backed.gameObject.SetActive(true);
        Frames();
        Frozen(0f);
        PlayEnding(controller.EndingOverlay, controller.Fade_Start_Overlay, controller.OK_end, end, 7);
    }
}
