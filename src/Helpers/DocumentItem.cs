namespace com._belbenex.convertimage.entities
{
    /// <summary>A document in the list, with its password and the folder it was added from.</summary>
    public class DocumentItem
    {
        public string FilePath;
        public string Password;
        public string RootFolder;

        public DocumentItem(string filepath, string password, string root)
        {
            FilePath = filepath;
            Password = password;
            RootFolder = root;
        }
    }
}
