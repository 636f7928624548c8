/*
 * Describes one published software version, keeping the publish date as a Gregorian DateTime plus
 * code, version text, file path and description strings, each defaulting to empty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace PacketParser.Entities.Department
{
	public class Version
    {
		public string Code { get; set; } = "";

		public DateTime PublishDateM { get; set; } = DateTime.Now;

		public string PublishDateSH
        {
            // Always recomputed from PublishDateM; the empty setter discards any assigned value.
            get { return Calendar.MiladiToShamsi(PublishDateM); }
			set
            {
            }
        }

		public string StrVersion { get; set; } = "";

		/// <summary>
		/// مسیر قایل
		/// </summary>
		public string FilePath { get; set; } = "";

		public string Description { get; set; } = "";

		public string DescriptionURL { get; set; } = "";
	}
}
