/*
 * Declares a person's record, with identity, contact and employment fields alongside the lists of
 * related records. Gregorian dates are settable DateTime values, while their Shamsi string forms
 * are get-only, so implementers derive those strings themselves.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// A time-attendance person record. Members as implemented by WebAttPerson.
    /// </summary>
    public interface IPerson
    {
        /// <summary>
        /// The related lists and Morakhasi are settable, so they can be null until a caller assigns
        /// them.
        /// </summary>
        List<WebAttFish> Fishes { get; set; }
        List<WebAttContract> WebAttContracts { get; set; }
        List<WebAttTaradodFull> TaradodFulls { get; set; }
        WebAttMorakhasi Morakhasi { get; set; }
        bool Checked { get; set; }
        int Id { get; set; }
        short GroupId { get; set; }
        short TitleId { get; set; }
        string FullCode { get; set; }
        short Type { get; set; }
        string Name { get; set; }
        string Family { get; set; }
        string FullName { get; set; }
        string FatherName { get; set; }
        DateTime DateMBirthday { get; set; }
        /// <summary>
        /// Get-only; set DateMBirthday to change it.
        /// </summary>
        string DateShBirthday { get; }
        string CodeMeli { get; set; }
        long CodeTafsil { get; set; }
        string ZipCode { get; set; }
        string Mob1 { get; set; }
        string Mob2 { get; set; }
        string Tel1 { get; set; }
        string Tel2 { get; set; }
        string Address { get; set; }
        bool St { get; set; }
        Guid Guid { get; set; }
        int Hid { get; set; }
        short HType { get; set; }
        string PicPath { get; set; }
        string Description { get; set; }
        string SodorSh { get; set; }
        string NoBimeh { get; set; }
        long CodeMoein { get; set; }
        string MTavalod { get; set; }
        DateTime DateMStartWork { get; set; }
        /// <summary>
        /// DateShStartWork and DateShFinishW are get-only and follow their DateTime counterparts in
        /// the same way.
        /// </summary>
        string DateShStartWork { get; }
        DateTime DateMFinishW { get; set; }
        string DateShFinishW { get; }
        short EisarId { get; set; }
        string Shsh { get; set; }
        string SerialSh { get; set; }
        short Jensiat { get; set; }
        string MadrakTahsili { get; set; }
        string GroupName { get; set; }
        bool Check { get; set; }
        string StrEnrollDatas { get; set; }
        /// <summary>
        /// Get-only, like DefDeviceNo, so its value comes from the implementing class.
        /// </summary>
        int DefPersonNo { get; }
        int DefDeviceNo { get; }
        string UserName { get; set; }
        /// <summary>
        /// Held as bytes, not as a string.
        /// </summary>
        byte[] HashPassword { get; set; }
    }
}
