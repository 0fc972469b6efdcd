namespace Torderel.Framework.ServiceBus2
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Data;
	using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Diagnostics.RealTimeTracing;
    using Torderel.Framework.ServiceBus;

    /// <summary>
    /// Implements the Default Repository derived from ObjectStorage
    /// </summary>
    internal sealed class RepositoryNew : Torderel.Framework.ServiceBus.IRepository, IDisposable, ITraceable
    {
        /// <summary>
        /// The argument order must match GetParameters: ticket, thread id, category, message,
        /// thread name.
        /// </summary>
        private const string FormatString = "Ticket:{0} Thread:[{1:00},{4}] {2} {3}";

        // The importance of traversing the content explicitly is based 
        // on the fact that there are circles in the content. For instance 
        // invoice contains a list of position and a position contains the invoice
        // it is attribute of. Therefore this importance leads to a meaningful
        // and careful implementation
        private IDictionary<Type, IList<string>> activeStore;
        /// <summary>
        /// Reset at the start of every Store. It counts dictionary entries added, one per type
        /// level. Example: a new Invoice deriving from BusinessObject adds two entries.
        /// </summary>
        private int storeCounter = 0;
        private TraceScope storeScope;

        /// <summary>
        /// True, if disposing is in process, false otherwise.
        /// </summary>
        /// <remarks>
        /// This is used to suppress multiple calls.
        /// </remarks>
        private int disposingManagedObjectsFlag;

        /// <summary>
        /// Gets the <see cref="Torderel.Framework.Diagnostics.RealTimeTracing.TraceObject"/> for this instance.
        /// </summary>
        /// <value>This property gets a <see cref="Torderel.Framework.Diagnostics.RealTimeTracing.TraceObject"/> instance.</value>
        /// <remarks>
        /// This property is implicitly called by lazy loading logic. 
        /// </remarks>
        public TraceObject TraceObject
        {
            get;
            private set;
        }

        /// <summary>
        /// contains all instantiated businessobjects
        /// </summary>
        private readonly ConcurrentDictionary<Type, object> items = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public RepositoryNew()
        {
            this.TraceObject = new TraceObject(RttRepositoryComponent.RttRepositoryLifetimeModule.Default);
        }

        /// <summary>
        /// Stores the passed context object and all attached businessobjects implicitly.
        /// </summary>
        /// <param name="context">The context.</param>
        public void Store(BusinessObject context)
        {
            this.TraceObject.Trace("Storing business objects");
            // A null context is traced and then ignored.
            if (context == null)
            {
                return;
            }

            // check if the object is already in our repository
            var existingObject = this.UpdateExistingObject(context);

            // When the (runtime type, Id) pair is already stored, the stored instance is updated
            // in place and traversed instead. References handed out earlier stay valid this way.
            if (existingObject != null)
            {
                // if the object exists, make sure that the existing object is the same as passed over
                context = existingObject;
            }

            this.storeCounter = 0;
            this.storeScope = new TraceScope(RttRepositoryComponent.RttStoreObjectsModule.Default, this.TraceObject.ObjectId, context.ToString());
            // A fresh visited set for each Store. It stops endless recursion on cyclic graphs, for
            // example invoice to position and back to invoice.
            this.activeStore = new Dictionary<Type, IList<string>>();
            this.TraverseStructure(context);
            this.storeScope.ExtraTrace("Done storing " + this.storeCounter + " object(s)");
            this.storeScope.Done();
        }

        /// <summary>
        /// Tries to updates the passed businessobject in the repository.
        /// </summary>
        /// <param name="newObject">The new object.</param>
        /// <returns>The updated object from the repository or null if the object cannot be found.</returns>
        private BusinessObject UpdateExistingObject(BusinessObject newObject)
        {
            object typeDictionary;
            if (!this.items.TryGetValue(newObject.GetType(), out typeDictionary))
            {
                return null;
            }

            var objects = (IDictionary<string, BusinessObject>)typeDictionary;
            if (!objects.ContainsKey(newObject.Id))
            {
                return null;
            }

            objects[newObject.Id].Update(newObject);
            return objects[newObject.Id];
        }

        /// <summary>
        /// Returns an enumeration of passed type from all registered objects.
        /// </summary>
        /// <typeparam name="T">The type of the expected objects.</typeparam>
        /// <returns>An enumeration of the passed type or an empty enumeration.</returns>
        public IEnumerable<T> GetContent<T>() where T : BusinessObject
        {
            return this.GetContent<T>(true);
        }

        /// <summary>
        /// Returns an enumeration of BusinessObjects based on the passed type.
        /// </summary>
        /// <typeparam name="T">The type of the objects.</typeparam>
        /// <param name="content">The enumaration of objects of the passed type.</param>
        /// <returns>True, if the operation succeeds, otherwise false.</returns>
        public bool TryGetContent<T>(out IEnumerable<T> content) where T : BusinessObject
        {
            content = this.GetContent<T>(false);
            return (content != null);
        }

		private IEnumerable<T> GetContent<T>(bool throwError) where T : BusinessObject
        {
            object content;
            if (this.items.TryGetValue(typeof(T), out content))
            {
                if (content == null)
                {
                    if (throwError)
                    {
                        throw new TypeNotInRepositoryException(typeof(T));
                    }

                    return null;
                }

                // OfType drops entries that are not T, so the result is never null when the type
                // key exists.
                return (content as IDictionary<string, BusinessObject>).Values.OfType<T>();
            }

            if (throwError)
            {
                throw new TypeNotInRepositoryException(typeof(T));
            }

            return null;
        }

        /// <summary>
        /// Gets all BusinessObjects based on the type.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <returns>An enumeration of BusinessObjects for the passed type.</returns>
        /// <remarks>Raises an <see cref="TypeNotInRepositoryException"/> if no object is found.</remarks>
        public IEnumerable<BusinessObject> GetContent(Type businessObjectType)
        {
            Guard.ArgumentNotNull(businessObjectType, "businessObjectType");
            return this.GetContent(businessObjectType, true);
        }

        /// <summary>
        /// Gets all BusinessObjects based on the type.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="content">The content.</param>
        /// <returns>An enumeration of BusinessObjects for the passed type.</returns>
        /// <remarks>If the content cannot be found false is returned with out the exception being raised.</remarks>
        public bool TryGetContent(Type businessObjectType, out IEnumerable<BusinessObject> content)
        {
            content = this.GetContent(businessObjectType, false);
            return content != null;
        }

        /// <summary>
        /// Gets all BusinessObjects based on the type.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="throwError">if set to <c>true</c> an exception will be raised if the content cannot be found.</param>
        /// <returns>An enumeration of BusinessObjects based on the passed type or null</returns>
        /// <exception cref="TypeNotInRepositoryException">the passed type cannot be found</exception>
        private IEnumerable<BusinessObject> GetContent(Type businessObjectType, bool throwError)
        {
            object content;
            this.items.TryGetValue(businessObjectType, out content);
            var objects = content as IDictionary<string, BusinessObject>;
            if (objects == null)
            {
                if (throwError)
                {
                    throw new TypeNotInRepositoryException(businessObjectType);
                }

                return null;
            }

            return objects.Values;
        }

        /// <summary>
        /// Gets the singular object of a certain type, when only one is allowed.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <returns>The only object of the passed type.</returns>
        public T GetSingularContent<T>() where T : BusinessObject
        {
            return this.GetSingularContent<T>(true);
        }

        /// <summary>
        /// Gets the singular object of the passed type, when only one is expected.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="content">The expected object.</param>
        /// <returns>True, if the operation succeeds, otherwise false.</returns>
        public bool TryGetSingularContent<T>(out T content) where T : BusinessObject
        {
            content = this.GetSingularContent<T>(false);
            return content != null;
        }

        /// <summary>
        /// Gets the singular object of a certain type, when only one is allowed.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="throwError">if set to <c>true</c> an exception will be raised if an error occurs.</param>
        /// <returns>The only object of the passed type.</returns>
        private T GetSingularContent<T>(bool throwError) where T : BusinessObject
        {
            IEnumerable<T> content;
            if (this.TryGetContent<T>(out content))
            {
                try
                {
                    // Single throws for both zero and many objects. Both cases, as well as a
                    // missing type, end in AmbiguousObjectsInRepositoryException when throwError
                    // is set.
                    return content.Single();
                }
                catch (InvalidOperationException)
                {  
                    // no-op
                }
            }

            if (throwError)
            {
                throw new AmbiguousObjectsInRepositoryException(typeof(T));
            }

            return default(T);
        }

        /// <summary>
        /// Becomes the singular content specified by the passed 'businessObjectType'.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <returns>The singular BusinessObject specified by the passed <paramref name="businessObjectType"/></returns>
        /// <remarks>Raises an <see cref="AmbiguousObjectsInRepositoryException"/> if more than one object is found or no object is found.</remarks>
        public BusinessObject GetSingularContent(Type businessObjectType)
        {
            return this.GetSingularContent(businessObjectType, true);
        }

        /// <summary>
        /// Becomes the singular content specified by the passed 'businessObjectType'.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="content">The content</param>
        /// <returns>True, if the operation succeeds, otherwise false.</returns>
        /// <remarks>If more than one object is found or no object is found false is returned with out the exception raised.</remarks>
        public bool TryGetSingularContent(Type businessObjectType, out BusinessObject content)
        {
            content = this.GetSingularContent(businessObjectType, false);
            return content != null;
        }

        /// <summary>
        /// Becomes the singular content specified by the passed 'businessObjectType'.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="throwError">if set to <c>true</c> an exception will be raised if an error occurs.</param>
        /// <returns>
        /// The singular BusinessObject specified by the passed <paramref name="businessObjectType"/>
        /// </returns>
        private BusinessObject GetSingularContent(Type businessObjectType, bool throwError)
        {
            IEnumerable<BusinessObject> content;
            if (this.TryGetContent(businessObjectType, out content))
            {
                try
                {
                    return content.Single();
                }
                catch (InvalidOperationException)
                {
                }
            }

            if (throwError)
            {
                throw new AmbiguousObjectsInRepositoryException(businessObjectType);
            }

            return null;
        }

        /// <summary>
        /// Gets the content by id.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="id">The id.</param>
        /// <returns>The expected object or null if it cannot be found.</returns>
        public T GetContentById<T>(string id) where T : BusinessObject
        {
            object content;
            this.items.TryGetValue(typeof(T), out content);
            var objects = content as IDictionary<string, BusinessObject>;
            if (objects == null)
            {
                throw new TypeNotInRepositoryException(typeof(T));
            }

            if (!objects.ContainsKey(id))
            {
                return default(T);
            }

            return objects[id] as T;
        }

        /// <summary>
        /// Gets the content by id.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="id">The id.</param>
        /// <returns>The expected object or null if it cannot be found.</returns>
        public BusinessObject GetContentById(Type businessObjectType, string id)
        {
            Guard.ArgumentNotNull(businessObjectType, "businessObjectType");

            if (businessObjectType == null)
            {
                throw new ArgumentNullException("businessObjectType");
            }

            object content;
            this.items.TryGetValue(businessObjectType, out content);
            var objects = content as IDictionary<string, BusinessObject>;

            if (objects == null)
            {
                throw new TypeNotInRepositoryException(businessObjectType);
            }

            if (objects.ContainsKey(id))
            {
                return objects[id];
            }

            return null;
        }

        /// <summary>
        /// Gets the parent of the passed businessobject based on the passed type.
        /// </summary>
        /// <typeparam name="TParent">The type of the parent.</typeparam>
        /// <param name="child">The child.</param>
        /// <returns>Null or an object of the expected type</returns>
        public TParent GetParent<TParent>(BusinessObject child) where TParent : BusinessObject
        {
            var parents = GetContent<TParent>();
            // The test is reference equality against direct children only, found by reflection on
            // every candidate. GetContent throws if TParent is not stored at all.
            var parent = parents.FirstOrDefault(
                contextObject => GetPossibleChildren(contextObject).Any(foundChild => foundChild == child));
            return parent;
        }

        /// <summary>
        /// Gets the parent of the passed businessobject based on the passed type.
        /// </summary>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="child">The child.</param>
        /// <returns>Null or an object of the expected type</returns>
        public BusinessObject GetParent(Type businessObjectType, BusinessObject child)
        {
            var parents = GetContent(businessObjectType);
            var parent = parents.FirstOrDefault(
                contextObject => GetPossibleChildren(contextObject).Any(foundChild => foundChild == child));
            return parent;
        }

        /// <summary>
        /// Removes the passed businessobject and its children from the repository.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        public void Remove(BusinessObject businessObject)
        {
            this.DeRegisterObjectHierarchy(businessObject);
        }

        /// <summary>
        /// Removes all instanced based on the passed type, including dependent 
        /// types.
        /// </summary>
        [Obsolete("Removes many objects.", true)]
        public void RemoveAll<T>() where T : BusinessObject
        {
            this.DeRegisterObjectHierarchyAll(null);
        }

        /// <summary>
        /// Recursively traverses the content of the passed object and adds all found objects to the active store.
        /// </summary>
        /// <param name="contextObject">The object to traverse.</param>
        private void TraverseStructure(object contextObject)
        {
            BusinessObject contextBusinessObject = contextObject as BusinessObject;
            if (contextBusinessObject != null)
            {
                var type = contextBusinessObject.GetType();

                if (!this.activeStore.ContainsKey(type))
                {
                    this.activeStore.Add(type, new List<string>());
                }

                // The visited set is keyed by (runtime type, Id). A second distinct instance with
                // the same type and Id is skipped, together with its children.
                if (!this.activeStore[type].Contains(contextBusinessObject.Id))
                {
                    this.activeStore[type].Add(contextBusinessObject.Id);
                }
                else
                {
                    // if we have traversed an object once, we don't have to 
                    // do it again
                    return;
                }

                // The object is registered before its children are visited, so a cycle back to it
                // finds it already marked as visited.
                this.RegisterObjectHierarchy(contextBusinessObject);
            }

            // Objects that are not BusinessObjects, such as lists, are not stored but are still
            // walked through to reach the business objects they hold.
            foreach (var child in GetPossibleChildren(contextObject))
            {
                this.TraverseStructure(child);
            }
        }

        /// <summary>
        /// Verifies whether the provided type is a valid object which can be inspected by reflection
        /// </summary>
        /// <param name="objType">Type to check</param>
        /// <returns>False, if it is not an applicable type</returns>
        private static bool IsValidType(Type objType)
        {
            // These types are never treated as children, so traversal does not descend into
            // strings, raw bytes, ADO.NET objects or Type metadata.
            return objType != typeof(string)
                && objType != typeof(Type)
                && objType != typeof(byte[])
                && objType != typeof(SqlCommand)
                && objType != typeof(SqlParameter)
                && objType != typeof(DataTable)
                && objType != typeof(DataSet);
        }

        /// <summary>
        /// Returns all children of the passed object
        /// </summary>
        /// <param name="contextObject">the object where we want the children of</param>
        /// <returns>List of children</returns>
        private static IEnumerable<object> GetPossibleChildren(object contextObject)
        {
            var children = new List<object>();

            try
            {
                // if we are dealing with a collection
                var type = contextObject.GetType();
                var enumerable = contextObject as IEnumerable;
                // For a collection only its elements are gathered, not its own properties; null
                // elements and value-type elements are dropped.
                if (enumerable != null)
                {
                    foreach (var subObj in enumerable)
                    {
                        if (subObj != null)
                        {
                            var subType = subObj.GetType();
                            if (subType.IsClass && !subType.IsValueType
                                && !subType.IsPrimitive && IsValidType(subType))
                            {
                                children.Add(subObj);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var prop in type.GetProperties())
                    {
                        var subType = prop.PropertyType;

                        if (prop.GetCustomAttributes(typeof(ServiceBusRepositoryIgnoreAttribute), false).Length > 0)
                        {
                            continue;
                        }

                        if (!IsValidType(subType))
                        {
                            continue;
                        }

                        // Value-type properties are skipped unless they are enumerable.
                        if ((subType.IsClass && !subType.IsValueType && !subType.IsPrimitive) || typeof(IEnumerable).IsAssignableFrom(subType))
                        {
                            // protect passed context from introspection
                            if (subType.Namespace != null
                                && !subType.Namespace.StartsWith("System.Reflection", StringComparison.Ordinal))
                            {
                                // This invokes the property getter. If a getter throws, the catch
                                // below keeps the children gathered so far and drops the rest.
                                var tmp = prop.GetValue(contextObject, null);
                                if (tmp != null)
                                {
                                    children.Add(tmp);
                                }
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (SEHException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The failure is logged with an empty ticket and the partial list is returned, so
                // a bad getter never aborts Store.
                Tracer.Error("ServiceBus.Process", FormatString, GetParameters("ServiceBus.Process", string.Empty, ex.Message));
            }

            return children;
        }

        /// <summary>
        /// Provides the format arguments for trace statements
        /// </summary>
        /// <param name="category">Indicates the current trace category</param>
        /// <param name="ticketId">The ticket id used by the current process</param>
        /// <param name="message">The message to trace</param>
        /// <returns>The arguments providing the Process engine details</returns>
        private static object[] GetParameters(string category, string ticketId, string message)
        {
            return new object[]
            { 
                ticketId ?? "", 
                System.Threading.Thread.CurrentThread.ManagedThreadId, 
                category, 
                message, 
                System.Threading.Thread.CurrentThread.Name 
            };
        }

        /// <summary>
        /// Provides a stringyfied painting of the active memory
        /// </summary>
        /// <param name="detail">true, to render more detail information including type,otherwise false</param>
        /// <returns>the formated content</returns>
        public string ToString(bool detail)
        {
            if (detail)
            {
                var sb = new StringBuilder("Repository [");

                foreach (Type type in this.items.Keys)
                {
                    var dictForType = ((IDictionary<string, BusinessObject>)this.items[type]);
                    string typeName = type.Name;
                    // Example output fragment: "3->Invoice; " means three stored Invoice entries.
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{1}->{0}; ", typeName, dictForType.Count);
                }

                sb.Append("]");
                return sb.ToString();
            }

            return this.ToString();
        }

        /// <summary>
        /// Provides a stringyfied painting of the active memory
        /// </summary>
        /// <returns>the formated content</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Contained keys: {0}", this.items.Keys.Count);
        }

        /// <summary>
        /// Registers the passed object and it's complete hierarchy in the 
        /// active dictionary (for this session storage)
        /// </summary>
        /// <param name="contextObject">the base object used for this registration process</param>
        private void RegisterObjectHierarchy(BusinessObject contextObject)
        {
            Type objType = contextObject.GetType();

            do
            {
                IDictionary<string, BusinessObject> tmpDict;

                object tmp;
                if (!this.items.TryGetValue(objType, out tmp) || tmp == null)
                {
                    tmpDict = new Dictionary<string, BusinessObject>();
                    this.items[objType] = tmpDict;
                }
                else
                {
                    tmpDict = this.items[objType] as IDictionary<string, BusinessObject>;
                }

                // A new Id is added and counted. A different instance with the same Id replaces
                // the stored one without being counted. The same instance stops the walk, because
                // its base types are assumed to be registered already.
                if (!tmpDict.ContainsKey(contextObject.Id))
                {
                    ++this.storeCounter;
                    this.storeScope.SetIntVal0(this.storeCounter);
                    tmpDict.Add(contextObject.Id, contextObject);
                }
                else if (tmpDict[contextObject.Id] != contextObject)
                {
                    tmpDict[contextObject.Id] = contextObject;
                }
                else
                {
                    break;
                }

                // The walk goes up the inheritance chain and stops before object.
                objType = objType.BaseType;
            }
            while (objType != null && objType != typeof(object));
        }

        /// <summary>
        /// Removes the passed object and all dependent objects from storage
        /// </summary>
        /// <param name="contextObject">the object base to remove</param>
        private void DeRegisterObjectHierarchy(BusinessObject contextObject)
        {
            Type objType = contextObject.GetType();
            do
            {
                object tmp;

                if (this.items.TryGetValue(objType, out tmp) && tmp != null)
                {
                    var tmpDict = tmp as IDictionary<string, BusinessObject>;

                    // Only the identical stored instance is removed; a different instance stored
                    // under the same Id stays.
                    BusinessObject stored;
                    if (tmpDict.TryGetValue(contextObject.Id, out stored) && stored == contextObject)
                    {
                        tmpDict.Remove(contextObject.Id);
                    }
                }

                objType = objType.BaseType;
            }
            while (objType != null && objType != typeof(object));
        }

        /// <summary>
        /// Removes all objects and all dependent objects from storage
        /// </summary>
        /// <param name="contextObject">the hierarchy header</param>
        private void DeRegisterObjectHierarchyAll(BusinessObject contextObject)
        {
            Type objType = contextObject.GetType();
            do
            {
                object tmp;

                if (this.items.TryGetValue(objType, out tmp) && tmp != null)
                {
                    var tmpDict = tmp as IDictionary<string, BusinessObject>;

                    // Clears every object at each type level, not only those related to
                    // contextObject.
                    tmpDict?.Clear();
                }

                objType = objType.BaseType;
            }
            while (objType != null && objType != typeof(object));
        }

        #region IDisposable Support

        /// <summary>
        /// Executes tasks defined for disposing unmanaged resources.
        /// </summary>
        /// <remarks>
        /// This public function that can be executed by consumers when the instance is longer needed.
        /// </remarks>
        public void Dispose()
        {
            // Only the first call sees 0, so the trace objects are closed and disposed exactly
            // once.
            if (Interlocked.Exchange(ref this.disposingManagedObjectsFlag, 1) == 0)
            {
                this.TraceObject.Close();
                this.TraceObject.Dispose();
                this.TraceObject = null;

                this.storeScope.Done();
                this.storeScope.Dispose();
            }
        }
        #endregion
    }
}
