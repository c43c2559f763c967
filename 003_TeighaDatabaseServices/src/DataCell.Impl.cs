namespace Teigha.DatabaseServices
{
    public sealed partial class DataCellCollection
    {
    }
}
