/*
 * Follows day 1 of the work scene chore by chore. It covers the opening tools prompt, the tool
 * shed list, boarding both gatehouses, collecting and burning the papers, taking the schedule sign
 * down, and the ending once all three jobs report to WorkController_Check. Chores report through
 * objects wired by hand: each chore's work_controller or toolshed_collide_check field points at
 * the object that carries the controller or the shed's multi-trigger. Each *_deactivate script
 * starts inactive and is switched on later to show that it clears the matching done flag on the
 * shed animator.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorkDay1Tests : SceneTest
{
    [Fact]
    public void J14_the_tools_prompt_freezes_until_the_OK_named_OK_1()
    {
        var start = Add<Dismantle_Test_start>();
        var ok = Add<Dismantle_Test_OKClick>();
        // The OK script drives the same animator the start script raises, so its click can be seen
        // lowering "tools".
        ok.textAnim = start.StartAnim;
        // The clicked button is this separately made object named OK_1, not any object that Wire
        // assigned to a field.
        var button = Obj("OK_1");
        var shed = Add<Dismantle_TextDestroy_activateToolshed>();
        shed.toolshedObj.SetActive(false);
        var zwrite = Add<Zwrite_Dismantle>();
        // fixMat4 is left null, so the material check below covers only the other five.
        zwrite.fixMat4 = null;
        Frames();
        // On the first frame the prompt is up and the player is frozen. The toolshed object has
        // been switched on and the activating script has destroyed itself.
        Assert.True(start.StartAnim.GetBool("tools"));
        Frozen();
        Assert.True(shed.toolshedObj.activeSelf);
        Assert.False(shed);
        Assert.All(new[] { zwrite.fixMat, zwrite.fixMat2, zwrite.fixMat3, zwrite.fixMat5, zwrite.fixMat6 }, m => Assert.Equal(1, m.GetInt("_ZWrite")));

        Click(button);
        Assert.False(start.StartAnim.GetBool("tools"));
        Restored();
    }

    [Fact]
    public void J15_the_shed_list_opens_its_chores_and_reopens_once_the_player_walks_off()
    {
        var shed = Add<ToolShed_text>();
        shed.ShedCollider = shed.gameObject;
        // The multi-trigger goes on the shed's board-up check object, and the controller on the
        // multi-trigger's work_controller object. Finished boarding reaches the controller through
        // this chain.
        var boarded = Add<WorkController_Check>(Add<ToolShed_Collide_multiTrigger>(shed.boardUp_ToolshedCheck).work_controller);
        var sign = Add<ScheduleSign_Takedown>(shed.Sign_TakeDownObj);
        // The sign script starts disabled; picking the sign chore is expected to enable it.
        sign.enabled = false;
        foreach (var job in new[] { shed.Gatehouse_L_Obj, shed.Gatehouse_R_Obj, shed.Cabinet_L_Obj, shed.Cabinet_R_Obj, shed.Sign_TakeDownText })
            job.SetActive(false);
        var shedCollider = shed.GetComponent<BoxCollider>();
        Frames();
        // PickAndWalkOff picks one button and checks three things: the shed collider is off on the
        // next frame, entering again does not freeze the player, and the collider comes back once
        // the player stands at x = 4.1. The player is then put back at the origin for the next
        // pick.
        void PickAndWalkOff(GameObject button, string flag, params GameObject[] opened)
        {
            Pick(shed, shed.toolshedAnim, button, flag, opened);
            Frames();
            Assert.False(shedCollider.enabled);
            Enter(shed);
            Restored();
            player.transform.position = new Vector3(4.1f, 0f, 0f);
            Frames();
            Assert.True(shedCollider.enabled);
            player.transform.position = new Vector3();
        }

        PickAndWalkOff(shed.GateHouse, "select_gatehouse", shed.Gatehouse_L_Obj, shed.Gatehouse_R_Obj);
        // Both gatehouses are boarded before the papers and the sign are picked.
        var left = Add<Gatehouse_boarding_L>();
        var right = Add<Gatehouse_boarding_R>();
        left.toolshed_collide_check = right.toolshed_collide_check = shed.boardUp_ToolshedCheck;
        Frames();
        // Clicking both OK buttons without entering their triggers is enough for the controller to
        // mark boarding done after a frame.
        Click(left.OKBoarding_L);
        Click(right.OKBoarding_R);
        Frames();
        Assert.True(boarded.boarding_done);
        PickAndWalkOff(shed.BurningPapers, "select_papers", shed.Cabinet_L_Obj, shed.Cabinet_R_Obj);
        PickAndWalkOff(shed.ScheduleSign, "select_sign", shed.Sign_TakeDownText);
        Assert.True(sign.enabled);
        // OK_select sets no flag and opens nothing.
        PickAndWalkOff(shed.OK_select, null);
    }

    [Fact]
    public void J16_both_gatehouses_boarded_finish_the_gatehouse_job_once()
    {
        var controller = Add<WorkController_Check>();
        var check = Add<ToolShed_Collide_multiTrigger>();
        check.work_controller = controller.gameObject;
        // ToolShed_collide starts inactive; finished boarding is expected to switch it on.
        check.ToolShed_collide.SetActive(false);
        var left = Add<Gatehouse_boarding_L>();
        var right = Add<Gatehouse_boarding_R>();
        var shed = Add<ToolShed_text>();
        left.toolshed_collide_check = right.toolshed_collide_check = shed.boardUp_ToolshedCheck = check.gameObject;
        var cleared = Add<Dismantle_01_gathouseDone_deactivate>();
        cleared.toolshed_anim = check.ToolShed_text_anim;
        cleared.gameObject.SetActive(false);
        Frames();

        // Boarding the right side alone leaves the cursor visible after the restore and the job
        // unfinished.
        Enter(right);
        Assert.True(right.boardingText_Group_R.activeSelf && right.boardingText_R.GetBool("start"));
        Frozen();
        Click(right.OKBoarding_R);
        Assert.True(right.boardingObj_R.GetBool("boardUp"));
        Restored(cursor: true);
        Frames();
        Assert.False(controller.boarding_done);

        Enter(left);
        Frozen();
        Click(left.OKBoarding_L);
        // The left OK restores walk 2 and look 3, not the defaults that Restored assumes.
        Restored(2f, 3f);
        // Picking the papers in between does not finish the job; the second left OK after it does.
        Click(shed.BurningPapers);
        Frames();
        Assert.False(controller.boarding_done);
        Click(left.OKBoarding_L);
        Frames();
        // Once the job is done, the multi-trigger shows gatehouse and gatehouse_done, clears
        // select_gatehouse and disables itself.
        Assert.True(controller.boarding_done && check.ToolShed_collide.activeSelf);
        Assert.True(check.ToolShed_text_anim.GetBool("gatehouse") && check.ToolShed_text_anim.GetBool("gatehouse_done"));
        Assert.False(check.ToolShed_text_anim.GetBool("select_gatehouse"));
        Assert.False(check.enabled);

        // Switching on the deactivate script clears gatehouse_done on the next frame.
        cleared.gameObject.SetActive(true);
        Frames();
        Assert.False(check.ToolShed_text_anim.GetBool("gatehouse_done"));
    }

    [Fact]
    public void J17_both_papers_open_the_side_yard_and_burning_them_is_done()
    {
        var controller = Add<WorkController_Check>();
        var yard = Add<SideYard_Gate_multiTrigger>();
        // The yard's gate collider and fire start off.
        yard.GateTrigger.GetComponent<BoxCollider>().enabled = false;
        yard.Garbage_Fire.SetActive(false);
        var left = Add<Papers_Collect_L>();
        var right = Add<Papers_Collect_R>();
        left.SideYard_check = right.SideYard_check = yard.gameObject;
        left.Papers_L_Collider = left.gameObject;
        right.Papers_R_Collider = right.gameObject;
        var burn = Add<Papers_Burn>();
        burn.work_controller = controller.gameObject;
        burn.PaperBurn_Collide = burn.gameObject;
        burn.burn_particle.SetActive(false);
        burn.toolshed_collider.SetActive(false);
        var cleared = Add<Dismantle_01_papersDone_deactivate>();
        cleared.toolshed_anim = burn.toolshed_anim;
        cleared.gameObject.SetActive(false);
        Frames();

        Enter(left);
        Assert.True(left.Papers_L_Group.activeSelf && left.Papers_L_anim.GetBool("start"));
        Frozen();
        Click(left.OK_Papers_L);
        Restored();
        // The left papers' own collider is switched off after its OK.
        Assert.False(left.GetComponent<BoxCollider>().enabled);
        Frames();
        // One pile of papers is not enough: the fire and the gate collider stay off until the
        // right pile is also collected.
        Assert.False(yard.Garbage_Fire.activeSelf || yard.GateTrigger.GetComponent<BoxCollider>().enabled);
        Enter(right);
        Frozen();
        Click(right.OK_Papers_R);
        Restored();
        Frames();
        Assert.True(yard.Garbage_Fire.activeSelf && yard.GateTrigger.GetComponent<BoxCollider>().enabled);

        Enter(burn);
        Assert.True(burn.PaperBurn_Group.activeSelf);
        Frozen();
        Click(burn.OK_PaperBurn);
        Restored();
        // Burning finishes the job: the particles and toolshed collider turn on, papers_done is
        // set, select_papers is cleared and the burn trigger's collider turns off. The burn script
        // is gone by the next frame.
        Assert.True(burn.burn_particle.activeSelf && burn.toolshed_collider.activeSelf && controller.papers_done);
        Assert.True(burn.toolshed_anim.GetBool("papers") && burn.toolshed_anim.GetBool("papers_done"));
        Assert.False(burn.toolshed_anim.GetBool("select_papers") || burn.GetComponent<BoxCollider>().enabled);
        Frames();
        Assert.False(burn);

        cleared.gameObject.SetActive(true);
        Frames();
        Assert.False(burn.toolshed_anim.GetBool("papers_done"));
    }

    [Fact]
    public void J18_taking_the_sign_down_is_done_and_the_sign_is_spent()
    {
        var controller = Add<WorkController_Check>();
        var sign = Add<ScheduleSign_Takedown>();
        sign.work_controller = controller.gameObject;
        sign.ToolShed_collider.SetActive(false);
        var cleared = Add<Dismantle_01_signDone_deactivate>();
        cleared.toolshed_anim = sign.ToolShed_anim;
        cleared.gameObject.SetActive(false);
        Frames();

        Enter(sign);
        Assert.True(sign.SignText_Anim.GetBool("start"));
        Frozen();
        Click(sign.OKbtn_1);
        Restored();
        Assert.True(sign.SignTakedown_anim.GetBool("down") && sign.ToolShed_anim.GetBool("sign") && sign.ToolShed_anim.GetBool("sign_done"));
        Assert.False(sign.ToolShed_anim.GetBool("select_sign") || sign.SignText_Anim.GetBool("start"));
        Assert.True(sign.ToolShed_collider.activeSelf && controller.sign_done);
        Frames();
        // Entering the spent sign again does not reopen its text or freeze the player.
        Enter(sign);
        Assert.False(sign.SignText_Anim.GetBool("start"));
        Restored();

        cleared.gameObject.SetActive(true);
        Frames();
        Assert.False(sign.ToolShed_anim.GetBool("sign_done"));
    }

    [Fact]
    public void J19_the_three_chores_done_end_day_1_and_load_the_second_walk()
    {
        Load("Work_01");
        var controller = Add<WorkController_Check>();
        // The ending overlay starts inactive; PlayEnding later expects it active.
        controller.Fade_Start_Overlay.SetActive(false);
        var check = Add<ToolShed_Collide_multiTrigger>();
        check.work_controller = controller.gameObject;
        var left = Add<Gatehouse_boarding_L>();
        var right = Add<Gatehouse_boarding_R>();
        left.toolshed_collide_check = right.toolshed_collide_check = check.gameObject;
        var burn = Add<Papers_Burn>();
        var sign = Add<ScheduleSign_Takedown>();
        burn.work_controller = sign.work_controller = controller.gameObject;
        var end = Add<Dismantle_SceneTransition_end>();
        end.gameObject.SetActive(false);
        Frames();

        // Boarding and papers are only two of the three jobs, so they must not start the ending.
        Click(left.OKBoarding_L);
        Click(right.OKBoarding_R);
        Click(burn.OK_PaperBurn);
        Frames();
        Assert.False(controller.Fade_Start_Overlay.activeSelf || controller.EndingOverlay.GetBool("fade"));
        Click(sign.OKbtn_1);
        Frames();
        // With the sign done, the ending plays and loads build index 3, Walk_02.
        PlayEnding(controller.EndingOverlay, controller.Fade_Start_Overlay, controller.OK_end.GetComponent<Button>(), end, 3);
    }
}
