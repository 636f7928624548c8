namespace PacketParser.Entities
{   
    public enum UserLevel : short
    {
        /// <summary> حسابداری </summary> 
        Hesabdari = 1,

        Baje = 2,
       
        /// <summary>  اندروید </summary> 
        Android = 4,
    }
}
