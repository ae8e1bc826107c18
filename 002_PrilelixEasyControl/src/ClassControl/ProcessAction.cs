namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// What a dialog did, as it tells its opener.
    /// </summary>
    public enum ProcessAction
    {
        Add,
        Delete
    }
}
