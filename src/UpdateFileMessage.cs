namespace LanraTo
{
    /// <summary>
    /// One message posted by the scene tree page (SistemaCodigoArchivo.GetHtmlContent). Which
    /// fields are set depends on action: folderClicked, fileClicked, renameElement or
    /// updateFileLocation.
    /// </summary>
    public class UpdateFileMessage
    {
        public string action { get; set; }
        public string folderName { get; set; }
        public int folderLevel { get; set; }
        public string fileName { get; set; }
        public string[] parentChain { get; set; }
        public string elementType { get; set; }
        public string oldName { get; set; }
        public string newName { get; set; }
        public string parentFolderName { get; set; }
        public string newParent { get; set; }
        public int newIndex { get; set; }
    }
}
