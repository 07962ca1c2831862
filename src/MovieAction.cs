/// <summary>
/// 过场: an animation played by a skill clip's animation key while the actor is not attacking
/// (SkillAnimationClipManager.OnAnimationKeyEvent). ActorAnimControl plays
/// AData.movieAC_playAnimation; the action ends once TimeWrap.time reaches
/// AData.movieAC_endAnimationTime.
/// </summary>
public class MovieAction : ActorAction
{
    public static MovieAction ms_action = new MovieAction();
    public MovieAction()
    {
        m_acType = ENType.enMovieAction;
    }

    public override bool OnUpdate(Actor actor)
    {
        return TimeWrap.time >= actor.AData.movieAC_endAnimationTime;
    }
}
