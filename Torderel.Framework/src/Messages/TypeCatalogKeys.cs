#region Using

using System;
using System.Linq;

#endregion // Using

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// Common used entries for code in the <see cref="Torderel.Framework.PresentationModel.TypeCatalog"/>.
	/// </summary>
    /// <remarks>
    /// Use these entries from the catalog of your loaded configuration: Torderel.Framework.Configuration.TypeCatalog.<br/>
    /// The respective catalog has been added to your framework when loading Torderel.Framework.Messages.Services.MainModule
    /// </remarks>
	public static class TypeCatalogKeys
	{
		/// <summary>
		/// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.XmlMessageProvider"/>.
		/// </summary>
		public const string XmlMessageProvider = "Torderel.Framework.Messages.XmlMessageProvider";

        /// <summary>
        /// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.DatabaseMessageProvider"/>.
        /// </summary>
        public const string DatabaseMessageProvider = "Torderel.Framework.Messages.DatabaseMessageProvider";

		/// <summary>
		/// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.ResourceMessageProvider"/>.
		/// </summary>
		public const string ResourceMessageProvider = "Torderel.Framework.Messages.ResourceMessageProvider";

		/// <summary>
		/// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.ListMessageListener"/>.
		/// </summary>
		public const string ListMessageListener = "Torderel.Framework.Messages.ListMessageListener";

        /// <summary>
        /// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.ModalListMessageListener"/>.
        /// </summary>
        public const string ModalListMessageListener = "Torderel.Framework.Messages.ModalListMessageListener";

		/// <summary>
		/// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.ModalMessageListener"/>.
		/// </summary>
		public const string ModalMessageListener = "Torderel.Framework.Messages.ModalMessageListener";

		/// <summary>
		/// <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Messages.SimpleModalMessageListener"/>.
		/// </summary>
		public const string SimpleModalMessageListener = "Torderel.Framework.Messages.SimpleModalMessageListener";

		/// <summary>
		/// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.MessageListView"/>.
		/// </summary>
		public const string MessageListView = "Torderel.Framework.Windows.Controls.MessageListView";

        /// <summary>
        /// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.MessageListViewWorkItem"/>.
        /// </summary>
        public const string MessageListViewWorkItem = "Torderel.Framework.MicroParts.MessageListView.MessageListViewWorkItem";

        /// <summary>
        /// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.MessageListView"/>.
        /// </summary>
        [Obsolete("No longer supported.")]
        public const string ErrorAndHintMessageListView = "Torderel.Framework.Windows.Controls.ErrorAndHintMessageListView";

        /// <summary>
        /// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.SingleMessageView"/>.
        /// </summary>
        public const string SingleMessageView = "Torderel.Framework.Windows.Controls.SingleMessageView";

        /// <summary>
        /// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.MultiMessageView"/>.
        /// </summary>
        [Obsolete("Use MulitMessageView instead.")]
        public const string MultiMessageView2 = "Torderel.Framework.Windows.Controls.MultiMessageView";

        /// <summary>
        /// Windows-Plugin <see cref="System.Type.AssemblyQualifiedName"/> of the <see cref="Torderel.Framework.Windows.Controls.MultiMessageView"/>.
        /// </summary>
        public const string MultiMessageView = "Torderel.Framework.Windows.Controls.MultiMessageView";

        /// <summary>
        /// <see cref="Torderel.Framework.Collections.DependencyObjectCollection"/> ref of the <see cref="Torderel.Framework.Windows.Controls.ControlsPlugIn"/>.
        /// </summary>
        public const string ControlsPlugInRef = "Torderel.Framework.Windows.Controls";
	}
}
