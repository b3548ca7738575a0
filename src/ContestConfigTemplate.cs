/*
 * Base type for contest configurations whose concrete subtype is chosen by which key from 4 to 7
 * appears in the stream. ReadAndCreate scans ahead from a checkpoint to pick the subtype, rewinds,
 * and reads the whole object into it. Each subtype keeps its own fields in a nested block under
 * its key. Write emits nothing here, so a subtype's output is only that block.
 */
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class ContestConfigTemplate : global::raksha.RakshaItem, global::raksha.DerivedRakshaItem
   {
  	  public ContestConfigTemplate():base()
	  {
	  }

	  public	ContestConfigTemplate(global::raksha.RakshaRoot root):base(root)
	  {
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
	  	switch(_key)
        {  
          case 4:
          {
          	_input.ReadObject(this);	
		  	break;
          }
          case 5:
          {
          	_input.ReadObject(this);	
		  	break;
          }
          case 6:
          {
          	_input.ReadObject(this);	
		  	break;
          }
          case 7:
          {
          	_input.ReadObject(this);	
		  	break;
          }

          default:
          {
          	_input.Skip();
          	break;
          }
      	}
  	 }


	 public static ContestConfigTemplate ReadAndCreate(global::raksha.ProtoInput _input)
	 {
		global::raksha.ProtoInput.CheckpointItem _item=_input.StartCheckPoint();
		ContestConfigTemplate _derived=null;
		// Scans headers until a subtype key appears or ReadFieldHeader returns 0, skipping any
		// other key; for example, headers 1 then 5 produce an AllianceWarConfig.
		while(_derived==null)
		{
			int _kind=_input.ReadFieldHeader();
			if(_kind==0)
			{
				break;
			}
			switch(_kind)
			{
		  		case 4:
		  		{
		  			_derived=new com.torvinex.wolf.config.PersonalTournamentConfig();
		  		 	break;
		  		}
		  		case 5:
		  		{
		  			_derived=new com.torvinex.wolf.config.AllianceWarConfig();
		  		 	break;
		  		}
		  		case 6:
		  		{
		  			_derived=new com.torvinex.wolf.config.KingdomLeagueConfig();
		  		 	break;
		  		}
		  		case 7:
		  		{
		  			_derived=new com.torvinex.wolf.config.EliteModeConfig();
		  		 	break;
		  		}
		  		default:
		  		{
		  			_input.Skip();
		  		 	break;
		  		}
			}
		}
		// With no key from 4 to 7 in the stream, a plain ContestConfigTemplate is created.
		if(_derived==null)
		{
			_derived=new com.torvinex.wolf.config.ContestConfigTemplate();
		}
		// Rewinding is needed because the scan consumed the fields; ReadObject then reads all of
		// them again into the chosen instance.
		_input.RestoreCheckpoint(_item);
		_input.ReadObject(_derived);
		return _derived;
	 }


	 public override void Write (global::raksha.ProtoOutput _output)
	 {
	 }		  

	}
}
