/*
 * Stores a health range, a percentage flag, an ammo count and three ability references by id, and
 * reads and writes them as keys 1 to 6 of the raksha binary format. ReadKey fills one field per
 * known key and skips the others. Write emits a key only when its field differs from the default
 * in its DefaultValue attribute, except abilities_id, which is written every time. Omitted keys
 * therefore read back as the field initializers. The three JsonIgnore properties resolve the
 * stored ids to AbilityTemplate objects through the GameConfig database when they are read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// Defines an AbilityOnHealthEffect, performs ability at the given health.
    public class AbilityOnHealthEffect : raksha.RakshaItem
    {
        protected AbilityTemplate[] _abilities = null;

        protected AbilityTemplate _abilityFromParent = null;

        protected AbilityTemplate _abilityToParent = null;
        
        [DefaultValue(null)]
        public FloatRange healthRange;

        [DefaultValue(true)]
        public bool percentage = true;

        [DefaultValue(0L)]
        public uint ammo;

        public string[] abilities_id = new string[0];

        [DefaultValue("")]
        public string abilityFromParent_id = string.Empty;

        [DefaultValue("")]
        public string abilityToParent_id = string.Empty;

        public AbilityOnHealthEffect() { }
        public AbilityOnHealthEffect(RakshaRoot root) : base(root) { }
        
        #region Properties

        /// <summary>
        /// This checks only for null, so once resolved the list stays the same even if abilities_id
        /// is replaced.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] abilities { get { if(_abilities == null) { _abilities = base.GetDb<GameConfig>().GetAbilitiesList(abilities_id); } return _abilities; } }

        /// <summary>
        /// Unlike the array property, this lookup runs again whenever _IsPropertyDirty returns true
        /// for the cached template and the current abilityFromParent_id. The same pattern serves
        /// abilityToParent below.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate abilityFromParent { get { if(_IsPropertyDirty(_abilityFromParent, abilityFromParent_id)) { _abilityFromParent = base.GetDb<GameConfig>().GetAbilityById(abilityFromParent_id); } return _abilityFromParent; } }

        [JsonIgnore]
        public AbilityTemplate abilityToParent { get { if(_IsPropertyDirty(_abilityToParent, abilityToParent_id)) { _abilityToParent = base.GetDb<GameConfig>().GetAbilityById(abilityToParent_id); } return _abilityToParent; } }

        #endregion

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    // When key 1 is absent, healthRange stays null, and Write then treats null as
                    // nothing to store.
                    healthRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
                    break;
                case 2:
                    percentage = _input.ReadBool();
                    break;
                case 3:
                    ammo = _input.ReadUint();
                    break;
                case 4:
                    abilities_id = _input.ReadStrings();
                    break;
                case 5:
                    abilityFromParent_id = _input.ReadString();
                    break;
                case 6:
                    abilityToParent_id = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            if (healthRange != null)
            {
                _output.Write(1, healthRange);
            }

            // percentage defaults to true, so only false is written, and a missing key 2 reads
            // back as true from the initializer.
            if (percentage != true)
            {
                _output.Write(2, percentage);
            }

            // An ammo of 0 is left out because a missing key 3 leaves the uint at its zero
            // default.
            if (ammo != 0)
            {
                _output.Write(3, ammo);
            }

            _output.Write(4, abilities_id);

            // Null and empty ids are both skipped here and both read back as string.Empty, so the
            // two cases are not told apart after a round trip.
            if (string.IsNullOrEmpty(abilityFromParent_id) == false)
            {
                _output.Write(5, abilityFromParent_id);
            }

            if (string.IsNullOrEmpty(abilityToParent_id) == false)
            {
                _output.Write(6, abilityToParent_id);
            }
        }
    }
}
