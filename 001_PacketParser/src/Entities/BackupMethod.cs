/*
 * Compression formats for backups. Numbering starts at 1, so default(BackUpMethod), which is 0,
 * names no member.
 */
namespace PacketParser.Entities;

public enum BackUpMethod
   {
           SevenZip =1,
           GZip = 2
   }
