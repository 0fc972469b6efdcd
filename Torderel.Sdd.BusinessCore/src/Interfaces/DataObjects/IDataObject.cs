using System.Collections;

namespace Torderel.Sdd.BusinessCore.Interfaces.DataObjects
{
    /// <summary>
    /// A node of a generated SDD contract tree: a data object or a collection of data objects.
    /// Every node knows its parent; collections register themselves with their owner under the
    /// element type's full name, so that any node can find a collection of the tree by that key
    /// (see <see cref="SddHelper.GetCollection"/>).
    /// </summary>
    public interface IDataObject
    {
        IDataObject Parent { get; set; }

        IList GetCollection(string key);

        void AddCollection(string key, IList collection);
    }

    /// <summary>
    /// A data object that can remove itself from the collection holding it.
    /// </summary>
    public interface IDeleteableObject
    {
        void Delete();
    }

    /// <summary>
    /// The root of a contract tree, which keeps the record of changes (its "Aktionen").
    /// </summary>
    public interface IDataModificationManagement
    {
        AcceptChanges AcceptChanges { get; set; }

        void ResetAcceptedChanges();

        bool HasChanges();

        bool HasChanges(object Object);
    }

    /// <summary>
    /// How the receiver of a contract takes over its changes: only the recorded actions
    /// (<see cref="Yes"/>, German <see cref="JA"/>) or the whole content (<see cref="ChangeAll"/>).
    /// </summary>
    public enum AcceptChanges
    {
        Yes = 0,
        JA = Yes,
        ChangeAll = 1,
    }
}
