namespace LanraTo
{
    /// <summary>
    /// One message posted by the class list page (GetClasesHtml): its type and the class it names.
    /// </summary>
    public class LabelMessage
    {
        public string type { get; set; }
        public string className { get; set; }
    }
}
