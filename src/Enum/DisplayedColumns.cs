/*
 * Chooses which page columns show: both, or only one.
 */
namespace VarFinnsFramtiden.Client.Enum;

public enum DisplayedColumns
{
    Both = 0,
    FiltersAndResult = 1,
    MapAndDetails = 2
}
