/*
 * Message box kinds stored as a short. Each Sim_ value is ten times its plain counterpart, so
 * InBox is 1 and Sim_Inbox is 10.
 */
namespace PacketParser.Entities;

    public enum BoxType : short
    {
        None = 0,
        InBox = 1,
        OutBox = 2,
        SentItems = 3,
        Drafts = 4,
        Sim_Inbox = 10,
        Sim_OutBox = 20,
        Sim_SentItems = 30,
    }
