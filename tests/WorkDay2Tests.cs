/*
 * Follows day 2 of the work scene: the opening texts and trolley, the incline ride and its talk,
 * the start-work prompt and the day 2 chore list. It also covers the lost and found and phone
 * chores, the three dismantle-and-place rounds, and the ending once WorkController_Check_2 has all
 * three jobs. Several day 2 freezes set walk speed to 0 instead of 0.5, so Frozen is called with 0
 * there, and some restores use walk 2 and look 3. As on day 1, chores reach the controller through
 * hand-set workdone_check or work_controller fields. The crossed-done scripts start inactive and
 * are switched on to clear the shed flags.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorkDay2Tests : SceneTest
{
    [Fact]
    public void J21_day_2_opens_with_its_text_and_the_trolley_OK_closes_the_doors()
    {
        var intro = Add<Dismantle_text_start_2>();
        intro.incline_text.SetActive(false);
        var doors = new[] { intro.front_door, intro.middle_door, intro.back_door };
        // The three trolley door colliders start disabled; trolley_start_OK is expected to enable
        // all of them.
        foreach (var door in doors) door.GetComponent<BoxCollider>().enabled = false;
        var part2 = Add<Dismantle_text_start_2_pt_2>();
        var startwork = Add<Destroy_startwork>();
        Cursor.visible = false;
        Frames();
        // The first frame shows the day 2 text and the cursor, and Destroy_startwork is gone.
        Assert.True(intro.day_2_text.GetBool("start") && Cursor.visible);
        Assert.False(startwork);

        // intro_OK moves the intro on to part_2, fades the day text and hides the cursor again.
        Click(intro.intro_OK);
        Assert.True(intro.intro_anim.GetBool("part_2") && intro.day_2_text.GetBool("fade"));
        Assert.False(Cursor.visible);
        World.Enter(stranger, part2.gameObject);
        Assert.False(part2.trolley_StartText_anim.GetBool("part_2") || Cursor.visible);
        // Only the player, not the stranger, brings up the trolley start text and the cursor.
        Enter(part2);
        Assert.True(part2.trolley_StartText_anim.GetBool("part_2") && Cursor.visible);
        // The trolley OK starts the trolley, shows the incline text, clears part_2 and hides the
        // cursor.
        Click(intro.trolley_start_OK);
        Assert.True(intro.incline_text.activeSelf && intro.trolley_anim.GetBool("go"));
        Assert.False(intro.intro_anim.GetBool("part_2") || Cursor.visible);
        Assert.All(doors, door => Assert.True(door.GetComponent<BoxCollider>().enabled));
    }

    [Fact]
    public void J22_the_incline_talk_scores_one_answer_each_and_the_ride_lets_the_player_off()
    {
        var scores = Scores();
        var ride = Add<Incline_Animation_Trigger>();
        // FrontOpen is set beforehand so that entering the ride can be seen closing the front
        // door.
        ride.door_anim.SetBool("FrontOpen", true);
        var talk = Add<Incline_text_trigger>();
        var quiet = Add<incline_text_silence>();
        var quiet2 = Add<incline_text_silence_2>();
        talk.silence_collider = quiet.gameObject;
        var arrive = Add<End_incline_trigger>();
        var leave = Add<End_incline_exit>();
        arrive.gameObject.SetActive(false);
        leave.gameObject.SetActive(false);
        leave.move_spot.position = new Vector3(7f, 0f, 2f);
        Frames();

        Enter(ride);
        Assert.True(ride.carriage_anim.GetBool("entry"));
        Assert.False(ride.door_anim.GetBool("FrontOpen"));
        // Each pass enters the talk, which freezes the player at walk 0. Entering a silence
        // trigger then restores the player, and each silence script sets noComment on its own
        // animator.
        foreach (var silence in new Component[] { quiet, quiet2 })
        {
            Enter(talk);
            Assert.True(talk.incline_text_anim.GetBool("start"));
            Frozen(0f);
            Enter(silence);
            Restored();
        }
        Assert.True(quiet.incline_text_anim.GetBool("noComment") && quiet2.incline_text_anim.GetBool("noComment"));

        Enter(talk);
        Click(talk.click_01);
        Restored();
        Assert.True(talk.incline_text_anim.GetBool("fade") && talk.incline_text_anim.GetBool("boarding"));
        Assert.False(quiet.gameObject.activeSelf || talk.GetComponent<BoxCollider>().enabled);
        Assert.Equal((1, 0, 0), (scores.romantic, scores.suspicious, scores.pragmatic));
        Click(talk.click_02);
        Assert.Equal((1, 1, 0), (scores.romantic, scores.suspicious, scores.pragmatic));
        Click(talk.click_03);
        Assert.Equal((1, 1, 1), (scores.romantic, scores.suspicious, scores.pragmatic));
        Assert.True(talk.incline_text_anim.GetBool("burning") && talk.incline_text_anim.GetBool("schedule"));
        // Entering the answered talk again leaves the player's controls restored.
        Enter(talk);
        Restored();

        // The player rides as a child of a carriage object. Arrival unparents the player and moves
        // it to move_spot at (7, 0, 2).
        player.transform.SetParent(Obj("carriage").transform);
        arrive.gameObject.SetActive(true);
        leave.gameObject.SetActive(true);
        Frames();
        Assert.True(arrive.exit_anim.GetBool("fade"));
        Assert.Null(player.transform.parent);
        Assert.Equal((7f, 0f, 2f), (player.transform.position.x, player.transform.position.y, player.transform.position.z));
    }

    [Fact]
    public void J23_start_work_clears_the_ride_texts_and_the_day_2_list_opens_its_chores()
    {
        var start = Add<Start_work>();
        start.start_work_group.SetActive(false);
        start.Toolshed_text.SetActive(false);
        var list = Add<Toolshed_text_d2>();
        foreach (var job in new[] { list.Dismantle_group, list.Boards_group, list.dismantle_collider, list.LostandFound_group,
                     list.lostandfound_collider, list.Phone_group, list.phone_collider })
            job.SetActive(false);
        Frames();

        Enter(start);
        Assert.True(start.start_work_group.activeSelf && start.start_work_anim.GetBool("start"));
        // After one frame the dismantle and incline text groups have been destroyed.
        Frozen(0f);
        Frames();
        Assert.False(start.Dismantle_text_group || start.Incline_text_group);
        Click(start.start_OK);
        Assert.True(start.Toolshed_text.activeSelf);
        Assert.False(start.start_work_anim.GetBool("start"));
        // start_OK shows the shed list, lowers "start" and restores walk 2 and look 3.
        Restored(2f, 3f);

        // The list's plain OK closes it with no flag and opens none of the three chore groups.
        // Each later pick opens only its own group and collider.
        Pick(list, list.toolshed_anim, list.OK_button, null);
        Assert.False(list.Dismantle_group.activeSelf || list.LostandFound_group.activeSelf || list.Phone_group.activeSelf);
        Pick(list, list.toolshed_anim, list.Dismantle_text, "select_dismantle", list.Dismantle_group, list.Boards_group, list.dismantle_collider);
        Pick(list, list.toolshed_anim, list.LostandFound_text, "select_lostandfound", list.LostandFound_group, list.lostandfound_collider);
        Pick(list, list.toolshed_anim, list.Phone_text, "select_phone", list.Phone_group, list.phone_collider);
    }

    [Fact]
    public void J24_the_lost_and_found_chore_is_marked_done_and_removed()
    {
        var controller = Add<WorkController_Check_2>();
        var locker = Add<LostandFound_Locker_Collide>();
        locker.workdone_check = controller.gameObject;
        var crossed = Add<LostandFound_crossed_done>();
        crossed.toolshed_text_anim = locker.toolshed_anim;
        crossed.gameObject.SetActive(false);
        var extra = Add<LostandFound_destroy>();
        Frames();
        // LostandFound_destroy has destroyed itself by the end of the first frame.
        Assert.False(extra);

        Enter(locker);
        Assert.True(locker.LF_anim.GetBool("start"));
        Frozen();
        Click(locker.OK_text);
        Restored();
        // The OK sets choice, marks lost_and_found_done on the controller and crosses the chore
        // off on the shed animator.
        Assert.True(locker.LF_anim.GetBool("choice") && controller.lost_and_found_done);
        Assert.True(locker.toolshed_anim.GetBool("lostandfound") && locker.toolshed_anim.GetBool("lostandfound_done"));
        Assert.False(locker.toolshed_anim.GetBool("select_lostandfound"));
        // Switching on the crossed-done script destroys the locker script and clears lostandfound.
        // The locker's toolshed_anim field can still be read from the destroyed component's
        // managed object.
        crossed.gameObject.SetActive(true);
        Frames();
        Assert.False(locker);
        Assert.False(locker.toolshed_anim.GetBool("lostandfound"));
    }

    [Fact]
    public void J25_the_phone_chore_cuts_the_wire_is_marked_done_and_removed()
    {
        var controller = Add<WorkController_Check_2>();
        var phone = Add<Phone_disconnect_collide>();
        phone.workdone_check = controller.gameObject;
        var crossed = Add<phone_crossed_done>();
        crossed.toolshed_text_anim = phone.toolshed_anim;
        crossed.gameObject.SetActive(false);
        var extra = Add<phone_destroy>();
        Frames();
        Assert.False(extra);

        Enter(phone);
        Assert.True(phone.phone_text.GetBool("start"));
        Frozen();
        Click(phone.OK_text);
        Restored();
        // The OK cuts the wire, sets select on the phone text and marks phone_done on the
        // controller.
        Assert.True(phone.phone_wire.GetBool("cut") && phone.phone_text.GetBool("select") && controller.phone_done);
        Assert.True(phone.toolshed_anim.GetBool("phone") && phone.toolshed_anim.GetBool("phone_done"));
        Assert.False(phone.toolshed_anim.GetBool("select_phone"));
        crossed.gameObject.SetActive(true);
        Frames();
        // Once crossed off, the phone script is destroyed and the phone flag on the shed animator
        // is cleared.
        Assert.False(phone);
        Assert.False(phone.toolshed_anim.GetBool("phone"));
    }

    [Fact]
    public void J26_three_dismantle_stops_and_three_placings_count_once_each()
    {
        var controller = Add<WorkController_Check_2>();
        var ok = Obj("OK dismantle").GetComponent<Button>();
        var fade = Add<incline_text_fade>();
        fade.dismantle_OK = ok.gameObject;
        fade.Board_place.SetActive(false);
        var stop1 = Add<Incline_dismantle_1>();
        var stop2 = Add<Incline_dismantle_2>();
        var stop3 = Add<Incline_dismantle_3>();
        var place = Add<place_boards_01>();
        var placed = Add<place_boards_OK>();
        // All three stops share one OK button, one dismantle text animator and the place animator.
        // Stops 2 and 3 and the later dismantle colliders start inactive.
        stop1.OK_Click = stop2.OK_Click = stop3.OK_Click = ok;
        stop1.dismantle_text_1 = stop2.dismantle_text_1 = stop3.dismantle_text_1 = fade.dismantle_text;
        stop1.boardsPlace_anim = stop2.boardsPlace_anim = stop3.boardsPlace_anim = place.place_anim;
        stop2.place_trigger = stop3.place_trigger = placed.text_trigger = place.gameObject;
        placed.OK_place = place.OK_place;
        placed.workdone_check = controller.gameObject;
        (placed.dismantle_trigger_2, placed.dismantle_trigger_3) = (stop2.gameObject, stop3.gameObject);
        foreach (var later in new[] { stop2.gameObject, stop3.gameObject, placed.dismantle_collider_2, placed.dismantle_collider_3 })
            later.SetActive(false);
        var crossed = Add<Dismantle_crossed_done>();
        crossed.toolshed_text_anim = placed.toolshed_text;
        crossed.gameObject.SetActive(false);
        Frames();

        // The first entry starts round one: dismantle_1 and twoMore are set and the player is
        // frozen at walk 0.
        Enter(stop1);
        Frozen(0f);
        Assert.True(fade.dismantle_text.GetBool("dismantle_1") && place.place_anim.GetBool("twoMore"));
        var stops = new Component[] { stop1, stop2, stop3 };
        var boards = new[] { fade.dismantle_boards_1, fade.dismantle_board_2, fade.dismantle_board_3 };
        // Each round enters stop i and clicks the shared OK twice, then enters the place trigger
        // and clicks its OK twice; each pair of clicks raises its count by exactly one. For i = 1,
        // dismantle_count becomes 2, board 2 fades and dismantle_2 is cleared. Then
        // placed.dismantle_count becomes 2 and pile_2 is set.
        for (int i = 0; i < 3; i++)
        {
            Enter(stops[i]);
            Click(ok);
            Click(ok);
            Assert.Equal(i + 1, fade.dismantle_count);
            Assert.True(boards[i].GetBool("fade") && fade.Board_place.activeSelf);
            Assert.False(fade.dismantle_text.GetBool("dismantle_" + (i + 1)));
            Restored();
            Frames();
            // Each stop is destroyed on the frame after its round.
            Assert.False(stops[i]);

            Enter(place);
            Assert.True(place.place_anim.GetBool("place"));
            Frozen(0f);
            Click(placed.OK_place);
            Click(placed.OK_place);
            Assert.Equal(i + 1, placed.dismantle_count);
            Assert.True(placed.boards_pile.GetBool("pile_" + (i + 1)));
            // The place trigger's collider is off after each placing.
            Assert.False(place.GetComponent<BoxCollider>().enabled);
            Restored();
            Frames();
        }
        // After the third placing, allDone is set and the third dismantle collider is on.
        // dismantle_done is set on the controller and the shed text, and select_dismantle is
        // cleared.
        Assert.True(place.place_anim.GetBool("allDone") && placed.dismantle_collider_3.activeSelf);
        Assert.True(controller.dismantle_done && placed.toolshed_text.GetBool("dismantle_done"));
        Assert.False(placed.toolshed_text.GetBool("select_dismantle"));
        crossed.gameObject.SetActive(true);
        Frames();
        Assert.False(placed.toolshed_text.GetBool("dismantle"));
    }

    [Fact]
    public void J27_the_three_chores_done_end_day_2_and_load_the_third_walk()
    {
        Load("Work_02");
        var controller = Add<WorkController_Check_2>();
        controller.Fade_Start_Overlay.SetActive(false);
        var locker = Add<LostandFound_Locker_Collide>();
        var phone = Add<Phone_disconnect_collide>();
        var place = Add<place_boards_01>();
        var placed = Add<place_boards_OK>();
        locker.workdone_check = phone.workdone_check = placed.workdone_check = controller.gameObject;
        placed.OK_place = place.OK_place;
        var end = Add<Dismantle_SceneTransition_end_2>();
        end.gameObject.SetActive(false);
        Frames();

        // The two single chores are clicked at once. The dismantle job is finished by three
        // placings, each after a frame.
        Click(locker.OK_text);
        Click(phone.OK_text);
        for (int i = 0; i < 3; i++)
        {
            Frames();
            // Before each placing the ending overlay is still inactive, so two jobs and a partial
            // dismantle do not end the day.
            Assert.False(controller.Fade_Start_Overlay.activeSelf);
            Enter(place);
            Click(placed.OK_place);
        }
        Frames();
        // The ending freezes the player at walk 0 before its OK. The loader then goes to build
        // index 5, Walk_03.
        Frozen(0f);
        PlayEnding(controller.EndingOverlay, controller.Fade_Start_Overlay, controller.OK_end, end, 5);
    }
}
