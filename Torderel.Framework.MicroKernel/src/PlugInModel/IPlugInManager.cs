using System;
using System.Collections.ObjectModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Loads plug-ins by name or by package, then activates them; PlugInsActivated is raised once
	/// activation has run.
	/// </summary>
	public interface IPlugInManager {

		event EventHandler<EventArgs> PlugInsActivated;

		/// <summary>
		/// The context may be null, and the result may be null too.
		/// </summary>
		[CanBeNull]
		Collections.IKeyedObjectCollection<IPlugInPackage> GetPlugInPackages([CanBeNull] IConfigurationContext componentContext = null);

		/// <summary>
		/// Returns null when no package matches.
		/// </summary>
		[Pure, CanBeNull, ContractAnnotation("match:null => halt")]
		IPlugInPackage FindPlugInPackage([CanBeNull] IConfigurationContext componentContext, [NotNull] ConfigurationContextPredicate<IPlugInPackage> match);

		/// <summary>
		/// Never null; it is empty when nothing matches.
		/// </summary>
		[Pure, NotNull, ContractAnnotation("match:null => halt")]
		ReadOnlyCollection<IPlugInPackage> FindAllPlugInPackages([NotNull] ConfigurationContextPredicate<IPlugInPackage> match);

		void LoadPlugInPackage([NotNull]string key);

		void LoadPlugInPackage([CanBeNull] IConfigurationContext componentContext, [NotNull] string key);

		/// <summary>
		/// May be null, meaning no default handler type is set.
		/// </summary>
		[CanBeNull]
		System.Type DefaultPlugInHandler { get; set; }

		[NotNull]
		PlugInInfoCollection PlugIns { get; }

		[NotNull]
		IPlugInBuilder<PlugInBuilderStage> Builder { get;  }

		void LoadPlugIn([NotNull]string name);

		[Pure]
		bool IsPlugInLoaded([NotNull]string name);

		void LoadPlugIn([CanBeNull] IConfigurationContext componentContext, [NotNull] string name);

		/// <summary>
		/// Unlike the other LoadPlugIn overloads, this one requires a non-null context; required
		/// marks whether the plug-in must load.
		/// </summary>
		void LoadPlugIn([NotNull] IConfigurationContext componentContext, [NotNull] string name, bool required);

		void ActivatePlugIns();

		/// <summary>
		/// breakOnError controls whether activation stops at the first failure.
		/// </summary>
		void ActivatePlugIns(bool breakOnError);

		[Pure]
		bool IsPlugInActive([NotNull] string name);
	}
}
