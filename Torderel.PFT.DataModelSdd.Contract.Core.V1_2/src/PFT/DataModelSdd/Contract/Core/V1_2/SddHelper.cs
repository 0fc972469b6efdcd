/*
 * Exposes the business-core SddHelper in this contract's namespace, so the generated data objects
 * here can call it by its short name. Each method passes its arguments unchanged to the core
 * method of the same name and keeps no state of its own. Only GetAction adds a step, casting the
 * core result to AktionTyp.
 */
namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

    /// <summary>
    /// The contract helper of the PFT core contract: the shared helper of the SDD business core,
    /// with the action typed as this contract's <see cref="AktionTyp"/>.
    /// </summary>
    public static class SddHelper {

        /// <summary>
        /// The dictionary belongs to the calling data object, which fills its own private one
        /// through AddCollection; this method only passes it on.
        /// </summary>
        public static IList GetCollection(IDataObject dataObject, Dictionary<string, IList> collectionDictionary, string key) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(dataObject, collectionDictionary, key);
        }

        /// <summary>
        /// Data objects call this from ManageObjectState with undo false when a property changes,
        /// and with undo true from CancelEdit after the snapshot is restored.
        /// </summary>
        public static void SetAction(AktionArt typ, bool undo, IDataObject dataObject) {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, dataObject);
        }

        public static AktionTyp GetAction(IDataObject dataObject) {
            // If the core returns an object of another type, the cast throws InvalidCastException.
            return (AktionTyp)Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(dataObject);
        }

        /// <summary>
        /// SDD.HasChanges(object) returns this result.
        /// </summary>
        public static bool ActionExists(object Object) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.ActionExists(Object);
        }

        /// <summary>
        /// BeginEdit keeps the result as its edit snapshot, and CancelEdit later passes that
        /// snapshot to Copy as the source.
        /// </summary>
        public static object Clone(object source) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(source);
        }

        public static void Copy(object source, object target) {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(source, target);
        }

        public static bool Consistent(IList collection, string vonProperty, string bisProperty) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Consistent(collection, vonProperty, bisProperty);
        }

        public static bool CheckPeriod(DateTime? von1, DateTime? bis1, DateTime? von2, DateTime? bis2) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.CheckPeriod(von1, bis1, von2, bis2);
        }

        public static object GetValue(IList collection, DateTime? requestedDate, string vonProperty, string bisProperty, string valueProperty) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetValue(collection, requestedDate, vonProperty, bisProperty, valueProperty);
        }

        public static IList GetValues(IList collection, DateTime? von, DateTime? bis, string vonProperty, string bisProperty, string valueProperty) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetValues(collection, von, bis, vonProperty, bisProperty, valueProperty);
        }
    }
}
