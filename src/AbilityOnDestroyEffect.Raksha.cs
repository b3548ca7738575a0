/*
 * Holds a list of ability ids and two flags, and converts them to and from the keyed raksha binary
 * format. ReadKey stores the value for each known key and skips the rest, and Write emits key 1
 * every time and keys 2 and 4 only when they differ from their defaults. The abilities property
 * turns the stored ids into AbilityTemplate objects through the GameConfig database.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// Defines an AbilityOnDestroyEffect, a list of abilities to be added to the abilities list when the attached troop is destroyed.
    public class AbilityOnDestroyEffect : raksha.RakshaItem
    {
        protected AbilityTemplate[] _abilities = null;

        public string[] abilities_id = new string[0];

        [DefaultValue(false)]
        public bool giveExtraMana;

        [DefaultValue(true)]
        public bool useOriginalCaster = true;

        public AbilityOnDestroyEffect() { }
        public AbilityOnDestroyEffect(RakshaRoot root) : base(root) { }
        
        #region Properties

        /// <summary>
        /// The lookup runs only while _abilities is null, so after the first read a newly assigned
        /// abilities_id array is not picked up.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] abilities { get { if(_abilities == null) { _abilities = base.GetDb<GameConfig>().GetAbilitiesList(abilities_id); } return _abilities; } }

        #endregion

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    abilities_id = _input.ReadStrings();
                    break;
                case 2:
                    giveExtraMana = _input.ReadBool();
                    break;
                case 4:
                    useOriginalCaster = _input.ReadBool();
                    break;
                // Key 3 has no case here, so it is skipped like any unknown key.
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            _output.Write(1, abilities_id);

            if (giveExtraMana != false)
            {
                _output.Write(2, giveExtraMana);
            }

            // Only false is written. When key 4 is absent, ReadKey leaves the initializer's true
            // in place, so the value still reads back unchanged.
            if (useOriginalCaster != true)
            {
                _output.Write(4, useOriginalCaster);
            }
        }
    }
}
