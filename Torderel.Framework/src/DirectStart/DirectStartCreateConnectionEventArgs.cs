namespace Torderel.Framework.DirectStart
{
	/// <summary>
	/// Provides data for the <see cref="IDirectStart.CreateDirectStartConnection"/> event.
	/// </summary>
	public class DirectStartCreateConnectionEventArgs 
		: System.EventArgs
	{
		/// <summary>
		/// Both fields are plain mutable state, so an event handler may replace the client info or
		/// classifier before the raiser reads them back.
		/// </summary>
		private ClientInfo clientInfo;
		private DirectStartClassifier classifier;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="DirectStartCreateConnectionEventArgs"/> class.
		/// </summary>
		/// <param name="clientInfo">Backchannel info for the client.</param>
		/// <param name="classifier">The classifier to locate the server.</param>
		public DirectStartCreateConnectionEventArgs(ClientInfo clientInfo, DirectStartClassifier classifier)
		{
			this.clientInfo = clientInfo;
			this.classifier = classifier;
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="DirectStartCreateConnectionEventArgs"/> class to have an already instantiated DirectStartClient.
		/// </summary>
		/// <param name="clientInfo">Backchannel info for the client.</param>
		/// <param name="classifier">The classifier to locate the server.</param>
		/// <param name="directStartClient">An already instantiated DirectStartClient.</param>
		public DirectStartCreateConnectionEventArgs(ClientInfo clientInfo, DirectStartClassifier classifier, IDirectStartClient directStartClient) : this(clientInfo, classifier)
		{
			// This overload leaves DirectStartClient set to the given instance; the two-argument
			// constructor leaves it null for a handler to fill in.
			this.DirectStartClient = directStartClient;
		}

		/// <summary>
		/// Gets or sets clientInfo param.
		/// </summary>
		/// <value>
		/// Backchannel info for the client.
		/// </value>
		public ClientInfo ClientInfo
		{
			get { return clientInfo; }
			set { clientInfo = value; }
		}

		/// <summary>
		/// Gets or sets the classifier.
		/// </summary>
		/// <value>The classifier.</value>
		public DirectStartClassifier Classifier
		{
			get { return classifier; }
			set { classifier = value; }
		}

		/// <summary>
		/// Gets or sets the DirectStartClient.
		/// </summary>
		/// <value>The DirectStartClient.</value>
		public IDirectStartClient DirectStartClient
		{
			// Left null unless the three-argument constructor is used or a handler assigns it.
			get;
			set;
		}
	}
}
