namespace Loadcbo
{
    /// <summary>
    /// One combo box item bound by LcboFill: Key is the value member, Val the display member.
    /// </summary>
    public class ComboItem
    {
        public string Key { get; set; }
        public string Val { get; set; }
    }
}
