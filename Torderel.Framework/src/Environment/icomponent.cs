#region   Using Directives

using System.Collections.Generic;


#endregion

namespace Torderel.Framework.Environment {
  /// <summary>
  /// Describes an installed component.
  /// </summary>
  public interface IComponent {
    #region Properties

    /// <summary>
    /// Gets the underlying platform object.
    /// </summary>
    object PlatformObject { get; }

    /// <summary>
    /// Gets the component id.
    /// </summary>
    string ComponentId { get; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the name including the version.
    /// </summary>
    string NameWithVersion { get; }

    /// <summary>
    /// Gets the component version.
    /// </summary>
    string CompVersion { get; }

    /// <summary>
    /// Gets the copyright year.
    /// </summary>
    string CopyrightYear { get; }

    /// <summary>
    /// Gets the configuration path.
    /// </summary>
    string ConfigPath { get; }

    /// <summary>
    /// Gets the local configuration path.
    /// </summary>
    string ConfigPathLocal { get; }

    /// <summary>
    /// Gets the configuration path of the current user.
    /// </summary>
    string ConfigPathCurrentUser { get; }

    /// <summary>
    /// Gets the log path.
    /// </summary>
    string LogPath { get; }

    /// <summary>
    /// Gets the local log path.
    /// </summary>
    string LogPathLocal { get; }

    /// <summary>
    /// Gets the program path.
    /// </summary>
    string ProgPath { get; }

    /// <summary>
    /// Gets the local program path.
    /// </summary>
    string ProgPathLocal { get; }

    /// <summary>
    /// Gets the active data path for data.
    /// </summary>
    string ActiveDataPathData { get; }

    /// <summary>
    /// Gets the machine of the active data path for data.
    /// </summary>
    string MachineOfActiveDataPathData { get; }

    /// <summary>
    /// Gets the active data path for print components.
    /// </summary>
    string ActiveDataPathDruckkomponenten { get; }
    #endregion

    #region Methods

    /// <summary>
    /// Gets the active data path of the given data category.
    /// </summary>
    /// <param name="dataCategory">The data category.</param>
    /// <returns>The active data path.</returns>
    string GetActiveDataPath(string dataCategory);

    /// <summary>
    /// Gets the machine of the active data path of the given data category.
    /// </summary>
    /// <param name="dataCategory">The data category.</param>
    /// <returns>The machine of the active data path.</returns>
    string GetMachineOfActiveDataPath(string dataCategory);

    /// <summary>
    /// Gets detail information of the component.
    /// </summary>
    /// <param name="location">The location.</param>
    /// <param name="section">The section.</param>
    /// <param name="subpath">The subpath.</param>
    /// <returns>The detail information.</returns>
    Dictionary<string, string> GetDetailInfo(DetailInfoLocation location, DetailInfoSection section, string subpath);

    /// <summary>
    /// Sets detail information of the component.
    /// </summary>
    /// <param name="location">The location.</param>
    /// <param name="section">The section.</param>
    /// <param name="subpath">The subpath.</param>
    /// <param name="detailInfo">The detail information.</param>
    void SetDetailInfo(DetailInfoLocation location, DetailInfoSection section, string subpath, Dictionary<string, string> detailInfo);

    /// <summary>
    /// Refreshes the component information.
    /// </summary>
    void Refresh();

    /// <summary>
    /// Determines whether the component is successfully installed.
    /// </summary>
    /// <returns><c>true</c> if successfully installed; otherwise, <c>false</c>.</returns>
    bool IsSuccessfullyInstalled();
    #endregion
  }
}
