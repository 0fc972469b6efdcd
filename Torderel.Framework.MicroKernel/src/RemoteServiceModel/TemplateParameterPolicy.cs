using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Per type and id settings that switch proxy creation to a template endpoint; without a
    /// non-empty key they have no effect.
    /// </summary>
    internal sealed class TemplateParameterPolicy : IBuilderPolicy
    {
        /// <summary>
        /// Gets or sets the template key.
        /// </summary>
        /// <value>
        /// The template key.
        /// </value>
        [CanBeNull] public string TemplateKey { get; set; }

        /// <summary>
        /// Gets or sets the template parameter.
        /// </summary>
        /// <value>
        /// The template parameter.
        /// </value>
        [CanBeNull] public IDictionary<string, string> TemplateParameter { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateParameterPolicy"/> class.
        /// </summary>
        /// <param name="templateKey">The template key.</param>
        /// <param name="templateParameter">The template parameter.</param>
        public TemplateParameterPolicy([CanBeNull] string templateKey, [CanBeNull] IDictionary<string, string> templateParameter)
        {
            // Both values may be null; the creation strategy then uses the plain endpoint, and a
            // null parameter map is passed on as is to the proxy creator.
            TemplateKey = templateKey;
            TemplateParameter = templateParameter;
        }
    }
}
