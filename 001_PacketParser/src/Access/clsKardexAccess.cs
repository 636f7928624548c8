/*
 * Describes one kardex visibility rule: an identified, named target whose Type defaults to
 * EnKardexAccessType.PrdGroup. It also holds two blocks of bool switches, 18 in the Rialy region
 * and 12 in the Tedadi region. Every switch starts true, so a rule built by either constructor
 * hides nothing until a caller clears flags.
 */
using PacketParser.Entities;
using PersianNameAttribute;
using System;
using System.ComponentModel;
namespace PacketParser.Access
{
    public class clsKardexAccess
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A parameterless construction leaves Type at PrdGroup and leaves Guid and Name at their
        /// type defaults.
        /// </summary>
        public EnKardexAccessType Type { get; set; } = EnKardexAccessType.PrdGroup;
        #region Rialy
        /// <summary>
        /// The first eleven Rialy flags mirror the first eleven Qt flags, name for name, from
        /// Buy_Vorod through Enteghal_Khoroj. Adding or renaming one in one block leaves the blocks
        /// out of step unless its twin changes too.
        /// </summary>
        [DefaultValue(true)]
        public bool Rialy_Buy_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_BackSell_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Anbargardani_Ezafat_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Tolid_Mahsol_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Enteghal_Vorod { get; set; } = true;
        /// <summary>
        /// This flag is spelled Kasr_khoroj with a lowercase k, while its Qt twin is Kasr_Khoroj.
        /// Name-based lookups must use each spelling exactly.
        /// </summary>
        [DefaultValue(true)]
        public bool Rialy_Anbargardani_Kasr_khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Sell_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_BackBuy_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Zayeat_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Tolid_Mavad_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Enteghal_Khoroj { get; set; } = true;
        /// <summary>
        /// Rialy_Sood through Rialy_Takhfif have no Qt counterpart; only the Rialy block carries
        /// these seven.
        /// </summary>
        [DefaultValue(true)]
        public bool Rialy_Sood { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_TotalSood { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_baha_Vahed { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Baha_Finished { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Fi_Kardex { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Bazaryab { get; set; } = true;
        [DefaultValue(true)]
        public bool Rialy_Takhfif { get; set; } = true;
        #endregion

        #region Tedadi

        [DefaultValue(true)]
        public bool Qt_Buy_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_BackSell_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Anbargardani_Ezafat_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Tolid_Mahsol_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Enteghal_Vorod { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Anbargardani_Kasr_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Sell_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_BackBuy_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Zayeat_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Tolid_Mavad_Khoroj { get; set; } = true;
        [DefaultValue(true)]
        public bool Qt_Enteghal_Khoroj { get; set; } = true;
        /// <summary>
        /// Qt_Mande is the only Qt flag without a Rialy twin.
        /// </summary>
        [DefaultValue(true)]
        public bool Qt_Mande { get; set; } = true;
        #endregion
        public clsKardexAccess()
        {
        }
        /// <summary>
        /// Sets only Guid, Name and Type. Property initializers run before this body, so all 30
        /// flags are already true.
        /// </summary>
        public clsKardexAccess(Guid guid, string name, EnKardexAccessType type)
        {
            Guid = guid;
            Name = name;
            Type = type;
        }
    }
}
