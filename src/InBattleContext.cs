/*
 * Adds a battle stage and a dragging-deploy state to ClientContext, stored as a nested block under
 * key 5 that follows the base fields. The _rwself flag routes ReadKey and Write. When it is false,
 * the outer level is handled and key 5 opens the block. When it is true, keys 1 and 2 inside the
 * block are handled.
 */
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class InBattleContext : ClientContext
   {
	  private bool _rwself;

	  [global::System.ComponentModel.DefaultValueAttribute(global::com.torvinex.wolf.config.BattleDirectorStage.NotStarted)]
	  public global::com.torvinex.wolf.config.BattleDirectorStage inBattleStage=BattleDirectorStage.NotStarted;

	  [global::System.ComponentModel.DefaultValueAttribute(global::com.torvinex.wolf.config.BattleDraggingState.AnyDraggingState)]
	  public global::com.torvinex.wolf.config.BattleDraggingState draggingDeploy=BattleDraggingState.AnyDraggingState;

  	  public InBattleContext():base()
	  {
	  }

	  public	InBattleContext(global::raksha.RakshaRoot root):base(root)
	  {
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_rwself==false)
		{
		  if(_key==5)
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
          	// Enum values travel as unsigned ints and are cast back directly, so whatever number
          	// is read becomes the enum value with that number.
          	inBattleStage=(global::com.torvinex.wolf.config.BattleDirectorStage)_input.ReadUint();	
          	break;
          }
          case 2:
          {
          	draggingDeploy=(global::com.torvinex.wolf.config.BattleDraggingState)_input.ReadUint();	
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
		 // Base fields go first; then this object is written again under key 5 with the flag set,
		 // which takes the else branch.
		 base.Write(_output);
		 _rwself=true;

		 _output.Write(5,this);
		 _rwself=false;
	 	}
	 	else
	 	{
	 		// The initial states NotStarted and AnyDraggingState are left out and come back from
	 		// the field initializers on read.
	 		if(inBattleStage!=BattleDirectorStage.NotStarted)
	 		{
       			_output.Write(1,(uint)inBattleStage);
 			}
	 		if(draggingDeploy!=BattleDraggingState.AnyDraggingState)
	 		{
       			_output.Write(2,(uint)draggingDeploy);	
 			}

	 	}
	 }		  

	}
}
