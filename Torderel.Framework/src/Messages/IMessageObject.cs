using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// A message object.    
    /// </summary>
    public interface IMessageObject : ICloneable, IKeyedObject
    {
        /// <summary>
        /// Gets the ID of the message.
        /// </summary>
        /// <value>The ID of the message.</value>
        string MessageId { get; }

        /// <summary>
        /// Gets or sets the message identification - not used for framework messages.
        /// </summary>
        string Identification { get; set; }

        /// <summary>
        /// Gets or sets the message title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets the message title with replaced parameters.
        /// </summary>
        string TitleWithReplacedParameters { get; }

        /// <summary>
        /// Gets or sets the message long text.
        /// </summary>
        /// <value>The text.</value>
        string Text { get; set; }

        /// <summary>
        /// Gets the text with replaced parameters.
        /// </summary>
        /// <value>The text with replaced parameters.</value>
        string TextWithReplacedParameters { get; }

        /// <summary>
        /// Gets or sets the formatted text.  
        /// </summary>
        /// <value>The formatted text.</value>
        string FormattedText { get; set; }

        /// <summary>
        /// Gets the formatted text with replaced parameters.  
        /// </summary>
        /// <value>The formatted text with replaced parameters.</value>
        string FormattedTextWithReplacedParameters { get; }

        /// <summary>
        /// Gets or sets the help key.
        /// </summary>
        string HelpKey { get; set; }

        /// <summary>
        /// Gets or sets the severity of the message. If not set the next closest known basic severity is used (<see cref="KnownMessageSeverities"/>).  
        /// </summary>
        /// <value>The severity of the message.</value>
        string Severity { get; set; }

        /// <summary>
        /// Gets the available answers for the message. Will be added as standard message answer configuration (<see cref="MessageAnswers"/>).  
        /// </summary>
        /// <remarks>
        /// If no answers are set initially the answers are set as framework standard answers: <see cref="MessageAnswerSet.Ok" />.
        /// </remarks>
        /// <seealso cref="Messages.MessageAnswers.Ok" />
        [NotNull]
        ICollection<string> Answers { get; }

        /// <summary>
        /// Gets a list of all context sensitive links to display additial context sensitive information used by the help system. (<see cref="IHelpLink"/>).   
        /// </summary>
        IDictionary<string, IHelpLink> Links { get; }

        /// <summary>
        /// Gets or sets the default answer.  
        /// </summary>
        /// <remarks>
        /// If not set, the first item from the answers collection is used. 
        /// </remarks>
        string DefaultAnswer { get; set; }

        /// <summary>
        /// Gets or sets the version of the message.    
        /// </summary>
        /// <value>The version.</value>
        string Version { get; set; }

        /// <summary>
        /// Gets or sets the category of the message.
        /// </summary>
        string Category { get; set; }

        /// <summary>
        /// Gets a collection of additional data to the message.
        /// </summary>
        [NotNull]
        IDictionary<string, object> AdditionalData { get; }

        /// <summary>
        /// Gets or sets the details text. Append the details text to the IMessageObject.Text property in future.    
        /// </summary>
        /// <value>The text.</value>
        [Obsolete("Append to IMessageObject.Text instead")]
        string Details { get; set; }

        /// <summary>
        /// Gets the details text with replaced parameters.  Use IMessageObject.TextWithReplacedParameters in future.
        /// </summary>
        /// <value>The text with replaced parameters.</value>
        [Obsolete("Use IMessageObject.TextWithReplacedParameters instead")]
        string DetailsWithReplacedParameters { get; }

        /// <summary>
        /// Gets or sets an object which was related to the message (i.e. used for checking rules), only used for presentation of messages without any message provider.
        /// This takes precedence over <see cref="Context" />. No longer supported - if possible use message listeners which are able to use <see cref="IMessageObject.Links" /> as design time message information.    
        /// </summary>
        /// <value>The related object.</value>
        [Obsolete("Use IMessageObject.Links or IMessageObject.Context instead")]
        object RelatedObject { get; set; }

        /// <summary>
        /// Gets or sets an object which was related to the message (i.e. used for checking rules), only used for presentation of messages without any message provider. <see cref="IMessageObject.Links" /> takes precedence.    
        /// </summary>
        object Context { get; set; }

        /// <summary>
        /// Gets or sets an image which displays the severity of the message.    
        /// </summary>
        /// <value>The image.</value>
        Image Image { get; set; }

        /// <summary>
        /// Gets or sets a largex image which displays the severity of the message.
        /// </summary>
        /// <value>The large image.</value>
        Image ImageLarge { get; set; }

        /// <summary>
        /// Gets or sets a resource key ref of the message - identifies the resource set used to localize this message.  
        /// </summary>
        /// <value>The resourse key ref.</value>
        string ResourceKeyRef { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this message is initially turned off or hidden by default.  
        /// </summary>
        bool HiddenByDefault { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this message can be turned off. A message can be initially turned off (<see cref="IMessageObject.HiddenByDefault"/>)  
        /// </summary>
        bool CanBeTurnedOff { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this message is turned off by user or not.    
        /// </summary>
        bool IsTurnedOff { get; set; }

        /// <summary>
        /// Gets or sets the state of this message.   
        /// </summary>
        MessageState MessageState { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to hide duplicates of this message if messages were added to a message collection with duplicates hidden.  
        /// </summary>
        bool HideDuplicates { get; set; }

        /// <summary>
        /// Gets a collection of sub messages.
        /// </summary>
        [NotNull]
        IMessageCollection Messages { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this message supports a message state.
        /// </summary>        
        bool SupportsMessageState { get; set; }

        /// <summary>
        /// Sets the title params.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        void SetTitleParams(params object[] parameters);

        /// <summary>
        /// Sets the text params.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        void SetTextParams(params object[] parameters);

        /// <summary>
        /// Sets the details params. This should be included in SetTextParams.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        [Obsolete("Include in SetTextParams instead")]
        void SetDetailParams(params object[] parameters);

        /// <summary>
        /// Sets the severity.
        /// </summary>
        /// <param name="messageSeverity">The message severity.</param>
        void SetSeverity(MessageSeverity messageSeverity);

        /// <summary>
        /// Sets the answers.
        /// </summary>
        /// <param name="answerSet">The answer set.</param>
        void SetAnswers(MessageAnswerSet answerSet);

        /// <summary>
        /// Replaces tokens within the message title and text with received values.
        /// </summary>
        /// <param name="tokenReplacer">TokenReplacer, which resolves token names.</param>
        /// <param name="tokenProviderContext">Context, which will be passed to TokenReplacer.TokenProvider delegate.</param>
        void ReplaceTokens([NotNull] ITokenReplacer tokenReplacer, object tokenProviderContext);

        /// <summary>
        /// Sets a new instance key. Available for non framework based message objects.
        /// </summary>
        /// <param name="newInstanceKey">The new instance key.</param>
        void SetInstanceKey(string newInstanceKey);
    }
}
