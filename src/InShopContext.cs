/*
 * Adds a shop category id to ClientContext in a nested block under key 2, read and written with
 * the same _rwself switch that the other context types use. The inShopCategory property resolves
 * the id through GetShopCategoryById and caches the result.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class InShopContext : ClientContext
   {
	  private ShopCategory _inShopCategory;
	  private bool _rwself;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String inShopCategory_id=string.Empty;

  	  public InShopContext():base()
	  {
		  _inShopCategory=null;
	  }

	  public	InShopContext(global::raksha.RakshaRoot root):base(root)
	  {
		  _inShopCategory=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public ShopCategory inShopCategory{
	  		get{
				// Resolves again when _IsPropertyDirty returns true for the cache and the id;
				// otherwise the cached ShopCategory is returned.
				if(_IsPropertyDirty(_inShopCategory,inShopCategory_id)==true)
				{
					_inShopCategory=GetDb<GameConfig>().GetShopCategoryById(inShopCategory_id);
				}
				return _inShopCategory;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
		if(_rwself==false)
		{
		  if(_key==2)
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
          	inShopCategory_id=_input.ReadString();	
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

		 _output.Write(2,this);
		 _rwself=false;
	 	}
	 	else
	 	{
	 		// An empty or null category id leaves the nested block with no fields, though key 2
	 		// itself is still written.
	 		if(string.IsNullOrEmpty(inShopCategory_id)==false)
	 		{
       			_output.Write(1,inShopCategory_id);
 			}
	 	}
	 }		  

	}
}
