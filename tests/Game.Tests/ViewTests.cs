/*
 * Drives the view system, the on-screen joystick, effect pooling and the Lua bindings through
 * their public calls, then checks what each leaves behind. Views are tracked by name under a
 * shared root. The joystick is fed hand-built pointer events through the listener it attaches.
 * Effects are timed against frame-sync frames, and Lua scripts reach the same view singleton and
 * event listeners that C# uses.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandIn;
using LuaInterface;
using Xunit;

public class ViewTests
{
    [Fact]
    public void ViewsOpenUnderTheirRootAndCloseByNameLastOrAll()
    {
        TestEnv.Unpack();
        ViewSys cViewSys = new ViewSys();
        cViewSys.Open("FightBarView", null);
        cViewSys.Open("SkillTestView", null);
        BaseSubView cSkillView = cViewSys.GetView("SkillTestView");
        // Normal views are parented under the system's NormalViewRoot.
        Assert.Same(cViewSys.NormalViewRoot.transform, cSkillView.transform.parent);
        Assert.True(cViewSys.IsOpen("FightBarView") && cViewSys.IsOpen("SkillTestView"));

        // Close with no name closes only the view that was opened last.
        cViewSys.Close();
        Assert.False(cViewSys.IsOpen("SkillTestView"));
        Assert.True(cViewSys.IsOpen("FightBarView"));

        // a closed view is kept and opened again as the same object
        cViewSys.Open("SkillTestView", null);
        Assert.Same(cSkillView, cViewSys.GetView("SkillTestView"));
        cViewSys.CloseAll();
        Assert.False(cViewSys.IsOpen("FightBarView") || cViewSys.IsOpen("SkillTestView"));
        // Destroy drops the view from the system entirely, whereas a close left FightBarView still
        // retrievable.
        cViewSys.Destroy("SkillTestView");
        Assert.Null(cViewSys.GetView("SkillTestView"));
        Assert.NotNull(cViewSys.GetView("FightBarView"));
    }

    [Fact]
    public void JoystickDragGivesDirectionDeltaAndHandlers()
    {
        EngineLoop.Reset();
        GameObject goArea = new GameObject("area");
        GameObject goBase = new GameObject("base");
        Transform cThumb = new GameObject("thumb").transform;
        cThumb.SetParent(goBase.transform, false);
        goBase.transform.position = new Vector3(200, 200, 0);
        Joystick cJoy = new Joystick();
        // Init attaches the EventTriggerListener to the area object, and the test feeds pointer
        // events through that listener.
        cJoy.Init(goArea, goBase.transform, true);
        cJoy.SetActiveWidthRate(0f, 0.5f);
        List<string> lstCall = new List<string>();
        cJoy.OnMoveStartListener = () => lstCall.Add("start");
        cJoy.OnMoveListener = dir => lstCall.Add("move " + dir);
        cJoy.OnMoveEndListener = () => lstCall.Add("end");
        EventTriggerListener cListener = goArea.GetComponent<EventTriggerListener>();

        // a drag that starts outside the active width (right half) is not a move
        PointerEventData cData = new PointerEventData(null) { pressPosition = new Vector2(1000, 200), position = new Vector2(1000, 300) };
        cListener.OnDrag(cData);
        Assert.Empty(lstCall);

        // straight up the screen, past the 100 unit reach: forward, thumb held at the rim
        cData = new PointerEventData(null) { pressPosition = new Vector2(210, 200), position = new Vector2(200, 500), delta = new Vector2(-10, 300) };
        cListener.OnBeginDrag(cData);
        cListener.OnDrag(cData);
        // The offset from the base at 200,200 to 200,500 is 0,300, straight up the screen, which
        // maps to +z with length one.
        Assert.Equal(new Vector3(0, 0, 1), cJoy.joyDir);
        // The joystick's delta matches the event's delta.
        Assert.Equal(new Vector2(-10, 300), cJoy.delta);
        // The thumb sits 100 units from the base along that direction, not at the pointer.
        Assert.Equal(new Vector3(200, 300, 0), cThumb.position);
        cListener.OnEndDrag(cData);
        // Ending the drag resets the direction to zero and fires the end handler.
        Assert.Equal(Vector3.zero, cJoy.joyDir);
        Assert.Equal(new[] { "start", "move " + new Vector3(0, 0, 1), "end" }, lstCall);
    }

    [Fact]
    public void EffectGoesBackToThePoolWhenItsTimeIsUp()
    {
        TestEnv.Unpack();
        new GameObject("GameRoot").AddComponent<CGameRoot>().isStandAlone = true;
        FrameSyncSys.instance.Init();
        // the placeholder effect gets a 0.1 s particle system, so it lasts 100 ms of frame time
        GameObject cPrefab = (GameObject)CResourceSys.instance.Load(EResType.EEffect, "indicator_Range_1.prefab");
        ParticleSystem cParticle = cPrefab.AddComponent<ParticleSystem>();
        ParticleSystem.MainModule sMain = cParticle.main;
        sMain.duration = 0.1f;
        // With no particle lifetime, the duration alone sets how long the effect lives.
        sMain.startLifetime = 0f;
        try
        {
            GameObject cEffect = EffectManager.instance.Create("indicator_Range_1", true);
            Assert.True(cEffect.activeSelf);
            // After one frame the effect is still running, and after the second frame Update
            // deactivates it.
            FrameSyncSys.instance.RunOneFrame();
            EffectManager.instance.Update();
            Assert.True(cEffect.activeSelf);
            FrameSyncSys.instance.RunOneFrame();
            EffectManager.instance.Update();
            Assert.False(cEffect.activeSelf);
            // The pool hands back the same object for this prefab, which shows the expired effect
            // was returned to it.
            Assert.Same(cEffect, CGameObjectPool.instance.Get(cPrefab));
        }
        finally
        {
            // The particle system was added to the loaded prefab itself, so it is removed again
            // here.
            Object.DestroyImmediate(cParticle);
        }
    }

    [Fact]
    public void LuaOpensAViewAndHandlesClicksThroughTheListener()
    {
        TestEnv.Unpack();
        LuaManager.instance.Init();
        LuaState cLua = LuaManager.instance.lua;
        // The script adds its click handler by combining delegates with + and registers a button
        // callback twice.
        cLua.DoString(@"
            local views = Singleton_ViewSys.instance
            views:Open('FightBarView')
            opened = views:IsOpen('FightBarView')
            clicks = 0
            local listener = EventTriggerListener.Get(views.NormalViewRoot)
            listener.onClick = listener.onClick + function(go) clicks = clicks + 1 end
            -- a panel that registers its button each time it opens
            presses = 0
            EventButtonListerer.Get(views.NormalViewRoot, function() presses = presses + 1 end)
            EventButtonListerer.Get(views.NormalViewRoot, function() presses = presses + 1 end)");
        ViewSys.instance.NormalViewRoot.GetComponent<EventTriggerListener>().OnPointerClick(null);
        ViewSys.instance.NormalViewRoot.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        cLua.DoString("Singleton_ViewSys.instance:Close('FightBarView')");
        // Lua numbers come back as doubles, hence 1.0.
        Assert.Equal(true, cLua["opened"]);
        Assert.Equal(1.0, cLua["clicks"]);
        // Even with two registrations, only one callback runs for each button press.
        Assert.Equal(1.0, cLua["presses"]);
        Assert.False(ViewSys.instance.IsOpen("FightBarView"));
    }
}
