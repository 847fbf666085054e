namespace Garranix.Classes
{
    /// <summary>
    /// Represents a file that is used by the database.
    /// </summary>
    public class DatabaseFile
    {
        /// <summary>
        /// Whether this is a data, transaction log or backup file.
        /// </summary>
        public DatabaseFileType FileType;

        /// <summary>
        /// File name. Including drive letter and path.
        /// </summary>
        public string FileName;

        /// <summary>
        /// SQL Server internal file name.
        /// </summary>
        public string Name;

        /// <summary>
        /// For backup files the name is the file name without extension.
        /// </summary>
        public DatabaseFile(DatabaseFileType fileType, string sFileName, string sName)
        {
            FileType = fileType;
            FileName = sFileName;
            Name = sName;
        }
    }
}
