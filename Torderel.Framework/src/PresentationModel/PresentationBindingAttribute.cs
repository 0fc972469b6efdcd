using System;

namespace Torderel.Framework.PresentationModel
{
  /// <summary>
  ///   Property attribute that allows to assign CommandBar presentation properties to business object properties. With the property name it is possible to
  ///   change properties this are bind to the business object.
  ///   <para>
  ///     <example>
  ///       <code>
  ///         [PresentationBinding("Authorization",
  ///         Image = "IconProperty", Text = "NameProperty", Hint = "DescriprionProperty")]
  ///         public ResourcePermission Permission { get; set; }
  ///       </code>
  ///     </example>
  ///   </para>
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
  public sealed class PresentationBindingAttribute : Attribute
  {
    /// <summary>
    /// Set only by the constructor; AllowMultiple lets one property carry a separate binding for
    /// each presentation key.
    /// </summary>
    private readonly string presentationKey;
    /// <summary>
    /// These hold property names resolved by the binding consumer, not values; a null name means
    /// that aspect is not bound.
    /// </summary>
    private string imagePropertyName;
    private string largeImagePropertyName;
    private string textPropertyName;
    private string hintPropertyName;
    private string visiblePropertyName;

    /// <summary>
    ///   Initializes a new instance of the <see cref="PresentationBindingAttribute" /> class.
    /// </summary>
    /// <param name="presentationKey">Key that identifies the presentation this property is attached to.</param>
    public PresentationBindingAttribute(string presentationKey)
    {
      this.presentationKey = presentationKey;
    }

    /// <summary>
    ///   Gets the presentation key that identifies the presentation this property is attached to.
    /// </summary>
    public string PresentationKey
    {
      get { return presentationKey; }
    }

    /// <summary>
    ///   Gets or sets the name of the object property wich returns the image/icon to bind.
    /// </summary>
    public string Image
    {
      get { return imagePropertyName; }
      set { imagePropertyName = value; }
    }

    /// <summary>
    ///   Gets or sets the name of the object property wich returns the larger image/icon to bind.
    /// </summary>
    public string LargeImage
    {
      get { return largeImagePropertyName; }
      set { largeImagePropertyName = value; }
    }

    /// <summary>
    ///   Gets or sets the name of the object property wich returns text or name to bind.
    /// </summary>
    public string Text
    {
      get { return textPropertyName; }
      set { textPropertyName = value; }
    }

    /// <summary>
    ///   Gets or sets the name of the object property wich returns the hint to bind.
    /// </summary>
    public string Hint
    {
      get { return hintPropertyName; }
      set { hintPropertyName = value; }
    }

    /// <summary>
    ///   Gets or sets the name of the object property wich returns the visible state on type bool to bind.
    /// </summary>
    public string Visible
    {
      get { return visiblePropertyName; }
      set { visiblePropertyName = value; }
    }
  }
}
