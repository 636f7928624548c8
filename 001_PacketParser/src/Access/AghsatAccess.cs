/*
 * Groups the permissions for the Aghsat section as boolean flags that start true. They form two
 * parallel sets, M and SH, each with operate, insert, report and group switches, plus a single
 * Vam_Report flag.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class AghsatAccess
    {




        /// <summary>
        /// DefaultValue only records true as metadata for serializers and designers. The = true
        /// initializer is what actually sets the value.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("عملیات اقساط دریافتنی")]
        public bool Aghsat_M_Amaliat { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور قسط دریافتنی")]
        public bool Aghsat_M_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش اسناد دریافتنی")]
        public bool Aghsat_M_Report { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("عملیات اقساط پرداختنی")]
        public bool Aghsat_SH_Amaliat { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور قسط پرداختنی")]
        public bool Aghsat_SH_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش اسناد پرداختنی")]
        public bool Aghsat_SH_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور گروهی اقساط پرداختنی")]
        public bool Aghsat_SH_Group { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور گروهی اقساط دریافتنی")]
        public bool Aghsat_M_Group { get; set; } = true;

        /// <summary>
        /// Has no DefaultValue attribute, so only the initializer makes it true. A serializer that
        /// omits values equal to a declared default treats this flag differently from its siblings.
        /// </summary>
        [PersianName("دفتر وام")]
        public bool Vam_Report { get; set; } = true;

    }
}
