using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Dump DbNode implementiert das Interface ICompareNode für das Dbnode-Datenmodell.
    /// Ziel ist es, die bisher im Stream enthaltenen Baumstruktur (DbNode) so aufzubereiten,
    /// dass die einzelnen Elemente von einem Compare-Algorithmus untersucht werden kann.
    /// </summary>
    internal class DbNodeAsCompareNode : ICompareNode, ICompareLeaf
    {
        /// <summary>
        /// Übergeordneter Knoten
        /// </summary>
        public DbNodeAsCompareNode fatherDbNodeAsCompareNode;

        /// <summary>
        /// Eigenschaft dbNode
        /// </summary>
        public DbNode dbNode { get; private set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="dbNode">DbNode für den ersten Schlüssel</param>
        public DbNodeAsCompareNode(DbNode dbNode)
        {
            // Without a father this node counts as a root. Its own name never appears in a
            // KeyPath.
            this.dbNode = dbNode;
            fatherDbNodeAsCompareNode = null;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="dbNode">DbNode für den Schlüssel</param>
        /// <param name="father">Übergeordneter Schlüssel</param>
        public DbNodeAsCompareNode(DbNode dbNode, DbNodeAsCompareNode father)
        {
            this.dbNode = dbNode;
            fatherDbNodeAsCompareNode = father;
        }

        /// <summary>
        /// Valide Unterknoten → sprich die Schlüssel auf diese Ebene
        /// </summary>
        public IEnumerable<ICompareNode> ValidSubNodes
        {
            get
            {
                if (dbNode != null)
                {
                    // Each child is wrapped lazily on every enumeration, so each pass over
                    // ValidSubNodes creates new wrapper objects. The comparer enumerates these
                    // nested, so the cost grows with the product of the two child counts.
                    foreach (var dbNodeSubNodes in dbNode.ValidSubNodes)
                    {
                        DbNode subDbNode = dbNodeSubNodes;                        
                        yield return new DbNodeAsCompareNode(subDbNode, this);
                    }
                }
            }
        }

        /// <summary>
        /// Valide Blätter → sprich die Entries auf diese Ebene
        /// </summary>
        public IEnumerable<ICompareLeaf> ValidLeaves
        {
            get
            {
                if (dbNode != null)
                {
                    foreach (var dbNodeLeaves in dbNode.ValidLeaves)
                    {
                        DbNodeLeaf dbNodeLeaf = dbNodeLeaves;
                        yield return new DbNodeLeafAsCompareNode(dbNodeLeaf, this);
                    }
                }
            }
        }

        /// <summary>
        /// Eigenschaft Name
        /// null oder leer wird hier geprüft.
        /// </summary>
        public string Name
        {
            get {
                if (dbNode == null)
                {
                    // A missing DbNode gives the empty string as its name, not null. Name
                    // comparisons in the comparer then still work.
                    return string.Empty;
                }
                return dbNode.Name;
            }
        }

        /// <summary>
        /// Eigenschaft Value
        /// null oder leer wird hier geprüft.
        /// </summary>
        public object Value
        {
            get {
                if (dbNode == null)
                {
                    // A missing DbNode gives the empty string as its value, not null.
                    // CheckStandardwert then treats it as a present value.
                    return string.Empty;
                }
                return dbNode.Value;
            }
        }

        /// <summary>
        /// Keypath der übergeordneten Schlüssel ohne den aktuellen Schlüsselnamen am Ende.
        /// </summary>
        public string KeyPath
        {
            get {
                var keyPathList = new List<string>();
                // This walks up to the root and collects the names of the ancestors only, not this
                // node's own name. For a node at Root\A\B\C, where C is this node, the result is
                // A\B.
                for (var father = fatherDbNodeAsCompareNode; father != null; father = father.fatherDbNodeAsCompareNode)
                {
                    // der Wurzelknoten wird nicht in den Pfad aufgenommen
                    if (father.fatherDbNodeAsCompareNode != null)
                    {
                        keyPathList.Add(father.Name);
                    }
                }
                // Names are collected from the nearest ancestor outward, so the list must be
                // reversed to read from the top down.
                keyPathList.Reverse();
                DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(keyPathList);
                return keyPath.ToString();
            }
        }

        /// <summary>
        /// Alle Schlüsselnamen inkl. eigenem Schlüsselnamen am Ende
        /// </summary>
        public string CompleteKeyPath
        {
            get {
                // An empty KeyPath occurs for the root and also for keys directly below the root.
                // Only the root gets an empty CompleteKeyPath; a first-level key gets its own name.
                if (fatherDbNodeAsCompareNode == null) { return string.Empty; } // am ersten Schlüssel wird nichts angezeigt
                if (string.IsNullOrEmpty(KeyPath)) { return new DatatypeTokenKeyPath(Name).ToString(); }
                // For KeyPath A\B and Name C this gives A\B\C. The result is normalised again
                // through DatatypeTokenKeyPath.
                DatatypeTokenKeyPath keyPath = new DatatypeTokenKeyPath(KeyPath + "\\" + Name);
                return keyPath.ToString();
            }
        }
    }
}
