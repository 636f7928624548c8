namespace PacketParser.Entities
{
    //#EnFilterType
    /*
     1- the filter is fro the the hesab tree Eg balance sheet 
     2- EnFilterType :filter for the Hesab movements 
     0- for all hesab movoments

     */
    public enum ENFilterType : short
    {
        Customers = 1,
        Hazine = 2,
        Bardasht = 3,
        Sandogh = 4,
        Bank = 5,
        Hesab10 = 10,
        HesabTree = 99,
        Rozname = 100,
        Rozane = 101,
        CustomerComplete = 102,
        Kardex_QT = 103,
        Kardex_Rial = 104,
        Kardex_RialQT = 105,
        Rozname_KOL = 106,
        CustomerArzi = 107,
        EnteghalBeyneAnbar = 108,
        AnbarGardani = 109,
        TafsilMoeins = 110,
        TolidSummary = 111,
        RPTSellSelectionListCustomer = 112,


        Tolid =113,


    }
}
