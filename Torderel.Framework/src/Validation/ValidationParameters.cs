#region Using Directives

using System.Collections.Generic;
using Torderel.Framework.Extenders;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Contains the parameters that are used by a validation operation.
    /// </summary>
    public sealed class ValidationParameters
    {
        /// <summary>
        /// Only constructors that take an extender collection set this. Otherwise it stays null,
        /// and there is no setter, so consumers must allow for null.
        /// </summary>
        private readonly ICollection<IExtender> extenderCollection;
        /// <summary>
        /// Starts as a fresh ExtenderContext, but constructors that take a context overwrite it
        /// even with null.
        /// </summary>
        private IExtenderContext extenderContext = new ExtenderContext();
        /// <summary>
        /// "Default" is used only when no rule set is passed. Constructors taking ruleSet store the
        /// argument as is, null included.
        /// </summary>
        private string ruleSet = "Default";
        /// <summary>
        /// Only the constructors taking subValidationType, or the setter, move this away from
        /// UseConfiguration.
        /// </summary>
        private ValidateSubTypes subValidationType = ValidateSubTypes.UseConfiguration;
        /// <summary>
        /// Left at the enum's zero value unless the six-argument constructor or the setter assigns
        /// it.
        /// </summary>
        private CircularReferencesDetectionType circularReferenceType;

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters()
        {
        }

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters(string ruleSet)
        {
            this.ruleSet = ruleSet;
        }

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <param name="stopOnFirstError">Values for <see cref="ValidationParameters.StopOnFirstError"/>.</param>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters(string ruleSet, bool stopOnFirstError)
        {
            // StopOnFirstError is false unless it is passed here or set later.
            StopOnFirstError = stopOnFirstError;
            this.ruleSet = ruleSet;
        }

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <param name="stopOnFirstError">Values for <see cref="ValidationParameters.StopOnFirstError"/>.</param>
        /// <param name="subValidationType">Value for <see cref="SubValidationType"/>.</param>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters(string ruleSet, bool stopOnFirstError, ValidateSubTypes subValidationType)
        {
            StopOnFirstError = stopOnFirstError;
            this.ruleSet = ruleSet;
            this.subValidationType = subValidationType;
        }


        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <param name="extenderCollection">Values for <see cref="ValidationParameters.ExtenderCollection"/>.</param>
        /// <param name="extenderContext">Values for <see cref="ValidationParameters.ExtenderContext"/>.</param>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters(string ruleSet,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            // This overload leaves StopOnFirstError false and SubValidationType at
            // UseConfiguration. The extender context given replaces the default instance, null
            // included.
            this.ruleSet = ruleSet;
            this.extenderCollection = extenderCollection;
            this.extenderContext = extenderContext;
        }

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <param name="stopOnFirstError">Values for <see cref="ValidationParameters.StopOnFirstError"/>.</param>
        /// <param name="extenderCollection">Values for <see cref="ValidationParameters.ExtenderCollection"/>.</param>
        /// <param name="extenderContext">Values for <see cref="ValidationParameters.ExtenderContext"/>.</param>
        /// <seealso cref="ValidationParameters.StopOnFirstError"/>
        /// <seealso cref="ValidationParameters.RuleSet"/>
        /// <seealso cref="ExtenderContext"/>
        public ValidationParameters(string ruleSet,
            bool stopOnFirstError,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext)
        {
            StopOnFirstError = stopOnFirstError;
            this.ruleSet = ruleSet;
            this.extenderCollection = extenderCollection;
            this.extenderContext = extenderContext;
        }

        /// <summary>
        /// Create a default validation process parameter object.
        /// </summary>
        /// <param name="ruleSet">Values for <see cref="ValidationParameters.RuleSet"/>.</param>
        /// <param name="stopOnFirstError">Values for <see cref="ValidationParameters.StopOnFirstError"/>.</param>
        /// <param name="subValidationType">Value for <see cref="SubValidationType"/>.</param>
        /// <param name="extenderCollection">Values for <see cref="ValidationParameters.ExtenderCollection"/>.</param>
        /// <param name="extenderContext">Values for <see cref="ValidationParameters.ExtenderContext"/>.</param>
        /// <param name="circularReferenceType">Values for <see cref="CircularReferenceType"/>.</param>
        public ValidationParameters(string ruleSet,
            bool stopOnFirstError,
            ValidateSubTypes subValidationType,
            ICollection<IExtender> extenderCollection,
            IExtenderContext extenderContext,
            CircularReferencesDetectionType circularReferenceType)
        {
            // This is the only constructor that sets every option, including circular reference
            // detection.
            StopOnFirstError = stopOnFirstError;
            this.ruleSet = ruleSet;
            this.subValidationType = subValidationType;
            this.extenderCollection = extenderCollection;
            this.extenderContext = extenderContext;
            this.circularReferenceType = circularReferenceType;
        }

        /// <summary>
        /// Gets or sets the extender context.
        /// </summary>
        /// <value>The extender context.</value>
        public IExtenderContext ExtenderContext
        {
            // The setter accepts null.
            get { return extenderContext; }
            set { extenderContext = value; }
        }

        /// <summary>
        /// Gets the list of extenders that are saved for the validators.
        /// </summary>
        public ICollection<IExtender> ExtenderCollection
        {
            // No setter, so the collection reference is fixed once the object is constructed.
            get { return extenderCollection; }
        }

        /// <summary>
        /// Gets or sets a flag indicating the sub validation type (see <see cref="ValidateSubTypes"/>).
        /// </summary>
        public ValidateSubTypes SubValidationType
        {
            get { return subValidationType; }
            set { subValidationType = value; }
        }

        /// <summary>
        /// Gets or sets the validation rule set to use for performing the validation.
        /// </summary>
        public string RuleSet
        {
            get { return ruleSet; }
            // Any value is accepted here, including null or empty, and it replaces "Default".
            set { ruleSet = value; }
        }

        /// <summary>
        /// Gets or sets a flag indicating whether the validation should stop on the first error.
        /// </summary>
        public bool StopOnFirstError { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating the circular references detection type.
        /// </summary>
        public CircularReferencesDetectionType CircularReferenceType
        {
            get { return circularReferenceType; }
            set { circularReferenceType = value; }
        }
    }
}
