namespace Torderel.Raltevan.SystemComponents.Gene.Interface
{
    /// <summary>
    /// Value type of a variable of the store.
    /// </summary>
    public enum VariablenTyp
    {
        LONG = 2,
        FLOAT = 3,
    }
}
