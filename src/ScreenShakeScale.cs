namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Stored as its uint value; the zero member is the default of fields with no initializer.
  /// </summary>
  public enum ScreenShakeScale
  {
    NoScreenShake,
  }
}
