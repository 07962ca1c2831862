/// <summary>
/// The canReplace argument of SoundManage.PlaySound: an effect started with 0 is not cut off by
/// one started with effect.
/// </summary>
public enum SoundType
{
    effect = 1,
}
