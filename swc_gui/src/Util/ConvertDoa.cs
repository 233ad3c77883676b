namespace swc_gui.Util
{
    /// <summary>
    /// Program constructs it at start-up; it has no members yet.
    /// </summary>
    class ConvertDoa
    {
    }
}
