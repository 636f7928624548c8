/*
 * Carries an area's Guid, name, MasterGuid and EnArea type, with IsChecked starting as false.
 */
using PacketParser.Entities;
using System;


namespace PacketParser.BusinessLayer.Models
{
    public class AreaViewModel
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }

        public Guid MasterGuid { get; set; }
        public EnArea Type { get; set; }
        public bool IsChecked { get; set; } = false;

    }
}
