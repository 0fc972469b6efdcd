using Torderel.Framework.Collections;


namespace Torderel.Framework.PresentationModel
{
	/// <summary>
	/// Describes a binding of an UI independet <see cref="IPresentation"/> an UI dependent <see cref="IPresentationAdapter"/>. 
	/// </summary>
	/// <example>
	/// The following example shows how to bind the <i>Image</i> property of an <see cref="System.Windows.Forms.Control"/> to the <i>Image</i> property of <see cref="IPresentation"/>
	/// <code lang="C#">
	/// void control_Binding( object sender, CancelEventArgs e ) {
	///   IPresentationAdapter adapter = presentation.PresentationAdapters[0] as IPresentationAdapter;
	///
	///   IPresentationBinding binding = new PresentationBinding();
	///   binding.SmartPartAdapter = smartPartAdapter;
	///   binding.SmartPart = smartPart;
	///   binding.BoundObjectPropertyName = "Image";
	/// 
	///   smartPartAdapter.Bindings.Add( binding );
	/// }
	/// </code>
	/// </example>
	/// <seealso cref="PresentationBinding"/>
	public interface IPresentationBinding : IKeyedObject
	{
		/// <summary>
		/// Returns or sets an UI dependet <see cref="IPresentationAdapter"/>. 
		/// </summary>
		/// <value>PresentationAdapter</value>
		IPresentationAdapter PresentationAdapter { get; set; }

		/// <summary>
		/// Returns or sets an UI independet <see cref="IPresentation"/>. 
		/// </summary>
		/// <value>Presentation</value>
		IPresentation Presentation { get; set; }

		/// <summary>
		/// Returns or sets the name of the property of the <see cref="IPresentation"/>, which information is to present.
		/// </summary>
		/// <value>Property-name</value>
		string BoundObjectPropertyName { get; set; }

		/// <summary>
		/// Returns or sets the binding source of the binding.
		/// </summary>
		/// <value>BoundObject</value>
		object BoundObject { get; set; }

		/// <summary>
		/// Performs all upated, which are necessary to align between <see cref="IPresentation"/> and the UI control
		/// represented by <see cref="PresentationAdapter"/>.
		/// </summary>
		void Bind();

		/// <summary>
		/// Separates the binding.
		/// </summary>
		void Unbind();
	}
}
