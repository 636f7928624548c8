/*
 * Extends ICusCompact with addresses, decimal amounts, user and password strings, several
 * enum-typed settings and optional links. It also lists the four base interfaces again, which
 * ICusCompact already brings in, so the set of inherited members is unchanged.
 */
#region using

using System;
using System.ComponentModel.DataAnnotations.Schema;
using PacketParser.Entities.Interfaces;
#endregion

namespace PacketParser.Entities
{
    public interface ICus : ICusCompact, IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Address1 { get; set; }

        string Address2 { get; set; }

        string CodeMeli { get; set; }

        string Company { get; set; }

        DateTime Date { get; set; }

        string Description { get; set; }

        string EghtesadiNo { get; set; }

        decimal Etebar { get; set; }

        decimal EtebarCheck { get; set; }

        /// <summary>
        /// Obsolete with error set to true: any code that reads or writes IdPath through ICus fails
        /// to build, and the message names AreaGuid instead.
        /// </summary>
        [Obsolete("Please Use AreaGuid", true)]
        int IdPath { get; set; }
       
        Guid? AreaGuid { get; set; }
        /// <summary>
        /// IsBazaryab and IsSupervisor are declared again here with the same signatures as in
        /// ICusCompact; one public property in an implementing class satisfies both declarations.
        /// </summary>
        bool IsBazaryab { get; set; }

        bool IsSupervisor { get; set; }

        string Job { get; set; }

        string Location { get; set; }

        string Password { get; set; }

       
        string Email { get; set; }

        Guid SupervisorGuid { get; set; }

        string User { get; set; }

        string Zip { get; set; }
        CustomerType CustType { get; set; }
        short TafsilLevel { get; set; }
        decimal BPercent { get; set; }
        bool InPlacePayment { get; set; }
        TypeTax TaxType { get; set; }

        ReturnedState ChequeBargashtiValidation { get; set; }

        ReturnedState OrderTasvieTimeValidation { get; set; }
        /// <summary>
        /// SendToServerDate, RoleGuid and AreaGuid are nullable, whereas SupervisorGuid always
        /// holds a Guid.
        /// </summary>
        DateTime? SendToServerDate { get; set; }
        Guid? RoleGuid { get; set; }

    }
}
