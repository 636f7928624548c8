/*
 * Customer model that can be filled from a web customer entity. The mapping constructor copies the
 * fields one by one and logs, rather than rethrows, any failure along the way. The GUID property
 * assigns itself an identifier on first read, so a read never yields an empty one.
 */
using System;

namespace PacketParser.Activation
{
    public class Customer
    {
        private Guid _guid;
        public bool Status { get; set; } = true;

        public Customer()
        {
        }

        /// <summary>
        /// Rejects a null source up front with ArgumentException; after that point errors are
        /// caught, so a half-copied object can still be returned.
        /// </summary>
        public Customer(Entities.WebCus customer)
        {
            if (customer == null)
            {
                throw new ArgumentException("Customer is null!!");
            }

            // Progress marker written into the error log: it is 100 before the first copy, then
            // the number of the step just finished, so a failure while copying Zip logs Line:1.
            var counter = 0;
            try
            {
                counter = 100;
                FullName = customer.FullName; counter = 1;
                Zip = customer.Zip; counter = 2;
                Address = customer.Address1; counter = 3;
                Tel1 = customer.Tel1; counter = 4;
                Tel2 = customer.Tel2; counter = 5;
                Fax = customer.Fax; counter = 6;
                Mob1 = customer.Mob1; counter = 7;
                Mob2 = customer.Mob2; counter = 8;
                E_Mail = customer.Email; counter = 9;
                Description = customer.Description; counter = 10;
                Status = customer.Status; counter = 11;
                GUID = customer.Guid; counter = 13;
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{counter}//customer is null:{customer}//{Json.ToStringJson(customer, false)}");
            }
        }

        public int HID { get; set; }
        public string FullName { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Fax { get; set; }
        public string Mob1 { get; set; }
        public string Mob2 { get; set; }
        public string Mob3 { get; set; }
        public string Mob4 { get; set; }
        public string E_Mail { get; set; }
        public string Description { get; set; }
        public bool JustCRM { get; set; }
        public long Code { get; set; }

        public Guid GUID
        {
            get
            {
                // Empty means unset, so the first read creates and keeps a new Guid; assigning
                // Guid.Empty makes the next read generate a fresh one.
                if (_guid == Guid.Empty)
                {
                    _guid = Guid.NewGuid();
                }

                return _guid;
            }
            set { _guid = value; }
        }
    }
}
