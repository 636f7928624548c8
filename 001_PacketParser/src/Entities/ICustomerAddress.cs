/*
 * Address contract in which State and City are short codes rather than text, while Address and
 * PostalCode are free strings.
 */
namespace PacketParser.Entities {
    public interface ICustomerAddress : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        short State { get; set; }

        short City { get; set; }

        string Address { get; set; }

        string PostalCode { get; set; }
    }
}
