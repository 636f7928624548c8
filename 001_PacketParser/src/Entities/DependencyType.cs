/*
 * Three dependency states stored as a short and numbered 0 to 2, so Dependent is the default zero.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

  public enum DependencyType :short
    {
        [PersianName("متصل")]
        Dependent = 0,
        [PersianName("مستقل")]
        Independent = 1,
        [PersianName("پیوست شده")]
        Attached = 2
    }
