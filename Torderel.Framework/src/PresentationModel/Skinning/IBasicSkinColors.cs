namespace Torderel.Framework.PresentationModel.Skinning
{
  using System.Drawing;

  /// <summary>
  /// Colors that are necessary for applying the standard System skin, which is used if no custom skin is defined.
  /// </summary>
  public interface IBasicSkinColors
  {
    /// <summary>
    /// Gets the BackColorDark.
    /// </summary>
    /// <value>The BackColorDark.</value>
    Color BackColorDark
    {
      // Color is a value type, so none of these getters can return null. The contract has no
      // setters, so consumers cannot change these colours through it.
      get;
    }

    /// <summary>
    /// Gets the BackColorLight.
    /// </summary>
    /// <value>The BackColorLight.</value>
    Color BackColorLight
    {
      get;
    }

    /// <summary>
    /// Gets the BackColorMiddle.
    /// </summary>
    /// <value>The BackColorMiddle.</value>
    Color BackColorMiddle
    {
      get;
    }

    /// <summary>
    /// Gets the TextColorDark.
    /// </summary>
    /// <value>The TextColorDark.</value>
    Color TextColorDark
    {
      get;
    }

    /// <summary>
    /// Gets the TextColorLight.
    /// </summary>
    /// <value>The TextColorLight.</value>
    Color TextColorLight
    {
      get;
    }

    /// <summary>
    /// Gets the BorderColorDark.
    /// </summary>
    /// <value>The BorderColorDark.</value>
    Color BorderColorDark
    {
      get;
    }

    /// <summary>
    /// Gets the BorderColorLight.
    /// </summary>
    /// <value>The BorderColorLight.</value>
    Color BorderColorLight
    {
      get;
    }

    /// <summary>
    /// Gets the SelectedColorDark.
    /// </summary>
    /// <value>The SelectedColorDark.</value>
    Color SelectedColorDark
    {
      // The selected and mouse-over colours come in the same Dark/Light pairs as the background,
      // text and border colours above. Every getter here must give a usable value, because this is
      // the colour set for the standard System skin used when no custom skin is defined.
      get;
    }

    /// <summary>
    /// Gets the SelectedColorLight.
    /// </summary>
    /// <value>The SelectedColorLight.</value>
    Color SelectedColorLight
    {
      get;
    }

    /// <summary>
    /// Gets the MouseOverColorDark.
    /// </summary>
    /// <value>The MouseOverColorDark.</value>
    Color MouseOverColorDark
    {
      get;
    }

    /// <summary>
    /// Gets the MouseOverColorLight.
    /// </summary>
    /// <value>The MouseOverColorLight.</value>
    Color MouseOverColorLight
    {
      get;
    }
  }
}
