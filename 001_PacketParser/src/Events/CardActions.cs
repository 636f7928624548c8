/*
 * Pairs a card type with an asynchronous action that takes a Guid and returns a
 * ReturnedSaveFuncInfo task; both are fixed at construction.
 */
using PacketParser.Entities;

namespace PacketParser.Events
{
    using System;
    using System.Threading.Tasks;
    using BusinessLayer;

    public class CardActions
    {
        public CardActions(EnCardType type, Func<Guid, Task<ReturnedSaveFuncInfo>> action)
        {
            Type = type;
            Action = action;
        }

        public EnCardType Type { get; private set; }
        public Func<Guid, Task<ReturnedSaveFuncInfo>> Action { get; private set; }
    }
}
