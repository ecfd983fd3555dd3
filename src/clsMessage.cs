namespace BradaNex
{
    /// <summary>
    /// clsMessage class stores all the global string messages of the software.
    /// </summary>
    public class clsMessage
    {
        /// <summary>
        /// This text matches the technical-error message that SaveKeyword shows.
        /// </summary>
        public const string SavingTechnicalError = "There was some Techinical issue while saving your Record.";
        public const string DeletingTechnicalError = "There was some Techinical issue while deleting your Record.";
        public const string UsernameAlreadyExists = "Username already exists.";
        public const string RecordSavedSuccess = "Record has been saved successfully.";
    }
}
