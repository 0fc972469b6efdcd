namespace Torderel.VGS.Core
{
    public enum Edit
    {
        /// <summary>
        /// The implicit values are 0 to 9 in declaration order. Inserting a member shifts every
        /// value after it.
        /// </summary>
        New, Delete, MoveUp, MoveDown, MoveRight, MoveLeft, CheckMark, Cut, Copy, Paste
    }
}
