/*
 * Extends EntityTemplate with an id, an offensive power, a combiner reference and a star count,
 * and keeps the inherited fields in a nested block under key 2. The _wbase flag switches ReadKey
 * and Write between this class's keys and the base class's; while it is true, every key and every
 * write goes to EntityTemplate. The combiner property resolves combiner_id to a CombinerIdentity
 * through the GameConfig database and caches it.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class CombinerLevelTemplate : EntityTemplate
   {
	  private CombinerIdentity _combiner;
	  /// <summary>
	  /// True only while the nested base block under key 2 is being read or written.
	  /// </summary>
	  private bool _wbase;

	  public global::System.String id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute(0)]
	  public global::System.Int32 offensivePower=0;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String combiner_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute(0)]
	  public global::System.Int32 stars=0;

  	  public CombinerLevelTemplate():base()
	  {
		  _combiner=null;
	  }

	  public	CombinerLevelTemplate(global::raksha.RakshaRoot root):base(root)
	  {
		  _combiner=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public CombinerIdentity combiner{
	  		get{
				if(_IsPropertyDirty(_combiner,combiner_id)==true)
				{
					_combiner=GetDb<GameConfig>().GetCombinerIdentityById(combiner_id);
				}
				return _combiner;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_wbase==true)
		{
		   	base.ReadKey(_key,_input);	
	  }
	  else
	  {
	  	switch(_key)
        {  

          case 1:
          {
          	id=_input.ReadString();	
          	break;
          }
          case 2:
          {
		  	// Setting the flag before ReadObject(this) sends each key of the nested block to
		  	// base.ReadKey; resetting it afterwards returns later keys 3 to 5 to this switch.
		  	_wbase=true;

 			_input.ReadObject(this);
		  	_wbase=false;
          	break;
          }
          case 3:
          {
          	offensivePower=_input.ReadIntZ();	
          	break;
          }
          case 4:
          {
          	combiner_id=_input.ReadString();	
          	break;
          }
          case 5:
          {
          	stars=_input.ReadIntZ();	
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

	    if(_wbase==true)
	    {
		 base.Write(_output);
	 	}
	 	else
	 	{
		 _output.Write(1,id);

		 // Order on the stream is id, then the base block as key 2, then this class's fields;
		 // Write(2,this) re-enters Write with the flag set, so only base.Write runs inside the
		 // block.
		 _wbase=true;

		 _output.Write(2,this);
		 _wbase=false;

         if(offensivePower!=0)
         {
         	_output.WriteZ(3,offensivePower);
		 }
		 	if(string.IsNullOrEmpty(combiner_id)==false)
		 	{
       		_output.Write(4,combiner_id);
 			}
	 		if(stars!=0)
	 		{
       			_output.WriteZ(5,stars);
 			}

	 	}
	 }		  

	}
}
