namespace LanraTo
{
    /// <summary>
    /// One entry of a folder listing. FileExtension is empty for folders.
    /// </summary>
    public class StorageObject
    {
        public string Name { get; set; }
        public bool IsFolder { get; set; }
        public string FileExtension { get; set; }
    }
}
