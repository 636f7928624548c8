/*
 * Three short-backed states, with SomSelected = 0 as the value an unset field holds.
 */
namespace PacketParser.Entities.Attendance
{
    public enum CheckBoxGridviewEnumType : short
    {
        SomSelected = 0,
        TurnedOn = 1,
        TurnedOff = 2,
    }
}
