namespace EmissionCalculator
{
    /// <summary>
    /// One grid column as listed in ChooseColumnsForm; a class, so edits through the lists change
    /// the listed entry.
    /// </summary>
    public class Col
    {
        public bool visible;
        public string key;
        public string header;
        public string description;
    }
}
