/*
 * A ContestConfigTemplate subtype selected by key 6 that holds one id naming a ContestTemplate in
 * its nested block. At the outer level, the _rwself flag sends key 6 to the nested read and every
 * other key to ContestConfigTemplate.ReadKey. Inside the block, key 1 is allianceWarConfig_id.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class KingdomLeagueConfig : ContestConfigTemplate
   {
	  private ContestTemplate _allianceWarConfig;
	  private bool _rwself;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String allianceWarConfig_id=string.Empty;

  	  public KingdomLeagueConfig():base()
	  {
		  _allianceWarConfig=null;
	  }

	  public	KingdomLeagueConfig(global::raksha.RakshaRoot root):base(root)
	  {
		  _allianceWarConfig=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public ContestTemplate allianceWarConfig{
	  		get{
				if(_IsPropertyDirty(_allianceWarConfig,allianceWarConfig_id)==true)
				{
					// The lookup uses GetContestById, so the id names a ContestTemplate entry in
					// GameConfig.
					_allianceWarConfig=GetDb<GameConfig>().GetContestById(allianceWarConfig_id);
				}
				return _allianceWarConfig;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_rwself==false)
		{
		  if(_key==6)
		  {
		  	_rwself=true;

 			_input.ReadObject(this);
		  	_rwself=false;
 		  }
		  else	
		  {
		   	base.ReadKey(_key,_input);	
		  }
	  }
	  else
	  {
	  	switch(_key)
        {  

          case 1:
          {
          	allianceWarConfig_id=_input.ReadString();	
          	break;
          }

          default:
          {
          	_input.Skip();
          	break;
          }
      	}
      }
  	 }

	 public override void Write (global::raksha.ProtoOutput _output)
	 {

	    if(_rwself==false)
	    {
		 // base.Write emits nothing, so the outer message is just key 6 wrapping this block.
		 base.Write(_output);
		 _rwself=true;

		 _output.Write(6,this);
		 _rwself=false;
	 	}
	 	else
	 	{
	 		if(string.IsNullOrEmpty(allianceWarConfig_id)==false)
	 		{
       			_output.Write(1,allianceWarConfig_id);
 			}

	 	}
	 }		  

	}
}
