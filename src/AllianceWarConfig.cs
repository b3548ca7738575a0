using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Alliance war contest; its (empty) block is nested under key 5 of the contest record, so that
  /// ContestConfigTemplate.ReadAndCreate makes this type again.
  /// </summary>
  public class AllianceWarConfig: ContestConfigTemplate 
  {
    private bool _rwself;

    public override void Write(ProtoOutput _output)
    {
      if (this._rwself)
        return;
      base.Write(_output);
      this._rwself = true;
      _output.Write(5, this);
      this._rwself = false;
    }
  }
}
