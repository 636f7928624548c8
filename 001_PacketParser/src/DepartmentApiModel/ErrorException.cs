namespace PacketParser.DepartmentApiModel
{
    /// <summary>
    /// Keys of the errors that the department client reports.
    /// </summary>
    public enum ErrorException
    {
        departmant
    }
}
