namespace Telvotia
{
    /// <summary>
    /// One item of a combo: Caption is shown (DisplayMember "Caption"), Value is what the queries use.
    /// </summary>
    public class ControlItem
    {
        public string Caption { get; set; }
        public object Value { get; set; }
    }
}
