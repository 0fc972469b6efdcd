using System;
using System.Collections.Generic;
using Torderel.Framework.AppLauncher.Model;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.AppLauncher.Services
{
    /// <summary>
    /// Service contract for AppLauncherWorkItem.
    /// </summary>
    public interface IRunningObjectsManager
    {
        /// <summary>
        /// Occures after new running objects were added.
        /// </summary>
        event EventHandler RunningObjectAdded;

        /// <summary>
        /// Occures after a running objects' state has changed successfully.
        /// </summary>
        event EventHandler<AppLauncherEventArgs> RunningObjectStateChanged;

        /// <summary>
        /// Returns ApplicationInfo by specified GUID if exists. Else returns null.
        /// </summary>
        /// <param name="guid">GUID to search ApplicationInfo with.</param>
        /// <returns>ApplicationInfo if found. Else return null.</returns>
        ApplicationInfo ReadRunningObjectByGuid(Guid guid);

        /// <summary>
        /// Takes a application information object and update it in the running object container
        /// </summary>
        /// <param name="applicationInfo">Then new application info object</param>
        /// <returns>True if existing running object was updated / False if not</returns>
        [ContractAnnotation("applicationInfo:null => halt")]
        bool UpdateApplicationInfo([NotNull] ApplicationInfo applicationInfo);

        /// <summary>
        /// Takes a application information object and add it to the running object container
        /// </summary>
        /// <param name="applicationInfo">Then new application info object</param>
        /// <returns>True if a new running object was addded / False if not</returns>
        [ContractAnnotation("applicationInfo:null => halt")]
        bool RegisterRunningObject([NotNull] ApplicationInfo applicationInfo);

        /// <summary>
        /// Removes an application information object by GUID from the running object container
        /// </summary>
        /// <param name="value">GUID of an running object</param>
        /// <returns>Returns true if running object is removed. Otherwise returns false.</returns>
        bool UnregisterRunningObject(Guid value);

        /// <summary>
        /// Removes an application information object by GUID from the terminated object container
        /// </summary>
        /// <param name="clientId">GUID of an terminated object</param>
        /// <returns>Returns true if running object is removed. Otherwise returns false.</returns>
        bool UnregisterTerminatedObject(Guid clientId);

        /// <summary>
        /// Property GetRunningObject that returns a collection of running objects
        /// </summary>
        /// <returns>Collection with running objects</returns>
        IEnumerable<ApplicationInfo> GetRunningObjects { get; }

        /// <summary>
        /// Gets a collection of running objects that fit the search productivity.
        /// </summary>
        /// <param name="search">Search productivity to search running objects with.</param>
        /// <returns>Collection with running objects.</returns>
        [CanBeNull]
        IEnumerable<ApplicationInfo> FindObjectsByProductivity(Productivity search);

        /// <summary>
        /// Gets a collection of running objects that are part of the given productivity.
        /// </summary>
        /// <param name="mask">Productivity mask to search running objects with.</param>
        /// <returns>Other running objects.</returns>
        [CanBeNull]
        IEnumerable<ApplicationInfo> FindObjectsByProductivityParts(Productivity mask);

        /// <summary>
        /// Gets ApplicationInfo by a given productivity. Shortcut for FindApplicationInfoForFoundObjects(RunningObjectsManager.FindRunningObjects(productivity)).
        /// </summary>
        /// <param name="productivity">Productivity</param>
        /// <param name="applicationInfo">ApplicationInfo for productivity.</param>
        /// <returns>Returns True if <paramref name="applicationInfo"/> is not null.</returns>
        [ContractAnnotation("=> true, applicationInfo:notNull; => false, applicationInfo:null")]
        bool FindObjectByProductivity(Productivity productivity, out ApplicationInfo applicationInfo);
    }
}
