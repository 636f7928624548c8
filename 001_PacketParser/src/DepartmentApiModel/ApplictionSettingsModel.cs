/*
 * Request body for saving a list of settings, carrying the credentials and the settings in one
 * JSON object. Each property is marked Required for data-annotation validation.
 */
using PacketParser.Entities;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.DepartmentApiModel
{
    public class ApplictionSettingsModel
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }

        [Required]
        public List<WebApplicationSetting> List { get; set; }
    }
}
