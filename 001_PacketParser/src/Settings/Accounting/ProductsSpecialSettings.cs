/*
 * Describes a named product list with a level and its products, given as integer ids or Guids. The
 * short aliases LN, Lev, PIDs and PGs share storage with the full names, so whichever was set last
 * wins. List getters return copies, so changes to a returned list never reach the stored one.
 */
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Settings.Accounting
{
    public class ProductsSpecialSettings
    {
        public string ListName { get; set; } = "";

        public string LN { get => ListName; set => ListName = value; }

        public int Level { get; set; }
        public int Lev { get => Level; set => Level = value; }

        private List<int> productsIds;

        public List<int>? PIDs { get => productsIds?.ToList(); set => productsIds = value; }
        public List<int>? ProductsIds { get => productsIds?.ToList(); set => productsIds = value; }


        private List<System.Guid> productsGuids;

        public List<System.Guid>? ProductsGuids { get => productsGuids?.ToList(); set => productsGuids = value; }

        public List<System.Guid>? PGs { get => productsGuids?.ToList(); set => productsGuids = value; }


    }
}
