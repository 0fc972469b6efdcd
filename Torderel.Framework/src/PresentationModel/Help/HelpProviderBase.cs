using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Torderel.Framework;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Hosting.Interface;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.Properties;
using DatsTrace = Torderel.Framework.Diagnostics.Tracer;

namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// Basisklasse für die Help-Provider Torderel-Help und Browser-Help
    /// </summary>
    public abstract class HelpProviderBase : IHelpProvider, IKeyedObject 
    {
        private readonly string key;
        private readonly IHelpManager helpManager;
        /// <summary>
        /// Created lazily by StackControlSender; code that reads the field directly must run after
        /// that getter has been called.
        /// </summary>
        private Stack<object> stackControlSender;
	    private readonly EventHandler<ExtendedHelpEventArgs> helpRequestedEvent;

        /// <summary>
        /// Created eagerly, unlike helpObjects, so HelpNamespacePaths never returns null.
        /// </summary>
        private readonly Hashtable helpNamespacePaths = new Hashtable();
	    private Hashtable helpObjects;

	    /// <param name="key">The key of this help provider.</param>
	    /// <param name="helpManager">The help manager used by this help provider.</param>
        protected HelpProviderBase(string key, IHelpManager helpManager) 
        {
            this.key = key;
            this.helpManager = helpManager;
		    // Cached once so that subscribing and unsubscribing on adapters use the same delegate
		    // instance, which makes the -= in Attach and Detach match.
		    helpRequestedEvent = OnHelpRequested;
	    }


	    /// <summary>
	    /// Gets the IHelpManager for this help provider.
	    /// </summary>
        /// <value>The IHelpManager used by this help provider.</value>
	    IHelpManager IHelpProvider.HelpManager 
        {
		    get 
            {
			    return HelpManager;
		    }
	    }

	    /// <summary>
	    /// Gets the GUI platform help provider object for this help provider.
	    /// </summary>
        /// <value>The GUI platform help provider object used by this help provider.</value>
	    object IHelpProvider.PlatformObject 
        {
		    get 
            {
			    return PlatformObject;
		    }
	    }

	    public virtual event EventHandler<HelpControlEventArgs> HelpControlEntered;

	    /// <summary>
	    /// Raises the help control entered event.
	    /// </summary>
	    /// <param name="sender">Source object of the HelpControlEntered event.</param>
	    /// <param name="e">A <see cref="HelpControlEventArgs"/> that contains the event data.</param>
	    protected void OnHelpControlEntered(object sender, HelpControlEventArgs e) 
        {
		    if (HelpControlEntered != null) 
            {
			    HelpControlEntered(sender, e);
		    }
	    }

	    public virtual event EventHandler<HelpControlEventArgs> HelpControlLeft;

	    /// <summary>
	    /// Raises the help control left event.
	    /// </summary>
	    /// <param name="sender">Source object of the HelpControlLeft event.</param>
	    /// <param name="e">A <see cref="HelpControlEventArgs"/> that contains the event data.</param>
	    protected void OnHelpControlLeft(object sender, HelpControlEventArgs e) 
        {
		    if (HelpControlLeft != null) 
            {
			    HelpControlLeft(sender, e);
		    }
	    }

        protected IHelpManager HelpManager 
        {
            get 
            {
                return helpManager;
            }
        }

        protected String Key 
        {
            get 
            {
                return key;
            }
        }

        protected Hashtable HelpNamespacePaths 
        {
            get 
            {
                return helpNamespacePaths;
            }
        }

	    /// <summary>
 	    /// Gets the Key of this definition.
        /// </summary>
        string IKeyedObject.Key 
        {
            get 
            {
                return Key;
            }
        }

	    /// <summary>
	    /// Only public properties whose declared type is exactly TType match; a base or derived
	    /// type throws ArgumentException, as does an unknown name.
	    /// </summary>
	    public virtual void SetProperty<TType>(string propertyName, object propertyValue) 
        {
            PropertyInfo propertyInfo = GetType().GetProperty(propertyName);
            if (propertyInfo != null && propertyInfo.PropertyType == typeof (TType) ) 
            {
                propertyInfo.SetValue(this, propertyValue, null);
            }
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.PropertyNotExists, propertyName));

        }

        /// <summary>
        /// Same exact-type rule as SetProperty; the cast cannot fail once the type check passes.
        /// </summary>
        public virtual TType GetProperty<TType>(string propertyName) 
        {
            PropertyInfo propertyInfo = GetType().GetProperty(propertyName);
            if (propertyInfo != null && propertyInfo.PropertyType == typeof (TType) ) 
            {
                return (TType) propertyInfo.GetValue(this, null);
            }
            else
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.PropertyNotExists, propertyName));
        }

		/// <summary>
		/// Removing before adding keeps each handler subscribed once, so attaching the same adapter
		/// twice does not raise events twice.
		/// </summary>
		public virtual void Attach(IHelpObjectAdapter itemToAttach) 
        {
			if (itemToAttach == null) 
            {
				return;
			}

			// Since the IHelpProvider has to be a singleton but there can be different or the same HOAs attached
			// it is necessary to remove the eventhandlers.
			itemToAttach.HelpControlEntered -= OnHelpControlEntered;
			itemToAttach.HelpControlEntered += OnHelpControlEntered;
			itemToAttach.HelpControlLeft -= OnHelpControlLeft;
			itemToAttach.HelpControlLeft += OnHelpControlLeft;
			itemToAttach.HelpRequested -= helpRequestedEvent;
			itemToAttach.HelpRequested += helpRequestedEvent;
		}

		/// <summary>
		/// Help support is terminated before unsubscribing, so any events it raises still reach
		/// this provider.
		/// </summary>
		public virtual void Detach(IHelpObjectAdapter itemToDetach) 
        {
			if (itemToDetach == null) 
            {
				return;
			}

			itemToDetach.TerminateHelpSupport();
			itemToDetach.HelpControlEntered -= OnHelpControlEntered;
			itemToDetach.HelpControlLeft -= OnHelpControlLeft;
			itemToDetach.HelpRequested -= helpRequestedEvent;
		}

 	    /// <summary>
 	    /// Gets the Help Object dictionary.
 	    /// </summary>
 	    public Hashtable HelpObjects 
        {
		    get 
            {
			    if (helpObjects == null) 
                {
				    helpObjects = new Hashtable();
			    }
			    return helpObjects;
		    }
	    }

        protected Stack<object> StackControlSender 
        {
		    get 
            {
                if (stackControlSender == null)
                    stackControlSender = new Stack<object>();

			    return stackControlSender;
		    }
	    }

        protected abstract object PlatformObject { get; }

 	    /// <summary>
 	    /// Returns the provider itself; overrides may supply a different view.
 	    /// </summary>
 	    public virtual IHelpProvider AsHelpProvider {
		    get {
			    return this;
		    }
	    }

        /// <summary>
        /// Always null here, so RemoveFromStack takes its first branch for every non-null sender.
        /// </summary>
        protected static object CurrentFocusControl
        {
            get
            {
                return null;
            }
        }



 	    /// <summary>
 	    /// Adds an help item to the help object adapter helper provider.
        /// </summary>
 	    /// <param name="helpItem">The Help item to bind.</param>
 	    /// <param name="helpInfo">The Help information containing the helpKey to bind.</param>
        /// <exception cref="ArgumentNullException">At least one argument is null.</exception>
        public virtual void Bind(object helpItem, IHelpInfo helpInfo) 
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(helpItem, "helpItem");
 		    Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(helpInfo, "helpInfo");

		    Bind(helpItem, helpInfo.Key);
	    }

 	    /// <summary>
 	    /// Destroys an help mapping to a help item.
 	    /// </summary>
	    /// <param name="helpItem">The help item to search for.</param>
        public abstract void Unbind(object helpItem);

	    public virtual bool IsBound(object helpItem) {
		    return HelpObjects.Contains(helpItem);
	    }

 	    /// <summary>
 	    /// Activates the platform help window to show a content for the given help id.
 	    /// </summary>
 	    /// <param name="helpItem">The help item on which this request was called.</param>
 	    /// <param name="helpNamespace">The help namespace to activate.</param>
 	    /// <param name="helpCommand">The infotype as ContextHelpCommand.</param>
 	    /// <param name="extendedInfo">The extended information as the given data object.</param>
	    public abstract void ShowHelp(object helpItem, string helpNamespace, ContextHelpCommand helpCommand, HelpProviderExtraInfo extendedInfo);

        /// <summary>
        /// Public and abstract so the cached helpRequestedEvent delegate can bind to it.
        /// </summary>
        public abstract void OnHelpRequested(object sender, ExtendedHelpEventArgs helpEventArgs);

 	    public virtual void ActivateContextHelp(object helpItem) 
        {
		    // A null item is only traced; no event is raised and nothing is thrown.
		    if (helpItem != null) 
            {
			    OnHelpRequested(helpItem, new ExtendedHelpEventArgs(HelpEventType.HelpRequest, helpItem));
		    }
		    else 
            {
				DatsTrace.Error(HelpNamespace.TraceCategory, "ERROR: HelpProviderBase.ActivateContextHelp: No valid helpItem!");
		    }
	    }

        /// <param name="helpItem">The help item to bind.</param>
        /// <param name="helpKey">The help key to bind.</param>
        public abstract void Bind(object helpItem, string helpKey);

        /// <summary>
        /// Returns false when no link is given; otherwise the link's own result.
        /// </summary>
        public virtual bool ExecuteHelpLink(IHelpObjectInfo helpObjectInfo , IHelpLink helpLink) 
        {
            if (helpLink != null) 
            {
				DatsTrace.Information(HelpNamespace.TraceCategory, "WinHelpProvider.ExecuteHelpLink: '{0}'.", helpLink.Key);
                return helpLink.Execute(helpObjectInfo);
            }
            else 
            {
				DatsTrace.Error(HelpNamespace.TraceCategory, "ERROR: WinHelpProvider.ExecuteHelpLink: no HelpLink was given!");
            }
            return false;
        }

        /// <summary>
        /// Pushes only unseen senders, so each control appears at most once on the stack.
        /// </summary>
        protected void AddToStack(object sender)
        {
            if (!this.StackControlSender.Contains(sender))
            {
                this.StackControlSender.Push(sender);
            }
        }

        /// <summary>
        /// Removes sender from anywhere in the stack while keeping the order of the entries above
        /// it.
        /// </summary>
        protected void RemoveFromStack(object sender)
        {
            if (CurrentFocusControl != sender)
            {
                DatsTrace.Write(Level.Verbose , 
                    HelpNamespace.TraceCategory, 
                    "RemoveFromStack: '{0}'.", sender);
                if (this.StackControlSender.Contains(sender))
                {
                    IList<object> removeObjects = new List<object>();
                    // Stack enumeration runs from top to bottom, so removeObjects collects the
                    // entries above sender, topmost first.
                    foreach (object obj in this.StackControlSender)
                    {
                        if (obj == sender)
                        {
                            break;
                        }
                        removeObjects.Add(obj);
                    }
                    if (removeObjects.Count > 0)
                    {
                        // Pops the entries above sender, then sender itself. Example: stack
                        // top-down C,B,A removing A gives removeObjects C,B; pops C, B, then A.
                        for (int i = 0; i < removeObjects.Count; i++)
                        {
                            this.stackControlSender.Pop();
                            if (this.stackControlSender.Peek() == sender)
                            {
                                this.stackControlSender.Pop();
                                break;
                            }
                        }
                        // Pushes back in reverse so the restored entries regain their original
                        // top-down order.
                        for (int i = removeObjects.Count - 1; i >= 0; i--)
                        {
                            this.stackControlSender.Push(removeObjects[i]);
                        }
                    }
                    else
                    {
                        // Sender is already on top, so a single pop removes it.
                        this.stackControlSender.Pop();
                        return;
                    }
                }
            }
            else
            {
                // Pops the top entry whatever it is, not necessarily sender.
                if (CurrentFocusControl == sender && this.StackControlSender.Count > 0)
                {
                    this.StackControlSender.Pop();
                }
            }
        }
	}
}
