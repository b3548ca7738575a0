/*
 * Adds a dialog class name and a content string to ClientContext, kept in a nested block under key
 * 4 that follows the base fields. The _rwself flag selects the level being handled. At the outer
 * level, key 4 opens the nested block and every other key goes to ClientContext. Inside the block,
 * the flag is set and keys 1 and 2 hold this class's fields.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class DialogTypeContext : ClientContext
   {
	  private bool _rwself;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String dialogClass=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String content=string.Empty;

  	  public DialogTypeContext():base()
	  {
	  }

	  public	DialogTypeContext(global::raksha.RakshaRoot root):base(root)
	  {
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_rwself==false)
		{
		  if(_key==4)
		  {
		  	// While the flag is set, ReadObject(this) sends nested keys to the switch below, so
		  	// key 1 there means dialogClass rather than a ClientContext field.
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
          	dialogClass=_input.ReadString();	
          	break;
          }
          case 2:
          {
          	content=_input.ReadString();	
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
		 base.Write(_output);
		 _rwself=true;

		 _output.Write(4,this);
		 _rwself=false;
	 	}
	 	else
	 	{
	 		if(string.IsNullOrEmpty(dialogClass)==false)
	 		{
       			_output.Write(1,dialogClass);
 			}
	 		if(string.IsNullOrEmpty(content)==false)
	 		{
       			_output.Write(2,content);
 			}

	 	}
	 }		  

	}
}
