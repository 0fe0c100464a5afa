/*
 * Holds one toolbar entry that cannot be changed after construction; the constructor prefixes the
 * given class with "lnkTB ".
 */
namespace OBNENO.ToolBox
{
    public class ToolBoxItemSetting
    {
        
        public string cssName { get; private set; }
        public string submitName { get; private set; }
        public string url { get; private set; }
        public bool show { get; private set; }

        public ToolBoxItemSetting(string submitN, string cssN, string url,bool toShow)
        {
            // For example, "lnkSave" becomes "lnkTB lnkSave", so every link carries both classes.
            cssName = "lnkTB " + cssN;
            submitName = submitN;
            this.url = url;
            this.show = toShow;
        }
    }
}
