namespace om
{
    /// <summary>
    /// Stored settings for five list columns, numbered from zero.
    /// </summary>
    public enum UIStdListView
    {
        ColumnOne, 
        ColumnTwo, 
        ColumnThree, 
        ColumnFor, 
        ColumnFive,
        // Only the first three widths are stored; the fourth column fills what is left.
        MaxValue = ColumnFor
    }
}
