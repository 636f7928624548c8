namespace PacketParser.Entities
{
    public enum EnPosition : short
    {
        StartWith,  //موارد الف  یعنی  مونث خیس 
        EndWith,    //موارد باء   یعنی طهران شهر
        AsSame,    //  جستجوی دقیق
        Contains,  //جستجو در داخل رشته البته پر هزینه است
    }
}
