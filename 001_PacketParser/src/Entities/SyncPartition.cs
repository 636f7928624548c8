using System;

namespace PacketParser.Entities
{
    		/// <summary>
    /// 
    /// این کلاس جهت نگه میداری اطلاعاتی در مورد پارتیشن ها و مدت انجام سینک است
    /// </summary>
    public class SyncPartition
    {
      public int PartitionId { get; set; }
      public DateTime Date { get; set; }
    }
}
