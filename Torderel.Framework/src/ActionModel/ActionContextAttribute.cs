namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// Apply to classes which need to be declared as an action context. It allows to enrich
    /// the class with some predefined members such as current ActiveViews etc.
    /// </summary>
    /// <example>
    /// Use
    /// <code>
    /// [ActionContext(Keys.Messaging, Keys.ActionContextLevels.Core, Hierarchy = 3)]
    /// public class MessagingPage : ...
    /// </code>
    /// to mark a class as an action context of kind <b>MessagingPage</b>.
    /// Note that <i>ActiveMessagingPage</i> and <i>MessagingPageAvailable</i> will then be available
    /// in the action manager so actions with conditions depending on such states can be declared.
    /// </p>
    /// <p>
    /// Use
    /// <code>
    /// [ActionContext("Mail", Keys.ActionContextLevels.Core, Hierarchy = 3)]
    /// public class MailPage : ...
    /// </code>
    /// to mark a class as an action context of kind <b>Mail</b>.
    /// Note that <i>ActiveMail</i> and <i>MailAvailable</i> will then be available
    /// in the action manager so actions with conditions depending on such states can be declared.
    /// </example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActionContextAttribute : Attribute
    {
        /// <summary>
        /// This stays null when the one-argument constructor is used; only the two-argument
        /// constructor sets an individual key.
        /// </summary>
        private readonly string key;
        private readonly string actionContextLevelKey;

        /// <summary>
        /// Defaults to false, so by default no more than one action context of the same kind should
        /// be alive at once.
        /// </summary>
        private bool allowMultipleActive;
        /// <summary>
        /// Defaults to 0, which is lower than any hierarchy value set on the attribute, such as 1
        /// or 3 in the examples.
        /// </summary>
        private int hierarchy;

        /// <summary>
        /// Constructs an action context attribute employing contextKey as both the action context
        /// and the management location for the action context. Used when the action context and the
        /// action management are on the same level.
        /// </summary>
        /// <param name="actionContextLevelKey">Key of the level where the action context is managed along with the action context itself.</param>
        public ActionContextAttribute(string actionContextLevelKey)
            : this()
        {
            // Only the level key is set here, so Key returns null for contexts declared this way.
            this.actionContextLevelKey = actionContextLevelKey;
        }

        /// <summary>
        /// Constructs an action context attribute employing contextKey as both the action context
        /// and the management location for the action context. Used when the action context and the
        /// action management are on different levels. Allows to assign an individual key for the action context.
        /// </summary>
        /// <param name="key">The action context's key identifying a specific action context.</param>
        /// <param name="actionContextLevelKey">Key of the level where the action context is managed along with the action context itself.</param>
        public ActionContextAttribute(string key, string actionContextLevelKey)
            : this()
        {
            this.key = key;
            this.actionContextLevelKey = actionContextLevelKey;
        }

        /// <summary>
        /// Both public constructors chain here; it sets nothing, and the field defaults of false
        /// and 0 apply.
        /// </summary>
        private ActionContextAttribute()
        {
        }

        /// <summary>
        /// Returns the level key of the location where the action context should be managed.
        /// </summary>
        public string ActionContextLevelKey
        {
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.actionContextLevelKey; }
        }

        /// <summary>
        /// Indicates if more than one action context of the same kind can exist alive at once,
        /// default is <i>false</i> indicating that no more than one action context of the same
        /// kind should exist alive at a time.
        /// </summary>
        /// <example>
        /// You should use <i>false</i> for <b>MessagingPage</b>, since there may be no more than
        /// one messaging page alive at a time.
        /// </p>
        /// <p>
        /// You should use <i>true</i> for <b>MailPage</b>, since there may more than
        /// one mail page alive at a time.
        /// </example>
        public bool AllowMultipleActive
        {
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.allowMultipleActive; }
            [DebuggerStepThrough]
            [DebuggerHidden]
            set { this.allowMultipleActive = value; }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            // This is null unless the two-argument constructor supplied a key.
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.key; }
        }

        /// <summary>
        /// Returns or sets the hierarchy value. Action context hierarchy defines the relationship of
        /// one to another in the case that more than one action context of different kind are alive
        /// at the same time and, consequently, a decision must be made about which active action
        /// context is evaluated for a given action condition.
        /// </summary>
        /// <example>
        /// You should use the hierarchy value of <i>3</i> for <b>MailPage</b>, since a mail is the most
        /// specific understanding of a message. While for instance a task being a type of messages
        /// can be understood as more specific than a message it never is as specific as a mail.
        /// So a mail must hold the top position in the hierarchy.
        /// </p>
        /// <p>
        /// You should use the hierarchy value of <i>1</i> for <b>MessagingPage</b>, since e.g. a task is
        /// something more specific than a message. But a mail is defintively identified as more specific
        /// than a message. So a message will have a lower hierarchy than a mail.
        /// </p>
        /// <p>
        /// Use a value indicating the highst grade of specialisation of an action context in its hirarchy.
        /// </example>
        public int Hierarchy
        {
            // When contexts of different kinds are alive at once, the higher value is the more
            // specific one. For example, a context at 3 ranks above one at 1.
            [DebuggerStepThrough]
            [DebuggerHidden]
            get { return this.hierarchy; }
            [DebuggerStepThrough]
            [DebuggerHidden]
            set { this.hierarchy = value; }
        }
    }
}
