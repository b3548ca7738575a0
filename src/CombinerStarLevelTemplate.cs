/*
 * Describes one star level of a combiner: its star count, technique ids, Resource costs and
 * rank-up time, read key by key from a stream and written back under the same keys. The techniques
 * property turns techniques_id into TechniqueTemplate objects the first time it is read and keeps
 * them cached.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class CombinerStarLevelTemplate : global::raksha.RakshaItem
   {
	  private TechniqueTemplate[] _techniques;

	  public global::System.Int32 stars=0;

	  public global::System.String[] techniques_id=new global::System.String[0];

	  public global::com.torvinex.wolf.config.Resource[] costs=new global::com.torvinex.wolf.config.Resource[0];

	  [global::System.ComponentModel.DefaultValueAttribute(0)]
	  public global::System.Int32 rankUpTimeSeconds=0;

  	  public CombinerStarLevelTemplate():base()
	  {
		  _techniques=null;
	  }

	  public	CombinerStarLevelTemplate(global::raksha.RakshaRoot root):base(root)
	  {
		  _techniques=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public TechniqueTemplate[] techniques{
	  		get{
				// Looked up only while the cache is null, so a later change to techniques_id does
				// not refresh it.
				if(_techniques==null)
				{
					_techniques=GetDb<GameConfig>().GetTechniquesList(techniques_id);
				}
				return _techniques;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
	  	switch(_key)
        {  

          case 1:
          {
          	stars=_input.ReadIntZ();	
          	break;
          }
          case 2:
          {
          	techniques_id=_input.ReadStrings();	
			break;
          }
          case 4:
          {
			costs=(global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource));
		  	break;
          }
          case 5:
          {
          	rankUpTimeSeconds=_input.ReadIntZ();	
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
          // stars and techniques_id are always written, even at 0 or empty; key 3 is neither
          // written nor read, so any incoming key 3 is skipped.
          _output.WriteZ(1,stars);
	 	 _output.Write(2,techniques_id);
		 if(costs!=null)
     	 {
 				_output.Write(4,costs);
 		 }
	 	if(rankUpTimeSeconds!=0)
	 	{
       		_output.WriteZ(5,rankUpTimeSeconds);
 		}

	 }		  

	}
}
