namespace Torderel.VGS.Constants
{
    /// <summary>
    /// What a save does with a row (the ModifyAction texts of activities and calling functions).
    /// </summary>
    public enum SqlAction
    {
        None,
        Insert,
        ModifyText,
        ModifyStructure,
        Remove
    }
}
