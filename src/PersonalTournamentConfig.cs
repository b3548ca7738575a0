/*
 * A ContestConfigTemplate subtype selected by key 4 that stores a scoring fight count and the ids
 * of two UnityAsset dialogs. Its fields live in a nested block under key 4, and the _rwself flag
 * decides whether a key belongs to the outer level or to that block. The leaderboardDialog and
 * finishedDialog properties each resolve their id through GetUnityAssetById and cache the result.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class PersonalTournamentConfig : ContestConfigTemplate
   {
	  /// <summary>
	  /// Caches for the two dialog properties; both constructors reset them to null.
	  /// </summary>
	  private UnityAsset _leaderboardDialog;
	  private UnityAsset _finishedDialog;
	  private bool _rwself;

	  [global::System.ComponentModel.DefaultValueAttribute(0)]
	  public global::System.Int32 fightsForScoring=0;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String leaderboardDialog_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String finishedDialog_id=string.Empty;

  	  public PersonalTournamentConfig():base()
	  {
		  _leaderboardDialog=null;
		  _finishedDialog=null;
	  }

	  public	PersonalTournamentConfig(global::raksha.RakshaRoot root):base(root)
	  {
		  _leaderboardDialog=null;
		  _finishedDialog=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset leaderboardDialog{
	  		get{
				if(_IsPropertyDirty(_leaderboardDialog,leaderboardDialog_id)==true)
				{
					_leaderboardDialog=GetDb<GameConfig>().GetUnityAssetById(leaderboardDialog_id);
				}
				return _leaderboardDialog;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset finishedDialog{
	  		get{
				if(_IsPropertyDirty(_finishedDialog,finishedDialog_id)==true)
				{
					_finishedDialog=GetDb<GameConfig>().GetUnityAssetById(finishedDialog_id);
				}
				return _finishedDialog;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_rwself==false)
		{
		  // At the outer level, key 4 is the nested block; inside it, with the flag set, key 4 is
		  // leaderboardDialog_id instead, so the same number means different things depending on
		  // depth.
		  if(_key==4)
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

          case 3:
          {
          	fightsForScoring=_input.ReadIntZ();	
          	break;
          }
          case 4:
          {
          	leaderboardDialog_id=_input.ReadString();	
          	break;
          }
          case 5:
          {
          	finishedDialog_id=_input.ReadString();	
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
		 // base.Write emits nothing, so the block under key 4 is the whole output.
		 base.Write(_output);
		 _rwself=true;

		 _output.Write(4,this);
		 _rwself=false;
	 	}
	 	else
	 	{
	 		// Example: fightsForScoring 0 with both ids empty writes an empty block under key 4,
	 		// which ReadAndCreate still recognises as this subtype.
	 		if(fightsForScoring!=0)
	 		{
       			_output.WriteZ(3,fightsForScoring);
 			}
		 	if(string.IsNullOrEmpty(leaderboardDialog_id)==false)
		 	{
       		_output.Write(4,leaderboardDialog_id);
 			}
	 		if(string.IsNullOrEmpty(finishedDialog_id)==false)
	 		{
       			_output.Write(5,finishedDialog_id);
 			}

	 	}
	 }		  

	}
}
