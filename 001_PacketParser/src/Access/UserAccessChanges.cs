/*
 * Works out which cached data sets must be rebuilt after a user account's permissions are edited.
 * The constructor takes the stored and the edited account and puts an empty WebUserAcc in place of
 * a missing old one. It then hands both to EvaluateChanges, which compares permission flags,
 * VisitorId, SandoghId, the bank ids and the group lists, and raises the matching Reset flags.
 * HasChanged combines the flags into one answer, and the short-named properties read and write the
 * same flags. Both methods catch and log their own exceptions, so a failed comparison leaves
 * whichever flags were already raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PacketParser.Entities;

namespace PacketParser.Access
{
    public class UserAccessChanges
    {
        /// <summary>
        /// Raised together with ResetProducts whenever the special-product flag, the product group
        /// list or Product_See differs.
        /// </summary>
        public bool ResetProductsGroup { get; private set; }

        /// <summary>
        /// Reads and writes ResetProductsGroup. Its public setter lets code outside the class
        /// change a flag whose own setter is private.
        /// </summary>
        public bool a
        {
            get => ResetProductsGroup;
            set => ResetProductsGroup = value;
        }

        /// <summary>
        /// Raised by the same product checks as ResetProductsGroup. It is also raised on its own
        /// when Product_SeeMojoodi differs.
        /// </summary>
        public bool ResetProducts { get; private set; }

        /// <summary>
        /// Reads and writes ResetProducts.
        /// </summary>
        public bool a1
        {
            get => ResetProducts;
            set => ResetProducts = value;
        }

        /// <summary>
        /// An explicit backing field, so that the setter of ResetCustomers can also raise
        /// ResetHesabTree.
        /// </summary>
        private bool resetCustomers;


        public bool ResetCustomers
        {
            get => resetCustomers;
            // Setting true also raises ResetHesabTree. Setting false leaves ResetHesabTree as it
            // was, so clearing this flag never clears the tree flag.
            private set
            {
                resetCustomers = value;
                if (value) ResetHesabTree = true;
            }
        }

        /// <summary>
        /// Goes through the setter of ResetCustomers, so b = true also raises ResetHesabTree.
        /// </summary>
        public bool b
        {
            get => ResetCustomers;
            set => ResetCustomers = value;
        }

        /// <summary>
        /// Raised together with ResetCustomers when Customer_DastrasiBeAshkhaseKhas or Customer_See
        /// differs.
        /// </summary>
        public bool ResetCustomersGroup { get; private set; }
        public bool ResetKol { get; private set; }

        public bool ResetTafsil { get; private set; }

        public bool ResetProductAttribute { get; private set; }
        public bool ResetMoein { get; private set; }

        /// <summary>
        /// Reads and writes ResetCustomersGroup.
        /// </summary>
        public bool B1
        {
            get => ResetCustomersGroup;
            set => ResetCustomersGroup = value;
        }

        /// <summary>
        /// Raised by the VisitorId, Bardasht, Hazine, Sandogh, Bank and tafsil group checks. It is
        /// also raised whenever ResetCustomers becomes true.
        /// </summary>
        public bool ResetHesabTree { get; private set; }

        /// <summary>
        /// Reads and writes ResetHesabTree.
        /// </summary>
        public bool c
        {
            get => ResetHesabTree;
            set => ResetHesabTree = value;
        }

        /// <summary>
        /// EvaluateChanges never sets this flag; only c1 changes it.
        /// </summary>
        public bool ResetDepot { get; private set; }

        /// <summary>
        /// Reads and writes ResetDepot.
        /// </summary>
        public bool c1
        {
            get => ResetDepot;
            set => ResetDepot = value;
        }

        /// <summary>
        /// True when any of the nine listed flags is raised. ResetProductAttribute is not among
        /// them, so raising it alone leaves HasChanged false.
        /// </summary>
        public bool HasChanged => ResetHesabTree || ResetCustomersGroup || ResetCustomers || ResetProducts ||
                                  ResetProductsGroup || ResetDepot || ResetKol || ResetMoein || ResetTafsil;

        /// <summary>
        /// A read-only alias of HasChanged.
        /// </summary>
        public bool d => HasChanged;
        /// <summary>
        /// Copied from the old account's Id after evaluation. It stays 0 when NewUser is null,
        /// because the constructor returns before the copy.
        /// </summary>
        public short UserAccId { get; set; }

        /// <summary>
        /// Reads and writes UserAccId.
        /// </summary>
        public short e
        {
            get => UserAccId;
            set => UserAccId = value;
        }

        public UserAccessChanges(WebUserAcc OldUser, WebUserAcc NewUser, short depId)
        {
            // The monitor is disposed when the block exits, including on the early return for a
            // null NewUser.
            using (new JaegerMonitor())
            {
                try
                {
                    if (OldUser == null)
                    {
                        OldUser = new WebUserAcc();
                    }

                    // With no new account there is nothing to compare, so every flag stays false.
                    if (NewUser == null)
                    {
                        return;
                    }

                    EvaluateChanges(OldUser, NewUser, depId);

                    // Assigned after EvaluateChanges, which swallows its own exceptions, so it is
                    // set even when a comparison failed partway.
                    UserAccId = OldUser.Id;
                }
                catch (Exception ex)
                {

                    // Errors are logged and not rethrown, so the caller always gets an instance,
                    // possibly with no flags set.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                }
            }
        }



        /// <summary>
        /// Each check compares one old value with the new one and only ever raises flags, never
        /// clears them. The order of the checks therefore changes nothing, except that an exception
        /// stops the checks after it.
        /// </summary>
        void EvaluateChanges(WebUserAcc OldUser, WebUserAcc NewUser, short depId)
        {

            using (new JaegerMonitor())
            {
                // A checkpoint value that is updated before risky steps and included in the logged
                // error text. Checks that do not update it report the last value written before
                // them.
                int lineNumber = 0;
                try
                {
                    lineNumber = 100;
                    // Accounts with different Ids, or with no UserAccess on either side, are not
                    // compared and raise nothing.
                    if (OldUser == null || NewUser == null || OldUser.Id != NewUser.Id || OldUser.UserAccess == null ||
                        NewUser.UserAccess == null)
                    {
                        lineNumber = 101;
                        return;
                    }

                    lineNumber = 102;
                    // The null-conditional reads make a missing Product section compare as null,
                    // so a section present on only one side counts as a change.
                    if (OldUser?.UserAccess?.Product?.Product_DastrasiBeKalahayeKhas !=
                        NewUser?.UserAccess?.Product?.Product_DastrasiBeKalahayeKhas)
                    {
                        lineNumber = 103;
                        ResetProducts = ResetProductsGroup = true;
                        lineNumber = 104;

                        ResetProductsGroup = true;
                        lineNumber = 105;
                    }

                    lineNumber = 110;
                    // Only logs, and only when the new account carries product-group Guids. The
                    // Guid list plays no part in the comparison below.
                    if (NewUser.UserAccess.PrdGroupListGuid.Any())
                    {
                        Serilog.Log.Error("عموجون لطفا لیست Guid رو به جای لیست Id گروه های کالا پیاده کن.");
                    }

                    // Treats the two product group lists as sets: if the distinct union is larger
                    // than either list, they differ. Old {1,2} and new {2,3} give union {1,2,3}, a
                    // count of 3 against 2, so both product flags are raised; old {1,2} and new
                    // {2,1} give a count of 2 and raise nothing. Old {1,1} and new {1,1} also
                    // count as changed, because the union has 1 element against 2.
                    var prdlist = OldUser?.UserAccess?.PrdGroupList?.ToList();
                    lineNumber = 106;
                    // If the old list is null, the union stays null and cnt becomes 0. That
                    // differs from a null count, so the product flags are raised. A null new list
                    // with a non-null old one throws in AddRange, and the run ends in the catch.
                    prdlist?.AddRange(NewUser?.UserAccess?.PrdGroupList);
                    lineNumber = 6;
                    prdlist = prdlist?.Distinct().ToList();
                    lineNumber = 7;


                    int cnt = prdlist?.Count() ?? 0;
                    if (cnt != OldUser?.UserAccess?.PrdGroupList?.Count ||
                        cnt != NewUser?.UserAccess?.PrdGroupList?.Count ||
                        (prdlist != null && !prdlist.Any(w => NewUser?.UserAccess?.PrdGroupList?.Contains(w) == true)))
                    {
                        lineNumber = 8;

                        ResetProducts = ResetProductsGroup = true;
                        lineNumber = 9;
                        ResetProductsGroup = true;
                        lineNumber = 10;
                    }

                    // From here on, the Product, Customers, Bardasht, Hazine, Sandogh and Bank
                    // sections are read without null checks. A missing section throws and skips
                    // the remaining checks, keeping the flags raised so far.
                    if (OldUser.UserAccess.Product.Product_See != NewUser.UserAccess.Product.Product_See)
                    {
                        ResetProducts = true;
                        ResetProductsGroup = true;
                        lineNumber = 12;
                    }

                    // A change here affects only the product list, not its groups.
                    if (OldUser.UserAccess.Product.Product_SeeMojoodi != NewUser.UserAccess.Product.Product_SeeMojoodi)
                    {
                        ResetProducts = true;
                    }

                    if (OldUser.UserAccess.Customers.Customer_DastrasiBeAshkhaseKhas !=
                        NewUser.UserAccess.Customers.Customer_DastrasiBeAshkhaseKhas)
                    {
                        ResetCustomersGroup = ResetCustomers = true;
                        lineNumber = 13;
                    }

                    if (OldUser.UserAccess.Customers.Customer_See != NewUser.UserAccess.Customers.Customer_See)
                    {
                        ResetCustomersGroup = ResetCustomers = true;
                        lineNumber = 14;
                    }

                    // A different VisitorId raises ResetCustomers and ResetHesabTree together.
                    if (OldUser.VisitorId != NewUser.VisitorId)
                    {
                        ResetCustomers = ResetHesabTree = true;
                        lineNumber = 15;
                    }

                    if (OldUser.UserAccess.Bardasht.Bardasht_SeeAccount !=
                        NewUser.UserAccess.Bardasht.Bardasht_SeeAccount)
                    {
                        ResetHesabTree = true;
                        lineNumber = 16;
                    }

                    if (OldUser.UserAccess.Bardasht.Bardasht_See != NewUser.UserAccess.Bardasht.Bardasht_See)
                    {
                        ResetHesabTree = true;
                        lineNumber = 17;
                    }

                    if (OldUser.UserAccess.Hazine.Hazine_See != NewUser.UserAccess.Hazine.Hazine_See)
                    {
                        ResetHesabTree = true;
                        lineNumber = 18;
                    }

                    if (OldUser.UserAccess.Hazine.Hazine_SeeAccount != NewUser.UserAccess.Hazine.Hazine_SeeAccount)
                    {
                        ResetHesabTree = true;
                        lineNumber = 19;
                    }

                    if (OldUser.UserAccess.Sandogh.Sandogh_SeeMojodi != NewUser.UserAccess.Sandogh.Sandogh_SeeMojodi)
                    {
                        ResetHesabTree = true;
                        lineNumber = 20;
                    }

                    if (OldUser.UserAccess.Sandogh.Sandogh_See != NewUser.UserAccess.Sandogh.Sandogh_See)
                    {
                        ResetHesabTree = true;
                    }

                    // A different SandoghId, or a difference in any of the four bank ids, raises
                    // only ResetHesabTree.
                    if (OldUser.SandoghId != NewUser.SandoghId)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.UserAccess.Bank.Bank_SeeMojodi != NewUser.UserAccess.Bank.Bank_SeeMojodi)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.UserAccess.Bank.Bank_See != NewUser.UserAccess.Bank.Bank_See)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.BankId1 != NewUser.BankId1)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.BankId2 != NewUser.BankId2)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.BankId3 != NewUser.BankId3)
                    {
                        ResetHesabTree = true;
                    }

                    if (OldUser.BankId4 != NewUser.BankId4)
                    {
                        ResetHesabTree = true;
                    }

                    lineNumber = 210;

                    //Tafsiles
                    List<short> lstTafsilGroup = new List<short>(OldUser?.UserAccess?.TafsilGroupList ?? new List<short>());
                    var justIdOldUser = new List<Guid>(OldUser?.UserAccess?.TafsilGroupJustListGuid ?? new List<Guid>());
                    lineNumber = 22;
                    // AddRange throws for a null new list, which ends the run in the catch with
                    // earlier flags kept.
                    lstTafsilGroup.AddRange(NewUser?.UserAccess?.TafsilGroupList);
                    justIdOldUser.AddRange(NewUser?.UserAccess?.TafsilGroupJustListGuid);
                    lineNumber = 23;
                    lstTafsilGroup = lstTafsilGroup?.Distinct().ToList();
                    var justIdNewUser = justIdOldUser?.Distinct().ToList();
                    lineNumber = 24;
                    // The same union-count test as for product groups, applied to the tafsil ids
                    // and their Guids. Old ids {4,5} and new {5,6} give {4,5,6}, a count of 3
                    // against 2, so ResetHesabTree is raised.
                    if (lstTafsilGroup.Count() != OldUser?.UserAccess?.TafsilGroupList?.Count ||
                        lstTafsilGroup.Count() != NewUser?.UserAccess?.TafsilGroupList?.Count ||
                        justIdNewUser.Count() != OldUser?.UserAccess?.TafsilGroupJustListGuid?.Count ||
                        justIdNewUser.Count() != NewUser?.UserAccess?.TafsilGroupJustListGuid?.Count)
                    {
                        ResetHesabTree = true;
                        lineNumber = 250;
                    }


                    if (justIdNewUser.Count() != OldUser?.UserAccess?.TafsilGroupJustListGuid?.Count ||
                        justIdNewUser.Count() != NewUser?.UserAccess?.TafsilGroupJustListGuid?.Count)
                    {
                        ResetHesabTree = true;
                        lineNumber = 251;
                    }


                }

                catch (Exception ex)
                {



                    // Logs with the checkpoint value and returns, so the flags raised before the
                    // failure remain.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"The Error Line IS :{lineNumber} ");
                    return;


                }

            }

        }

    }
}
