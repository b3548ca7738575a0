/*
 * Describes one combiner: its id, faction, required troops, star levels, assets, texts, unlock
 * data and camera clipping values, all carried through a keyed binary stream. ReadKey assigns one
 * field per key for keys 1 to 3 and 5 to 29 and skips any other key. Write emits the same keys and
 * leaves most fields out when they hold their initial value. Each *_id string has a matching
 * property that resolves it into a config object through the GameConfig database and caches it in
 * a private field, so callers read the property while the stream stores only ids. Arrays of nested
 * objects, such as starLevels and unlockCosts, are read and written as whole arrays.
 */
using System;
using com.torvinex.wolf.communication;

namespace com.torvinex.wolf.config
{
   public class CombinerIdentity : global::raksha.RakshaItem
   {
	  /// <summary>
	  /// Each underscore field below caches the object that the property of the same name resolves
	  /// from its *_id string; both constructors reset all fourteen of them to null.
	  /// </summary>
	  private FactionConfig _faction;
	  private TroopIdentityTemplate[] _requiredTroopIdentities;
	  private UnityAsset _troopPrefab;
	  private UnityAsset _detailPrefab;
	  private UnityAsset _portraitSprite;
	  private EntityCommonTemplate _entityCommon;
	  private EntityCombatAbilitiesTemplate _combatAbilities;
	  private TroopView _view;
	  private FormChangeTemplate _battleFormChange;
	  private UnityAsset _battleHUDSprite;
	  private CombinerIdentity _rivalCombinerIdentity;
	  private UnityAsset _labBuildingPrefab;
	  private VFXSetTemplate _mainVFXSet;
	  private TroopReactionAnimationGroup _troopOnTroopReactionAnimationGroup;

	  /// <summary>
	  /// Key 1; always written, even when empty.
	  /// </summary>
	  public global::System.String id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String faction_id=string.Empty;

	  /// <summary>
	  /// Key 3; the requiredTroopIdentities property resolves these ids together in a single
	  /// lookup.
	  /// </summary>
	  public global::System.String[] requiredTroopIdentities_id=new global::System.String[0];

	  /// <summary>
	  /// Key 5; read with ReadIntZ, written with WriteZ, and left out on write when it equals 2,
	  /// its initial value.
	  /// </summary>
	  [global::System.ComponentModel.DefaultValueAttribute(2)]
	  public global::System.Int32 botMinStars=2;

	  /// <summary>
	  /// Key 6; each element is a CombinerStarLevelTemplate that reads and writes its own keys.
	  /// </summary>
	  public global::com.torvinex.wolf.config.CombinerStarLevelTemplate[] starLevels=new global::com.torvinex.wolf.config.CombinerStarLevelTemplate[0];

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String troopPrefab_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String detailPrefab_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String portraitSprite_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String entityCommon_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String combatAbilities_id=string.Empty;

	  /// <summary>
	  /// Key 12; written only when it is not exactly 1f, so any other float, including 0f, is
	  /// stored.
	  /// </summary>
	  [global::System.ComponentModel.DefaultValueAttribute(1f)]
	  public global::System.Single speed=1f;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String view_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String battleFormChange_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String battleHUDSprite_id=string.Empty;

	  /// <summary>
	  /// Key 16; a string field, written unless it equals string.Empty.
	  /// </summary>
	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String numOfNumBotsUnlocked=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String unlockText=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String rankUpText=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String levelUpText=string.Empty;

	  public global::com.torvinex.wolf.config.AttachmentSocketTemplate[] attachments=new global::com.torvinex.wolf.config.AttachmentSocketTemplate[0];

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String rivalCombinerIdentity_id=string.Empty;

	  /// <summary>
	  /// Key 22; a signed count of seconds, left out when 0.
	  /// </summary>
	  [global::System.ComponentModel.DefaultValueAttribute(0)]
	  public global::System.Int32 unlockTimeInSeconds=0;

	  public global::com.torvinex.wolf.config.Resource[] unlockCosts=new global::com.torvinex.wolf.config.Resource[0];

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String labBuildingPrefab_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String mainVFXSet_id=string.Empty;

	  [global::System.ComponentModel.DefaultValueAttribute("")]
	  public global::System.String troopOnTroopReactionAnimationGroup_id=string.Empty;

	  public global::com.torvinex.wolf.config.StringKeyUnityAssetValuePair[] deploySFX=new global::com.torvinex.wolf.config.StringKeyUnityAssetValuePair[0];

	  /// <summary>
	  /// Keys 28 and 29 carry the two clipping plane values; each is written only when it differs
	  /// from its initializer, 2f here and 1f for nearClippingPlaneAlt.
	  /// </summary>
	  [global::System.ComponentModel.DefaultValueAttribute(2f)]
	  public global::System.Single nearClippingPlane=2f;

	  [global::System.ComponentModel.DefaultValueAttribute(1f)]
	  public global::System.Single nearClippingPlaneAlt=1f;

  	  /// <summary>
  	  /// Both constructors clear every cache so that each property does its own lookup the first
  	  /// time it is read; the root form passes root on to RakshaItem.
  	  /// </summary>
  	  public CombinerIdentity():base()
	  {
		  _faction=null;
		  _requiredTroopIdentities=null;
		  _troopPrefab=null;
		  _detailPrefab=null;
		  _portraitSprite=null;
		  _entityCommon=null;
		  _combatAbilities=null;
		  _view=null;
		  _battleFormChange=null;
		  _battleHUDSprite=null;
		  _rivalCombinerIdentity=null;
		  _labBuildingPrefab=null;
		  _mainVFXSet=null;
		  _troopOnTroopReactionAnimationGroup=null;
	  }

	  public	CombinerIdentity(global::raksha.RakshaRoot root):base(root)
	  {
		  _faction=null;
		  _requiredTroopIdentities=null;
		  _troopPrefab=null;
		  _detailPrefab=null;
		  _portraitSprite=null;
		  _entityCommon=null;
		  _combatAbilities=null;
		  _view=null;
		  _battleFormChange=null;
		  _battleHUDSprite=null;
		  _rivalCombinerIdentity=null;
		  _labBuildingPrefab=null;
		  _mainVFXSet=null;
		  _troopOnTroopReactionAnimationGroup=null;
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public FactionConfig faction{
	  		get{
				// Resolves faction_id through GetFactionConfigById when _IsPropertyDirty returns
				// true, and otherwise returns the cache; the other single-id properties below
				// follow the same pattern, each with its own lookup method.
				if(_IsPropertyDirty(_faction,faction_id)==true)
				{
					_faction=GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}
				return _faction;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public TroopIdentityTemplate[] requiredTroopIdentities{
	  		get{
				// Unlike the single-id properties, this list is looked up only while the cache is
				// null; after the first lookup, a changed requiredTroopIdentities_id does not
				// cause another lookup.
				if(_requiredTroopIdentities==null)
				{
					_requiredTroopIdentities=GetDb<GameConfig>().GetTroopIdentitiesList(requiredTroopIdentities_id);
				}
				return _requiredTroopIdentities;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset troopPrefab{
	  		get{
				if(_IsPropertyDirty(_troopPrefab,troopPrefab_id)==true)
				{
					// troopPrefab, detailPrefab, portraitSprite, battleHUDSprite and
					// labBuildingPrefab all go through GetUnityAssetById, each with its own id and
					// cache.
					_troopPrefab=GetDb<GameConfig>().GetUnityAssetById(troopPrefab_id);
				}
				return _troopPrefab;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset detailPrefab{
	  		get{
				if(_IsPropertyDirty(_detailPrefab,detailPrefab_id)==true)
				{
					_detailPrefab=GetDb<GameConfig>().GetUnityAssetById(detailPrefab_id);
				}
				return _detailPrefab;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset portraitSprite{
	  		get{
				if(_IsPropertyDirty(_portraitSprite,portraitSprite_id)==true)
				{
					_portraitSprite=GetDb<GameConfig>().GetUnityAssetById(portraitSprite_id);
				}
				return _portraitSprite;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public EntityCommonTemplate entityCommon{
	  		get{
				if(_IsPropertyDirty(_entityCommon,entityCommon_id)==true)
				{
					_entityCommon=GetDb<GameConfig>().GetEntityCommonTemplateById(entityCommon_id);
				}
				return _entityCommon;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public EntityCombatAbilitiesTemplate combatAbilities{
	  		get{
				if(_IsPropertyDirty(_combatAbilities,combatAbilities_id)==true)
				{
					_combatAbilities=GetDb<GameConfig>().GetEntityCombatAbilitiesTemplateById(combatAbilities_id);
				}
				return _combatAbilities;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public TroopView view{
	  		get{
				if(_IsPropertyDirty(_view,view_id)==true)
				{
					_view=GetDb<GameConfig>().GetTroopViewById(view_id);
				}
				return _view;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public FormChangeTemplate battleFormChange{
	  		get{
				if(_IsPropertyDirty(_battleFormChange,battleFormChange_id)==true)
				{
					_battleFormChange=GetDb<GameConfig>().GetFormChangeById(battleFormChange_id);
				}
				return _battleFormChange;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset battleHUDSprite{
	  		get{
				if(_IsPropertyDirty(_battleHUDSprite,battleHUDSprite_id)==true)
				{
					_battleHUDSprite=GetDb<GameConfig>().GetUnityAssetById(battleHUDSprite_id);
				}
				return _battleHUDSprite;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public CombinerIdentity rivalCombinerIdentity{
	  		get{
				if(_IsPropertyDirty(_rivalCombinerIdentity,rivalCombinerIdentity_id)==true)
				{
					// The rival is another CombinerIdentity found by id and held in its own cache,
					// separate from this instance.
					_rivalCombinerIdentity=GetDb<GameConfig>().GetCombinerIdentityById(rivalCombinerIdentity_id);
				}
				return _rivalCombinerIdentity;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public UnityAsset labBuildingPrefab{
	  		get{
				if(_IsPropertyDirty(_labBuildingPrefab,labBuildingPrefab_id)==true)
				{
					_labBuildingPrefab=GetDb<GameConfig>().GetUnityAssetById(labBuildingPrefab_id);
				}
				return _labBuildingPrefab;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public VFXSetTemplate mainVFXSet{
	  		get{
				if(_IsPropertyDirty(_mainVFXSet,mainVFXSet_id)==true)
				{
					_mainVFXSet=GetDb<GameConfig>().GetVfxSetTemplateById(mainVFXSet_id);
				}
				return _mainVFXSet;
			}
	  }

	  [global::JsonFx.Json.JsonIgnore()]
	  public TroopReactionAnimationGroup troopOnTroopReactionAnimationGroup{
	  		get{
				if(_IsPropertyDirty(_troopOnTroopReactionAnimationGroup,troopOnTroopReactionAnimationGroup_id)==true)
				{
					_troopOnTroopReactionAnimationGroup=GetDb<GameConfig>().GetTroopReactionAnimationGroupById(troopOnTroopReactionAnimationGroup_id);
				}
				return _troopOnTroopReactionAnimationGroup;
			}
	  }

	  protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
	  {
	  	// Each case assigns one field from its key: strings use ReadString, integer counts use
	  	// ReadIntZ, and nested arrays use ReadObjects with the element type.
	  	switch(_key)
        {  

          case 1:
          {
          	id=_input.ReadString();	
          	break;
          }
          case 2:
          {
          	faction_id=_input.ReadString();	
          	break;
          }
          case 3:
          {
          	// ReadStrings assigns a new id array; ReadKey leaves _requiredTroopIdentities as it
          	// is.
          	requiredTroopIdentities_id=_input.ReadStrings();	
			break;
          }
          case 5:
          {
          	botMinStars=_input.ReadIntZ();	
          	break;
          }
          case 6:
          {
			// The array is replaced by whatever ReadObjects returns, cast to the element array
			// type.
			starLevels=(global::com.torvinex.wolf.config.CombinerStarLevelTemplate[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.CombinerStarLevelTemplate));
		  	break;
          }
          case 7:
          {
          	troopPrefab_id=_input.ReadString();	
          	break;
          }
          case 8:
          {
          	detailPrefab_id=_input.ReadString();	
          	break;
          }
          case 9:
          {
          	portraitSprite_id=_input.ReadString();	
          	break;
          }
          case 10:
          {
          	entityCommon_id=_input.ReadString();	
          	break;
          }
          case 11:
          {
          	combatAbilities_id=_input.ReadString();	
          	break;
          }
          case 12:
          {
          	speed=_input.ReadFloat();	
          	break;
          }
          case 13:
          {
          	view_id=_input.ReadString();	
          	break;
          }
          case 14:
          {
          	battleFormChange_id=_input.ReadString();	
          	break;
          }
          case 15:
          {
          	battleHUDSprite_id=_input.ReadString();	
          	break;
          }
          case 16:
          {
          	numOfNumBotsUnlocked=_input.ReadString();	
          	break;
          }
          case 17:
          {
          	unlockText=_input.ReadString();	
          	break;
          }
          case 18:
          {
          	rankUpText=_input.ReadString();	
          	break;
          }
          case 19:
          {
          	levelUpText=_input.ReadString();	
          	break;
          }
          case 20:
          {
			attachments=(global::com.torvinex.wolf.config.AttachmentSocketTemplate[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.AttachmentSocketTemplate));
		  	break;
          }
          case 21:
          {
          	rivalCombinerIdentity_id=_input.ReadString();	
          	break;
          }
          case 22:
          {
          	unlockTimeInSeconds=_input.ReadIntZ();	
          	break;
          }
          case 23:
          {
			unlockCosts=(global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource));
		  	break;
          }
          case 24:
          {
          	labBuildingPrefab_id=_input.ReadString();	
          	break;
          }
          case 25:
          {
          	mainVFXSet_id=_input.ReadString();	
          	break;
          }
          case 26:
          {
          	troopOnTroopReactionAnimationGroup_id=_input.ReadString();	
          	break;
          }
          case 27:
          {
			deploySFX=(global::com.torvinex.wolf.config.StringKeyUnityAssetValuePair[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.StringKeyUnityAssetValuePair));
		  	break;
          }
          case 28:
          {
          	nearClippingPlane=_input.ReadFloat();	
          	break;
          }
          case 29:
          {
          	nearClippingPlaneAlt=_input.ReadFloat();	
          	break;
          }

          // Keys with no case, such as 4 or anything above 29, are skipped, so the rest of the
          // object is still read.
          default:
          {
          	_input.Skip();
          	break;
          }
      	}
  	 }

	 public override void Write (global::raksha.ProtoOutput _output)
	 {
	 	 // id and requiredTroopIdentities_id are always written, and the object arrays whenever
	 	 // they are not null; other fields are written only when they differ from their default.
	 	 _output.Write(1,id);
	 	// Every *_id reference check uses IsNullOrEmpty, so both null and empty leave the key out.
	 	if(string.IsNullOrEmpty(faction_id)==false)
	 	{
       		_output.Write(2,faction_id);
 		}
	 	 // Written even when the array is empty, like key 1.
	 	 _output.Write(3,requiredTroopIdentities_id);
	 	if(botMinStars!=2)
	 	{
       		// WriteZ pairs with ReadIntZ on key 5. For example, botMinStars 3 is written, while 2
       		// is left out and reads back as the initializer 2.
       		_output.WriteZ(5,botMinStars);
 		}
		 if(starLevels!=null)
     	 {
 				_output.Write(6,starLevels);
 		 }
	 	if(string.IsNullOrEmpty(troopPrefab_id)==false)
	 	{
       		_output.Write(7,troopPrefab_id);
 		}
	 	if(string.IsNullOrEmpty(detailPrefab_id)==false)
	 	{
       		_output.Write(8,detailPrefab_id);
 		}
	 	if(string.IsNullOrEmpty(portraitSprite_id)==false)
	 	{
       		_output.Write(9,portraitSprite_id);
 		}
	 	if(string.IsNullOrEmpty(entityCommon_id)==false)
	 	{
       		_output.Write(10,entityCommon_id);
 		}
	 	if(string.IsNullOrEmpty(combatAbilities_id)==false)
	 	{
       		_output.Write(11,combatAbilities_id);
 		}
	 	// Exact float comparison: 1.0001f is written and 1f is not.
	 	if(speed!=1f)
	 	{
       		_output.Write(12,speed);
 		}
	 	if(string.IsNullOrEmpty(view_id)==false)
	 	{
       		_output.Write(13,view_id);
 		}
	 	if(string.IsNullOrEmpty(battleFormChange_id)==false)
	 	{
       		_output.Write(14,battleFormChange_id);
 		}
	 	if(string.IsNullOrEmpty(battleHUDSprite_id)==false)
	 	{
       		_output.Write(15,battleHUDSprite_id);
 		}
	 	// These four text fields are written unless they equal string.Empty.
	 	if(numOfNumBotsUnlocked!=string.Empty)
	 	{
       		_output.Write(16,numOfNumBotsUnlocked);
 		}
	 	if(unlockText!=string.Empty)
	 	{
       		_output.Write(17,unlockText);
 		}
	 	if(rankUpText!=string.Empty)
	 	{
       		_output.Write(18,rankUpText);
 		}
	 	if(levelUpText!=string.Empty)
	 	{
       		_output.Write(19,levelUpText);
 		}
		 if(attachments!=null)
     	 {
 				_output.Write(20,attachments);
 		 }
	 	if(string.IsNullOrEmpty(rivalCombinerIdentity_id)==false)
	 	{
       		_output.Write(21,rivalCombinerIdentity_id);
 		}
	 	// A zero unlock time is left out and reads back as the initializer 0.
	 	if(unlockTimeInSeconds!=0)
	 	{
       		_output.WriteZ(22,unlockTimeInSeconds);
 		}
		 // unlockCosts, like starLevels, attachments and deploySFX, is written whenever it is not
		 // null, so an empty array still produces key 23.
		 if(unlockCosts!=null)
     	 {
 				_output.Write(23,unlockCosts);
 		 }
	 	if(string.IsNullOrEmpty(labBuildingPrefab_id)==false)
	 	{
       		_output.Write(24,labBuildingPrefab_id);
 		}
	 	if(string.IsNullOrEmpty(mainVFXSet_id)==false)
	 	{
       		_output.Write(25,mainVFXSet_id);
 		}
	 	if(string.IsNullOrEmpty(troopOnTroopReactionAnimationGroup_id)==false)
	 	{
       		_output.Write(26,troopOnTroopReactionAnimationGroup_id);
 		}
		 if(deploySFX!=null)
     	 {
 				_output.Write(27,deploySFX);
 		 }
	 	// Both clipping values are compared exactly to their initializers, so a reader that sees
	 	// no key 28 or 29 gets 2f or 1f.
	 	if(nearClippingPlane!=2f)
	 	{
       		_output.Write(28,nearClippingPlane);
 		}
	 	if(nearClippingPlaneAlt!=1f)
	 	{
       		_output.Write(29,nearClippingPlaneAlt);
 		}

	 }		  

	}
}
