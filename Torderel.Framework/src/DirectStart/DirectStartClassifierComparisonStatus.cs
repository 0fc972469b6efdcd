using Torderel.Framework.Collections;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.DirectStart {
    /// <summary>
    /// Specifies the result of comparing two direct start classifiers.
    /// </summary>
    public enum DirectStartClassifierComparisonStatus {
        /// <summary>
        /// Classifiers do not match.
        /// </summary>
        ClassifiersUnequal,

        /// <summary>
        /// Classifiers match.
        /// </summary>
        ClassifiersEqual
    }
}
