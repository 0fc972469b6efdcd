namespace Torderel.Framework.Security
{
  /// <summary>
  /// Container for DUO access data.
  /// </summary>
  public sealed class HostServiceAccessData
  {
    /// <summary>
    /// Immutable; all values are fixed at construction.
    /// </summary>
    private readonly string consultantId;
    private readonly string password;
    private readonly char passwordCode;
    private readonly string userId;
    private readonly char idCode;

    /// <summary>
    /// Gets the consultant id.
    /// </summary>
    /// <value>The consultant id.</value>
    public string ConsultantId
    {
      get { return this.consultantId; }
    }
    /// <summary>
    /// Gets the pass word.
    /// </summary>
    /// <value>The pass word.</value>
    public string Password
    {
      get { return this.password; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HostServiceAccessData" /> is valid.
    /// </summary>
    /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
    public bool Valid
    {
      // Only a passwordCode of '0' counts as valid; every other character, including the default,
      // means invalid.
      get { return this.passwordCode == '0'; }
    }

    /// <summary>
    /// Gets the user id.
    /// </summary>
    /// <value>The user id.</value>
    public string UserId
    {
      get { return this.userId; }
    }

    /// <summary>
    /// Gets the code.
    /// </summary>
    /// <value>The code.</value>
    public char Code
    {
      // Returns idCode, not passwordCode, which is used only by Valid.
      get { return this.idCode; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HostServiceAccessData" /> class.
    /// </summary>
    /// <param name="consultantId">The consultant id.</param>
    /// <param name="password">The pass word.</param>
    /// <param name="passwordCode">The pass word code.</param>
    /// <param name="userId">The user id.</param>
    /// <param name="idCode">The id code.</param>
    public HostServiceAccessData(string consultantId, string password, char passwordCode, string userId, char idCode)
    {
      this.consultantId = consultantId;
      this.password = password;
      this.passwordCode = passwordCode;
      this.userId = userId;
      this.idCode = idCode;
    }
  }
}
