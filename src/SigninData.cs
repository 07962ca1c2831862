/// <summary>
/// The player's sign-in state (PropCollection.signinData): Days is the number of days signed,
/// Status is 1 once today's bonus was taken, 0 while it can be taken.
/// </summary>
public class SigninData
{
    public ushort Days;
    public ushort Status;
}
