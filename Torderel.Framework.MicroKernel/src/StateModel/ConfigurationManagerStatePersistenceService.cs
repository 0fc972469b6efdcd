using System;
using System.Globalization;
using System.Linq;

using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// An <see cref="IStatePersistenceService" /> implementation based on the <see cref="IConfigurationManager" />.
    /// </summary>
    public sealed class ConfigurationManagerStatePersistenceService : IStatePersistenceService
    {
        #region Fields
        /// <summary>
        /// Set through the ServiceDependency property. Every operation dereferences it, so the
        /// service cannot be used before injection.
        /// </summary>
        private IConfigurationManager cm;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the <see cref="IConfigurationManager"/> used by this service.
        /// </summary>
        /// <value>
        /// The <see cref="IConfigurationManager"/> used.
        /// </value>
        [ServiceModel.ServiceDependency]
        public IConfigurationManager ConfigurationManager
        {
            get => cm;
            set 
            {
                Guard.ArgumentNotNull(value,"value");
                cm = value;
            }
        }
        #endregion

        #region IStatePersistenceService
        /// <summary>
        /// Saves an <see cref="State" />.
        /// </summary>
        /// <param name="state">The <see cref="State" /> to be saved.</param>
        /// <exception cref="StatePersistenceException"/>
        public void Save(State state)
        {

            // The null check sits outside the try, so its failure is neither traced nor wrapped in
            // StatePersistenceException.
            Guard.ArgumentNotNull(state, "state");

            // The three catches ahead of the one for Exception let process-level failures through
            // untouched. They must stay first, or the general catch would trace and wrap them.
            try
            {
                // The state is stored under its own ID, the same key that Load, Remove and
                // Contains take.
                cm.Write(state, state.ID);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Tracer.Error(Namespace.TraceCategory, ex, Resources.StatePersistenceService_CannotSave, state.ID);
                // After tracing, an exception marked NewStartRecommendation is rethrown as is,
                // keeping its type and stack. Every other failure becomes a
                // StatePersistenceException that carries the original as inner exception.
                if (ex.GetExceptionDisplayStyle() == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                {
                    throw;
                }
                throw new StatePersistenceException(
                    string.Format(CultureInfo.CurrentCulture, Resources.StatePersistenceService_CannotSave, state.ID),
                    ex);
            }
        }


        /// <summary>
        /// Loads a specific <see cref="State" /> from the underlying storage.
        /// </summary>
        /// <param name="id">The id of the <see cref="State" /> to be loaded.</param>
        /// <returns>The loaded <see cref="State" />.</returns>
        /// <exception cref="StatePersistenceException"/>
        public State Load(string id)
        {
            try
            {
                return cm.Read<State>(id);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Tracer.Error(Namespace.TraceCategory, ex, Resources.StatePersistenceService_CannotLoad, id);
                if (ex.GetExceptionDisplayStyle() == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                {
                    throw;
                }
                throw new StatePersistenceException(
                    string.Format(CultureInfo.CurrentCulture, Resources.StatePersistenceService_CannotLoad, id),
                    ex);
            }
        }

        /// <summary>
        /// Removes an <see cref="State" /> from the underlying storage.
        /// </summary>
        /// <param name="id">The id of the state to be removed.</param>
        /// <exception cref="StatePersistenceException"/>
        public void Remove(string id)
        {
            try
            {
                // Removal is a write of null under the id rather than a separate delete call.
                cm.Write<State>(null, id);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Tracer.Error(Namespace.TraceCategory, ex, Resources.StatePersistenceService_CannotSave, id);
                if (ex.GetExceptionDisplayStyle() == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                {
                    throw;
                }
                throw new StatePersistenceException(
                    string.Format(CultureInfo.CurrentCulture, Resources.StatePersistenceService_CannotSave, id),
                    ex);
            }
        }

        /// <summary>
        /// Evaluates whether the given id is contained in this configuration manager.
        /// </summary>
        /// <param name="id">The id of <see cref="State" /> to be checked.</param>
        /// <returns>true if contained, or false if not.</returns>
        /// <exception cref="StatePersistenceException"/>
        public bool Contains(string id)
        {
            // This is a full Load, so it costs a read. A failing read throws
            // StatePersistenceException instead of returning false, and an entry that loads as
            // null counts as absent.
            return Load(id) != null;
        }
        #endregion
    }
}
