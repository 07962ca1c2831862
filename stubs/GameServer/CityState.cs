// Stand-in for the game server's player store: production, affairs (see Server.cs, Handlers/City.cs).
namespace GameServer
{
    /// <summary>Uses of one operation (production kind or affairs): TimesAvailable of TimesLimited; once none
    /// are left they all come back at AvailableTime (Unix seconds).</summary>
    public class OperationState
    {
        public ushort TimesLimited = 3;
        public ushort TimesAvailable = 3;
        public ulong AvailableTime;
    }

    public partial class PlayerState
    {
        /// <summary>Production by ProduceType: 1 silver, 2 grain, 3 soldiers.</summary>
        public OperationState[] Produce = { null, new OperationState(), new OperationState(), new OperationState() };
        public OperationState Affair = new OperationState();
        /// <summary>The affair on offer: a Mission id (1..3) and the amount of its item.</summary>
        public ushort AffairType = 1;
        public ulong AffairValue = 100;
    }
}
