using System;
using System.Linq;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Vergleich zweier Streams im DbDodeRootStream.
    /// </summary>
    internal class StreamComparer
    {
        /// <summary>
        /// Kompares between Master and Slave
        /// </summary>
        /// <param name="master">ältere Version</param>
        /// <param name="slave">neue Version</param>
        /// <returns>Unterschiede</returns>
        public CompareItems Compare(ICompareNode master, ICompareNode slave)
        {
            // The result lists New items and standard-value changes first, then entry changes and
            // deletions. MergeCompareItems applies them in this order.
            return CompareDbNodeRecursive(master, slave);  
        }

        /// <summary>
        /// Prüft, wenn möglich, jeden Unterknoten einzeln auf Unterschiede
        /// Es werden verglichen:
        /// - Schlüssel, die neu dazugekommen sind
        /// - Schlüssel, die gelöscht wurden
        /// - pro Schlüssel die Entries, die neu dazugekommen sind
        /// - pro Schlüssel die Entries, die gelöscht wurden
        /// - pro Entry die Änderung des Entry-Wertes
        /// - pro Schlüssel den Standardwert
        /// </summary>
        /// <param name="master">Master: ältere Version</param>
        /// <param name="slave">Slave: neuere Version</param>
        /// <returns>Liste der Vergleichsergebnisse</returns>
        private CompareItems CompareDbNodeRecursive(ICompareNode master, ICompareNode slave)
        {
            // Combine all the results of the comparasion in list named resultOfComparasion
            CompareItems resultOfComparasion = new CompareItems();

            // Master and Slave have valid Entries → compare the Entries and find all new elements in the slave Entries, add to resultOfComparasion
            CompareSlaveToMaster(master, slave, resultOfComparasion);

            // Master and Slave have valid Entries → compare the Entries and find all deleted elements from the slave Entries, add to resultOfComparasion
            CompareMasterToSlave(master, slave, resultOfComparasion);

            return resultOfComparasion;
        }

        /// <summary>
        /// Prüft von Slave nach Master einen good-path und den Standardwerten
        /// </summary>
        /// <param name="master">Master: ältere Version</param>
        /// <param name="slave">Slave: neuere Version</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private void CompareSlaveToMaster(ICompareNode master, ICompareNode slave, CompareItems resultOfComparasion)
        {
            // Keys are matched by name only, and only among siblings on the same level. A renamed
            // key shows as one deletion plus one addition.
            foreach (var validNodesInSlave in slave.ValidSubNodes)
            {                
                bool foundNewValidNodeInMaster = false;

                foreach (var validNodesInMaster in master.ValidSubNodes)
                {
                    // The comparison is ordinal and case-sensitive, so keys differing only in case
                    // count as different.
                    if (validNodesInMaster.Name == validNodesInSlave.Name)
                    {
                        foundNewValidNodeInMaster = true;

                        // Standard key → wenn der Standardvalue sich ändert → merge_value_key
                        CheckStandardwert(validNodesInMaster, validNodesInSlave, resultOfComparasion);

                        // Entry werden verglichen
                        CompareLeafsSlaveToMaster(validNodesInMaster, validNodesInSlave, resultOfComparasion);

                        // rekursiver Vergleich nach unten herunter
                        CompareSlaveToMaster(validNodesInMaster, validNodesInSlave, resultOfComparasion);
                        // Only the first master key with a matching name is used. Duplicate names
                        // in the master are never compared on their own.
                        break;
                    }
                }

                // der jetzige Schlüssel ist nicht mehr in der der master rootStreamDirectoryInfoCompare oder es gibt keine neuen Schlüssel die nach unten zeigen
                // → b) diesen Schlüssel hinzufügen auf die Ergebnisliste
                if (!foundNewValidNodeInMaster)
                {
                    // neue Schlüssel hinzufügen
                    AddNewKeyNameToResultOfComparasion(validNodesInSlave, resultOfComparasion);

                    // die dazugehörenden Blätter dazu merge_add_leaf_not_exist
                    AddNewLeafsToResultOfComparasion(validNodesInSlave, resultOfComparasion);

                    // → die letzten werden einzeln aufgenommen merge_new_leaf_not_exist
                    DumpTheRestAsNew(validNodesInSlave, resultOfComparasion);
                }
            }
        }

        /// <summary>
        /// Prüft von Master nach Slave einen good-path und den Standardwerten
        /// </summary>
        /// <param name="master">Master: ältere Version</param>
        /// <param name="slave">Slave: neuere Version</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private void CompareMasterToSlave(ICompareNode master, ICompareNode slave, CompareItems resultOfComparasion)
        {
            foreach (var validNodesInMaster in master.ValidSubNodes)
            {
                bool foundNewValidNodeInSlave = false;

                foreach (var validNodesInSlave in slave.ValidSubNodes)
                {
                    // Entry value changes are detected only in this pass, which is why this pass
                    // walks the tree a second time.
                    if (validNodesInMaster.Name == validNodesInSlave.Name)
                    {
                        foundNewValidNodeInSlave = true;

                        // Entry werden verglichen von Alt → Neu
                        CompareLeafsMasterToSlave(validNodesInMaster, validNodesInSlave, resultOfComparasion);

                        // rekursiver Vergleich nach unten herunter
                        CompareMasterToSlave(validNodesInMaster, validNodesInSlave, resultOfComparasion);
                        break;
                    }
                }

                // der jetzige Schlüssel ist nicht mehr in der der slave rootStreamDirectoryInfoCompare oder es gibt keine neuen Schlüssel die nach unten zeigen
                // → b) diesen Schlüssel hinzufügen auf die Ergebnisliste
                if (!foundNewValidNodeInSlave)
                {
                    // gelöschten Schlüssel hinzufügen
                    AddDeletedKeyNameToResultOfComparasion(validNodesInMaster, resultOfComparasion, ChangeState.Delete);

                    // die dazugehörenden Blätter dazu
                    AddDeletedLeafsToResultOfComparasion(validNodesInMaster, resultOfComparasion);

                    // → die letzten werden einzeln aufgenommen
                    DumpTheRestAsDeleted(validNodesInMaster, resultOfComparasion);
                }
            }
        }

        /// <summary>
        /// Neue Entry werden von Slave nach Master einzeln geprüft.
        /// </summary>
        /// <param name="master">Master: ältere Version</param>
        /// <param name="slave">Slave: neuere Version</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private static void CompareLeafsSlaveToMaster(ICompareNode master, ICompareNode slave, CompareItems resultOfComparasion)
        {
            foreach (var validLeavesInSlave in slave.ValidLeaves)
            {
                bool foundNewValidLeavesInMaster = false;
                foreach (var validLeavesInMaster in master.ValidLeaves)
                {
                    // There is no break here, so all master leaves are scanned. The result is the
                    // same, but the work is quadratic.
                    if (validLeavesInSlave.Name == validLeavesInMaster.Name)
                    {
                        foundNewValidLeavesInMaster = true;
                    }
                }

                // Leaf-Slave nicht in der Leaf-Master gefunden → ganz neuer
                if (!foundNewValidLeavesInMaster)
                {
                    // For New items Before is ("", null), so CompareItemNameValue.ToString prints
                    // "-".
                    resultOfComparasion.Add(new CompareItem(ChangeState.New, NodeType.EntryName, validLeavesInSlave.CompleteKeyPath,
                                                            new CompareItemNameValue("", null), new CompareItemNameValue(validLeavesInSlave.Name, validLeavesInSlave.Value)));
                }
            }
        }

        /// <summary>
        /// Geänderte Entry-Werte werden von Master nach Slave einzeln geprüft.
        /// </summary>
        /// <param name="master">Master: ältere Version</param>
        /// <param name="slave">Slave: neuere Version</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private static void CompareLeafsMasterToSlave(ICompareNode master, ICompareNode slave, CompareItems resultOfComparasion)
        {
            foreach (var validLeavesInMaster in master.ValidLeaves)
            {
                bool foundNewValidLeavesInSlave = false;
                foreach (var validLeavesInSlave in slave.ValidLeaves)
                {
                    if (validLeavesInMaster.Name == validLeavesInSlave.Name)
                    {
                        foundNewValidLeavesInSlave = true;

                        // Leaf-Value wurde geändert, dann merge_value
                        if (validLeavesInMaster.Value.ToString() != validLeavesInSlave.Value.ToString())
                        {
                            resultOfComparasion.Add(new CompareItem(ChangeState.Change, NodeType.EntryValue, validLeavesInMaster.CompleteKeyPath,
                                                                    new CompareItemNameValue(validLeavesInMaster.Name, validLeavesInMaster.Value), new CompareItemNameValue(validLeavesInSlave.Name, validLeavesInSlave.Value)));
                        }
                    }
                }

                // Leaf-Master nicht im Leaf-Slave enthalten → zum löschen
                if (!foundNewValidLeavesInSlave)
                {
                    resultOfComparasion.Add(new CompareItem(ChangeState.Delete, NodeType.EntryName, validLeavesInMaster.CompleteKeyPath,
                                                            new CompareItemNameValue(validLeavesInMaster.Name, validLeavesInMaster.Value), new CompareItemNameValue("", null)));
                }
            }
        }

        /// <summary>
        /// Prüft auf Unterschiede des Standardwertes
        /// </summary>
        /// <param name="validNodesInMaster">ältere Schlüsselstruktur</param>
        /// <param name="validNodesInSlave">neuere Schlüsselstruktur</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        /// <returns>Ergebnis des Vergleich mit Standardwerten</returns>
        private static CompareItems CheckStandardwert(ICompareNode validNodesInMaster, ICompareNode validNodesInSlave, CompareItems resultOfComparasion)
        {
            // Both values are compared as text. A change from null to a value, or back, also
            // counts as a change.
            if (validNodesInMaster.Value != null && validNodesInSlave.Value != null)
            {
                if (validNodesInMaster.Value.ToString() != validNodesInSlave.Value.ToString())
                {
                    // Uses KeyPath, the parent path, because ChangeStandardValueOfKey appends the
                    // key name itself.
                    resultOfComparasion.Add(new CompareItem(ChangeState.Change, NodeType.KeyStandard, validNodesInMaster.KeyPath,
                                                            new CompareItemNameValue(validNodesInMaster.Name, validNodesInMaster.Value), new CompareItemNameValue(validNodesInSlave.Name, validNodesInSlave.Value)));
                }
            }
            else if (validNodesInMaster.Value != null || validNodesInSlave.Value != null)
            {
                resultOfComparasion.Add(new CompareItem(ChangeState.Change, NodeType.KeyStandard, validNodesInMaster.KeyPath,
                                                        new CompareItemNameValue(validNodesInMaster.Name, validNodesInMaster.Value), new CompareItemNameValue(validNodesInSlave.Name, validNodesInSlave.Value)));
            }

            return resultOfComparasion;
        }

        /// <summary>
        /// fügt einen neuen Schlüssel als Node auf die Ergebnisliste
        /// </summary>
        /// <param name="node">neue Schlüssel</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private static void AddNewKeyNameToResultOfComparasion(ICompareNode node, CompareItems resultOfComparasion)
        {
            // KeyPath is the parent path. AddNewKey appends After.Name to it.
            resultOfComparasion.Add(new CompareItem(ChangeState.New, NodeType.KeyName, node.KeyPath,
                                                    new CompareItemNameValue("", null), new CompareItemNameValue(node.Name, node.Value)));
        }

        /// <summary>
        /// fügt die Entries eines neuen Schlüssels auf die Ergebnisliste
        /// </summary>
        /// <param name="newNode">neue Schlüssel</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private static void AddNewLeafsToResultOfComparasion(ICompareNode newNode, CompareItems resultOfComparasion)
        {
            foreach (var leafOfMaster in newNode.ValidLeaves)
            {
                resultOfComparasion.Add(new CompareItem(ChangeState.New, NodeType.EntryName, leafOfMaster.CompleteKeyPath,
                                                        new CompareItemNameValue("", null), new CompareItemNameValue(leafOfMaster.Name, leafOfMaster.Value)));
            }
        }

        /// <summary>
        /// fügt die restlichen Nodes als Einzelnode auf die Ergebnisliste
        /// Sie werden so aufgenommen: merge_new_leaf_not_exist
        /// </summary>
        /// <param name="dumpSlave">Node von Slave, die gedumpt werden sollen</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private void DumpTheRestAsNew(ICompareNode dumpSlave, CompareItems resultOfComparasion)
        {
            foreach (var newValidNodesOfSlave in dumpSlave.ValidSubNodes)
            {
                AddNewKeyNameToResultOfComparasion(newValidNodesOfSlave, resultOfComparasion);
                AddNewLeafsToResultOfComparasion(newValidNodesOfSlave, resultOfComparasion);
                DumpTheRestAsNew(newValidNodesOfSlave, resultOfComparasion);
            }
        }

        /// <summary>
        /// fügt einen deletierten Schlüssel als Node auf die Ergebnisliste
        /// </summary>
        /// <param name="node">gelöschter Schlüssel</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        /// <param name="changeState">Änderungszustand wird durchgereicht. Delete oder DeleteIndirect</param>
        private static void AddDeletedKeyNameToResultOfComparasion(ICompareNode node, CompareItems resultOfComparasion, ChangeState changeState)
        {
            // The value is stored as null on purpose. A deletion carries only the key name, which
            // DeleteKey appends to the parent path.
            resultOfComparasion.Add(new CompareItem(changeState, NodeType.KeyName, node.KeyPath,
                                                    new CompareItemNameValue(node.Name, null), new CompareItemNameValue("", null)));
        }

        /// <summary>
        /// fügt die Entries eines gelöschten Schlüssels auf die Ergebnisliste
        /// </summary>
        /// <param name="deletedNode">gelöschter Schlüssel</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private static void AddDeletedLeafsToResultOfComparasion(ICompareNode deletedNode, CompareItems resultOfComparasion)
        {
            foreach (var leafOfMaster in deletedNode.ValidLeaves)
            {
                resultOfComparasion.Add(new CompareItem(ChangeState.DeleteIndirect, NodeType.EntryName, leafOfMaster.CompleteKeyPath,
                                                        new CompareItemNameValue(leafOfMaster.Name, leafOfMaster.Value), new CompareItemNameValue("", null)));
            }
        }

        /// <summary>
        /// fügt die restlichen Nodes als Einzelnode auf die Ergebnisliste
        /// Sie werden als indirekt gelöscht aufgenommen.
        /// </summary>
        /// <param name="dumpMaster">Node von Master, die gedumpt werden sollen</param>
        /// <param name="resultOfComparasion">Ergebnis des Vergleich</param>
        private void DumpTheRestAsDeleted(ICompareNode dumpMaster, CompareItems resultOfComparasion)
        {
            // Everything below a deleted key is marked DeleteIndirect, so the merge leaves it to
            // the DeleteKey of that top key.
            foreach (var nodeOfMaster in dumpMaster.ValidSubNodes)
            {
                AddDeletedKeyNameToResultOfComparasion(nodeOfMaster, resultOfComparasion, ChangeState.DeleteIndirect);
                AddDeletedLeafsToResultOfComparasion(nodeOfMaster, resultOfComparasion);
                DumpTheRestAsDeleted(nodeOfMaster, resultOfComparasion);
            }
        }
    }
}
