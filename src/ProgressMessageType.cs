namespace BradaNex
{
    /// <summary>
    /// Enumeration serves as the variable for Progress Control Message Type.
    /// </summary>
    public enum ProgressMessageType
    {
        /// <summary>
        /// These values tell the progress handler whether to add a row to the grid or show the
        /// loading state.
        /// </summary>
        AddRecordToGridView,
        ShowLoading
    }
}
