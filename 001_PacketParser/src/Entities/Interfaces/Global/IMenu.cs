/*
 * Menu with a grid size given by RowCount and ColumnCount, a title, description and EnMenuType.
 */
namespace PacketParser.Entities.Interfaces.Global
{
    public interface IMenu : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int RowCount { get; set; }
        int ColumnCount { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        EnMenuType Type { get; set; }
    }
}
