/*
 * Stores an activation duration and a list of Resource costs and moves them through a keyed
 * stream. ReadKey fills keys 1 and 2 and skips every other key, and Write emits the same two keys.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class CombinerActivationTemplate : global::raksha.RakshaItem
   {
	  [global::System.ComponentModel.DefaultValueAttribute(0u)]
	  public global::System.UInt32 durationInSeconds=0u;

	  public global::com.torvinex.wolf.config.Resource[] costs=new global::com.torvinex.wolf.config.Resource[0];

  	  public CombinerActivationTemplate():base()
	  {
	  }

	  public	CombinerActivationTemplate(global::raksha.RakshaRoot root):base(root)
	  {
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
	  	switch(_key)
        {  

          case 1:
          {
          	durationInSeconds=_input.ReadUint();	
          	break;
          }
          case 2:
          {
			costs=(global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource));
		  	break;
          }

          default:
          {
          	_input.Skip();
          	break;
          }
      	}
  	 }

	 public override void Write (global::raksha.ProtoOutput _output)
	 {
	 	// A zero duration is not written; a reader then keeps the initial 0u, so the value still
	 	// round-trips.
	 	if(durationInSeconds!=0u)
	 	{
       		_output.Write(1,durationInSeconds);
 		}
		 // Costs are written whenever the array exists, even when it has no elements.
		 if(costs!=null)
     	 {
 				_output.Write(2,costs);
 		 }

	 }		  

	}
}
