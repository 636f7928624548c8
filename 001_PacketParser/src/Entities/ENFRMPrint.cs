namespace PacketParser.Entities
{
    //#EnFRMPrint
    //آ گزینه- نمایش فرم چاپ
    public enum ENFRMPrint : short
    {
        None = -1,
        NotShow = 0,
        DisplayForAll = 1,
        DisplayForMotefareghe = 2
    }
}
