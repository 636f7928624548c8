/*
 * Plain record pairing a file code's numeric ID with a name and modification time.
 */
using System;


namespace PacketParser.Entities
{
    [Serializable]   
    public class WebFileCode : IFileCode
    {
        #region Properties
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Modified { get; set; }
        #endregion
    }
}
