/*
 * Marks a property or constructor parameter that should receive a configuration section during
 * object building, and turns its settings into a ConfigurationDependencyParameter. The section is
 * named either by type, in which case the type's full name is the section name, or by string. A
 * single SectionScope requests one section and honors NotPresentBehavior. Setting SectionScopes
 * switches to a dictionary of sections keyed by scope; that mode requires SectionType and makes
 * NotPresentBehavior report SetNull.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;

	/// <summary>
	/// Specifies the builder to inject a configuration dependeny into a propert on build up.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	public sealed class ConfigurationDependencyAttribute : ParameterAttribute
	{
		/// <summary>
		/// Section name; with the type constructor, typeof(A.B.Settings) gives "A.B.Settings".
		/// </summary>
		private readonly string section;
		/// <summary>
		/// Stays null when the attribute is built from a string, and then CreateParameter rejects a
		/// set SectionScopes.
		/// </summary>
		private readonly Type sectionType;
		private string configurationContextKey;
		private object key;
		private bool autoSave;
		private string sectionScope;
		private string[] sectionScopes;
		/// <summary>
		/// By default a missing section makes the build fail unless this is changed.
		/// </summary>
		private NotPresentBehavior notPresentBehavior = NotPresentBehavior.Throw;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationDependencyAttribute"/> class.
		/// </summary>
		public ConfigurationDependencyAttribute()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationDependencyAttribute"/> class.
		/// </summary>
		/// <param name="sectionType">Type of the section.</param>
		public ConfigurationDependencyAttribute([NotNull] Type sectionType)
		{
			Guard.ArgumentNotNull(sectionType, "sectionType");

			this.section = sectionType.FullName;
			this.sectionType = sectionType;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationDependencyAttribute"/> class.
		/// </summary>
		/// <param name="section">The section.</param>
		public ConfigurationDependencyAttribute([NotNull] string section)
		{
			// Rejects an empty string as well as null.
			Guard.ArgumentNotNullOrEmptyString(section, "section");

			this.section = section;
		}

		/// <summary>
		/// Gets the section.
		/// </summary>
		public string Section
		{
			get { return this.section; }
		}

		/// <summary>
		/// Gets the type of the section.
		/// </summary>
		public Type SectionType
		{
			get { return this.sectionType; }
		}

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>The key.</value>
		public object Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether data should be automatically saved when releasing the object.
		/// </summary>
		/// <value><see langword="true"/> if section data should be saved automatically; otherwise, <see langword="false"/>. The default is <see langword="false"/>.</value>
		/// <remarks>The section is saved when the object which consumes the section is released.
		/// This is only possible if the configuration holded the section is disposable.
		/// Those configuration components are typically used instead which live in WorkItem scope.</remarks>
		public bool AutoSave
		{
			get { return this.autoSave; }
			set { this.autoSave = value; }
		}

		#region ParameterAttribute members

		/// <summary>
		/// The value to use to fill the parameter.
		/// </summary>
		/// <value>The value to use for the parameter.</value>
		public NotPresentBehavior NotPresentBehavior
		{
			get
			{
				// While SectionScopes is set the getter reports SetNull, whatever was stored; the
				// setter still stores its value for the single-scope case.
				return this.sectionScopes != null ? NotPresentBehavior.SetNull : this.notPresentBehavior;
			}

			set
			{
				this.notPresentBehavior = value;
			}
		}

		#endregion

		public string ConfigurationContextKey
		{
			get { return this.configurationContextKey; }
			set { this.configurationContextKey = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="IConfigurationScope"/> key of the requested configuration section object.
		/// Scope segments are strings delimitted by a slash, e.g. "Scope1/Scope2/Scope3".
		/// For further details on scopes, see the <see cref="Torderel.Framework.ConfigurationModel.IConfigurationContext.GetSection"/> method.
		/// </summary>
		public string SectionScope
		{
			get { return this.sectionScope; }
			set { this.sectionScope = value; }
		}

		/// <summary>
		/// Gets or sets the multiple <see cref="IConfigurationScope"/> keys of the requested configuration section objects.
		/// Scope segments are strings delimitted by a slash, e.g. "Scope1/Scope2/Scope3".
		/// For further details on scopes, see the <see cref="Torderel.Framework.ConfigurationModel.IConfigurationContext.GetSection"/> method.
		/// </summary>
		public string[] SectionScopes
		{
			get { return this.sectionScopes; }
			set { this.sectionScopes = value; }
		}

		/// <summary>
		/// Creates the parameter based on the given type of  the member the attribute is applied to.
		/// </summary>
		/// <param name="memberType">Type of the member.</param>
		/// <returns>The parameter.</returns>
		/// <seealso cref="ConfigurationDependencyParameter"/>
		public override IParameter CreateParameter(Type memberType)
		{
			// Multi-scope mode builds Dictionary<string, SectionType>; for example, SectionType
			// Settings gives Dictionary<string, Settings>. The guard then checks the member's type
			// against that dictionary type.
			if (this.sectionScopes != null)
			{
				Guard.ArgumentNotNull(this.sectionType, typeof(ConfigurationDependencyAttribute).FullName + ".SectionType");

				var memtype = typeof(System.Collections.Generic.Dictionary<,>).MakeGenericType(new Type[] { typeof(string), this.SectionType });
				Guard.TypeIsAssignableFromType(memberType, memtype, string.Empty);

				// The parameter receives the dictionary type instead of the member type, and no
				// not-present behavior is passed.
				return new ConfigurationDependencyParameter(
					memtype,
					this.SectionType,
					this.section,
					this.sectionScopes,
					this.configurationContextKey,
					this.key);
			}

			// The single-scope branch passes the stored notPresentBehavior field directly, not the
			// property getter.
			return new ConfigurationDependencyParameter(
				memberType,
				this.SectionType,
				this.section,
				this.sectionScope,
				this.configurationContextKey,
				this.notPresentBehavior,
				this.key);
		}
	}
}
