/*
 * Request models checked through DataAnnotations: LkActivationCodeModel carries SerialSoft,
 * LkSerial and credentials. LkModel carries WebLkInfo entries, credentials, Tafsil Guids and an
 * expiry window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PacketParser.Entities.Department;

namespace PacketParser.DepartmentApiModel
{
    public class LkActivationCodeModel
    {
        [Required]
        [MaxLength(10)]
        public string SerialSoft { get; set; }
        [Required]
        public long LkSerial { get; set; }
        [Required]
        [MaxLength(1)]
        public string UserName { get; set; }
        [Required]
        [MaxLength(1)]
        public string Password { get; set; }
    }

    public class LkModel
    {
        [Required]
        public List<WebLkInfo> Lk { get; set; }
        /// <summary>
        /// By default, Required rejects empty strings, so these "" defaults fail validation until
        /// real values are assigned.
        /// </summary>
        [Required]
        public string UserName { get; set; } = "";
        [Required]
        public string Password { get; set; } = "";

        public string LkSearial { get; set; } = "";

        public List<Guid> TafsilGuid { get; set; }

        [DataType(DataType.DateTime)]

        public DateTime BeginExpireDate { get; set; }
        /// <summary>
        /// Nullable, unlike BeginExpireDate, so the window may be left open-ended.
        /// </summary>
        public DateTime? EndExpireDate { get; set; }
    }
}
