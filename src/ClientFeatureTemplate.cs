/*
 * Holds one client feature entry that is read from and written to a keyed binary stream. ReadKey
 * stores keys 1, 2, 4 and 100 and skips every other key. Write always emits id, emits extensions
 * whenever it is not null, and emits the rest only when they differ from their initial values. The
 * requirement property turns requirement_id into a RequirementTemplate through the GameConfig
 * database and caches it in _requirement.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class ClientFeatureTemplate : global::raksha.RakshaItem
   {
	  /// <summary>
	  /// Cache behind the requirement property; both constructors set it to null, so the first read
	  /// of the property does the lookup.
	  /// </summary>
	  private RequirementTemplate _requirement;

	  public global::System.String id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute(false)]
	  public global::System.Boolean enabledNonDebug=false;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String requirement_id=string.Empty;

	  public global::raksha.StringKeyStringValuePair[] extensions=new global::raksha.StringKeyStringValuePair[0];

  	  public ClientFeatureTemplate():base()
	  {
		  _requirement=null;
	  }

	  public	ClientFeatureTemplate(global::raksha.RakshaRoot root):base(root)
	  {
		  _requirement=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public RequirementTemplate requirement{
	  		get{
				// Looks the template up again only when _IsPropertyDirty returns true for the
				// cached object and the current id; otherwise the cached object is returned
				// unchanged.
				if(_IsPropertyDirty(_requirement,requirement_id)==true)
				{
					_requirement=GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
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
          	enabledNonDebug=_input.ReadBool();	
          	break;
          }
          case 4:
          {
          	requirement_id=_input.ReadString();	
          	break;
          }
          case 100:
          {
			extensions=(global::raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(global::raksha.StringKeyStringValuePair));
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
	 	 _output.Write(1,id);
	 	// A false flag is left out of the stream, so a reader falls back to the field initializer
	 	// of false.
	 	if(enabledNonDebug!=false)
	 	{
       		_output.Write(2,enabledNonDebug);
 		}
	 	if(string.IsNullOrEmpty(requirement_id)==false)
	 	{
       		_output.Write(4,requirement_id);
 		}
		 if(extensions!=null)
     	 {
 				_output.Write(100,extensions);
 		 }

	 }		  

	}
}
