/*
 * Dependency kinds (dependent, independent, attached), stored as short values 0 to 2 with Persian
 * display labels.
 */
namespace PacketParser.Entities
{
    public enum DependencyType : short
    {
        [PersianNameAttribute.PersianName("متصل")]
        Dependent = 0,
        [PersianNameAttribute.PersianName("مستقل")]
        Independent = 1,
        [PersianNameAttribute.PersianName("پیوست شده")]
        Attached = 2
    }
}
