/*
 * Holds one named setting: a string value stored under Name for the user in UserID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;



#pragma warning disable 1591
namespace PacketParser.Entities.Department
{
	public class Settings
	{
		public string Name { get; set; }

		public string Val { get; set; }


		public Int16 UserID { get; set; }

	}
}
