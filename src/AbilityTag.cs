namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Stored as its uint value; no member is named yet.
  /// </summary>
  public enum AbilityTag
  {
  }
}
