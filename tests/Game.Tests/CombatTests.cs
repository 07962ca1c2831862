/*
 * Exercises actor movement, stun buffers and auto-attack in the scene designer state. Each test
 * builds a bare Actor registered with ActorManager, drives it through the stubbed input table or
 * direct calls, and advances time with PlayerLoop to watch its action and buffer state. MakeScene
 * must run before NewActor, so that the frames tick the actors. Each test gives its actor its own
 * ID and releases it in a finally block, so the next test finds the manager without it.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Actors created through ActorManager, ticked by the scene designer state (StateGameEditor) as
/// MainGame runs frames.
/// </summary>
public class CombatTests
{
    /// <summary>
    /// The first scene's objects, with MainGame started in the scene designer tool; made anew when another
    /// test left a scene in any other state (its MainGame.Start would turn to the login).
    /// </summary>
    static void MakeScene()
    {
        // The scene is reused only when MainGame exists and is already in the designer state; a
        // missing MainGame or any other state, null included, rebuilds it.
        if (MainGame.Singleton == null || MainGame.Singleton.CurrentState != StateGameEditor.Instance)
        {
            GameRun.NewScene(true);
            // One frame runs after the scene is built so MainGame's start logic enters the
            // designer state before any actor is added.
            PlayerLoop.Frame();
        }
    }

    static Actor NewActor(int id)
    {
        Actor actor = new Actor();
        actor.ID = id;
        // The body and its cached transform are both set by hand, since the actor is made with new
        // and not loaded.
        actor.m_body = new GameObject("actor" + id);
        actor.m_curTransform = actor.m_body.transform;
        actor.Pos = new Vector3(1, 0, 1);
        // Registering with ActorManager is what lets the running frames tick this actor; each test
        // undoes it with Release.
        ActorManager.Instance.AddActor(actor);
        return actor;
    }

    [Fact]
    public void ActorWalksWhileTheStickIsPushedAndStopsWhenLetGo()
    {
        MakeScene();
        Actor actor = NewActor(9001);
        actor.AProps.Speed = 5f;
        Vector3 start = actor.Pos;
        try
        {
            // A value of 1 on Vertical holds the stick forward until the key is removed from the
            // table.
            Input.axes["Vertical"] = 1f;
            PlayerLoop.RunFor(0.5f);
            Assert.True(actor.ActionControl.IsActionRunning(ActorAction.ENType.enMoveAction));
            float walked = (actor.Pos - start).magnitude;
            // At speed 5 for 0.5 s an unhindered walk would reach about 2.5 units; the check asks
            // only for more than 1.
            Assert.True(walked > 1f, "walked " + walked);

            Input.axes.Remove("Vertical");
            // After the stick is let go, 0.3 s is allowed for the move action to end; the position
            // is then sampled twice, 0.3 s apart, to show the actor no longer moves.
            PlayerLoop.RunFor(0.3f);
            Assert.False(actor.ActionControl.IsActionRunning(ActorAction.ENType.enMoveAction));
            Vector3 stopped = actor.Pos;
            PlayerLoop.RunFor(0.3f);
            Assert.Equal(stopped, actor.Pos);
        }
        finally
        {
            // Removed again here so a failed assert cannot leave the stick pushed for the next
            // test.
            Input.axes.Remove("Vertical");
            ActorManager.Instance.Release(actor);
        }
    }

    [Fact]
    public void StunBufferMakesTheActorDizzyUntilItsTimeRunsOutAndARefreshExtendsIt()
    {
        MakeScene();
        Actor actor = NewActor(9002);
        try
        {
            // The buffer is added under the vertigo class ID and then looked up as 12, so the test
            // relies on that enum value being 12; the dizzy flag is set at once, before any frame
            // runs.
            Assert.True(actor.m_bufferControl.AddBuffer(9001, (int)ENBufferResultClassID.BufferVertigo, 1, 1));
            Assert.NotNull(actor.m_bufferControl.GetBuffer(12));
            Assert.True(actor.AProps.m_isDizzy);

            PlayerLoop.RunFor(0.6f);
            actor.m_bufferControl.AddBuffer(9001, 12, 1, 1);
            // One entry after the second add shows that a refresh replaces the buffer and does not
            // stack it.
            Assert.Single(actor.m_bufferControl.GetBufferList());
            PlayerLoop.RunFor(0.6f);
            Assert.NotNull(actor.m_bufferControl.GetBuffer(12));

            // At 1.8 s in total, 1.2 s after the refresh, the buffer has run out, the list is
            // empty and the dizzy flag is cleared with it.
            PlayerLoop.RunFor(0.6f);
            Assert.Null(actor.m_bufferControl.GetBuffer(12));
            Assert.True(actor.m_bufferControl.IsBufferListEmpty());
            Assert.False(actor.AProps.m_isDizzy);
        }
        finally
        {
            ActorManager.Instance.Release(actor);
        }
    }

    [Fact]
    public void AutoAttackCastsTheFirstSkillOutOfCooldownForTheLengthOfItsClip()
    {
        MakeScene();
        Actor actor = NewActor(9003);
        try
        {
            SkillAnimationClip clip = new SkillAnimationClip();
            clip.m_lengthTime = 0.3f;
            // A 0.3 s clip with no keys gives the attack a length to run without firing any key
            // events.
            clip.m_keys = new SkillAnimationKey[0];
            actor.AddSkillAnimation(102, clip);
            SkillObj cooling = new SkillObj();
            cooling.m_skillCfgId = 101;
            // CDTime is in real milliseconds since startup; 60 s ahead keeps skill 101 on cooldown
            // for the whole test, so auto-attack must pass it over for 102, the next in list
            // order.
            cooling.CDTime = TimeWrap.realMilliSecondtimeSinceStartup + 60000;
            SkillObj ready = new SkillObj();
            ready.m_skillCfgId = 102;
            actor.skillControl.m_skillList.Add(cooling);
            actor.skillControl.m_skillList.Add(ready);

            actor.skillControl.StartAutoAttack();
            PlayerLoop.RunFor(0.3f);
            Assert.True(actor.ActionControl.IsActionRunning(ActorAction.ENType.enAttackAction));
            Assert.Equal(102, actor.AData.attackAC_SkillID);
            Assert.Same(clip, actor.AData.attackAC_skillAnimation);

            // 0.5 s is longer than the 0.3 s clip, so the last attack has ended and, with
            // auto-attack off, no new one starts.
            actor.AI.EnableAutoAttack(false);
            PlayerLoop.RunFor(0.5f);
            Assert.False(actor.ActionControl.IsActionRunning(ActorAction.ENType.enAttackAction));
        }
        finally
        {
            ActorManager.Instance.Release(actor);
        }
    }
}
