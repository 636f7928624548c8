/*
 * Defines cheque snapshot records and cheque operation records. ChequeInstantModel holds a cheque
 * Guid, an optional operation Guid and an AvalDoreDate, and its two subclasses add a nullable
 * status: ENUMCheck for the M variant and ENCheckSHStatus for the Sh variant. Each Version5 class
 * records one state change from OldState to NewState, with date, cashier, SanadNo and Ordinal.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class ChequeInstantModel
    {
        public Guid ChequeGuid { get; set; }
        public Guid? OperationGuid { get; set; }
        public DateTime AvalDoreDate { get; set; }
    }
    public class ChequeMInstantModel : ChequeInstantModel
    {
        public ENUMCheck? Status { get; set; }
    }
    public class ChequeShInstantModel : ChequeInstantModel
    {
        public ENCheckSHStatus? Status { get; set; }
    }

   
    public class ChequeShOperationVersion5
    {

       public Guid Guid { get; set; }
       public DateTime DateM { get; set; }
       public Guid CashierGuid { get; set; }
       public int SanadNo { get; set; }
       public Guid ChequeGuid { get; set; }
       public ENCheckSHStatus NewState { get; set; }
       public ENCheckSHStatus OldState { get; set; }
       public short Ordinal { get; set; }
    }
    public class ChequeMOperationVersion5
    {
        /// <summary>
        /// Backing fields let both state setters store the value and then run CheckValidation.
        /// </summary>
        private ENUMCheck newState;
       private ENUMCheck oldState;


        public Guid Guid { get; set; }


        public DateTime DateM { get; set; }
        public Guid CashierGuid { get; set; }
        public int SanadNo { get; set; }
        public bool? AvalDoreTransfer { get; set; }
        public Guid ChequeGuid { get; set; }
        public Guid? MoeinGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public ENUMCheck NewState
        { get => newState;
            set
            {
                newState = value;
                CheckValidation();
            } }

        /// <summary>
        /// Checks both fields after every assignment, so whichever of NewState or OldState is set
        /// second throws once both equal ENUMCheck.Mojod. A deserializer that fills both properties
        /// hits this check as well.
        /// </summary>
        private void CheckValidation()
        {
            if (NewState == ENUMCheck.Mojod && OldState == ENUMCheck.Mojod)
            {
                throw new InvalidOperationException("هووووووووووووووی وحشی چه خبرته");
            }
        }

        public  ENUMCheck OldState
        {
            get => oldState;
            set
            {
                oldState = value;
                CheckValidation();
            }
        }

        public short Ordinal { get; set; }
        public string Description { get; set; }
        public DateTime? TransferDate { get; set; }
    }
}
