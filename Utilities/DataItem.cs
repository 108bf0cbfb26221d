namespace taltaVel.Utilities
{
    /// <summary>
    /// The host's description of a gadget item.
    /// </summary>
    public class DataItem
    {
        public string ItemName { get; set; }

        public string ItemReminderText { get; set; }
    }
}
