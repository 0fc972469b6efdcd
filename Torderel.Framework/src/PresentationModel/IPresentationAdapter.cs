using Torderel.Framework.Collections;

namespace Torderel.Framework.PresentationModel
{
	/// <summary>
	/// This interface describes an adapter that binds a <see cref="IPresentation"/> to a certain UI technology. 
	/// The actual implementation knows how to deal with the control platform.
	/// </summary>
	public interface IPresentationAdapter : IKeyedObject
	{
		/// <summary>
		/// Returns or sets the <see cref="IPresentation"/> that acts as source of the binding.
		/// </summary>
		/// <value>Presentation</value>
		IPresentation Presentation { get; set; }

		/// <summary>
		/// Returns or sets the control 
		/// that the <see cref="IPresentation"/> should be bound to.
		/// </summary>
		/// <value>Platform control</value>
		object Element { get; set; }

		/// <summary>
		/// Binds <see cref="Presentation">Presentation's</see> properties to the UI control properties.
		/// </summary>
		void Bind();

		/// <summary>
		/// Unbinds the data binding between the <see cref="Presentation">Presentation</see> and the UI control.
		/// </summary>
		void Unbind();
	}
}
