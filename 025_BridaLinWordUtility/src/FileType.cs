namespace BridaLin.Word.Utility
{
    /// <summary>
    /// Two file stages; values are implicit, so reordering changes them.
    /// </summary>
    public enum FileType
    {
        Pre_Tria,
        After_Tria
    }
}
