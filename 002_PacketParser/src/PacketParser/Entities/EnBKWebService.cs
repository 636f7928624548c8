/*
 * Holds two short values: None is 0 and the default, and Yes is 1.
 */
namespace PacketParser.Entities
{
   public  enum EnBKWebService : short
    {
        None ,
        Yes
    }
}
