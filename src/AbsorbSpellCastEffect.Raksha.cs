/*
 * Describes an effect with chain and stack counts, a prefab asset id and a list of ability ids,
 * and serializes them as keys 1 to 7 of the raksha binary format. ReadKey assigns the field for
 * each known key and skips the rest. Write leaves out zero counts, false flags and an empty prefab
 * id, which match the initial field values, so absent keys read back as those same values. The two
 * JsonIgnore properties look up the prefab UnityAsset and the AbilityTemplate list in the
 * GameConfig database when read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// Defines an AbsorbSpellCastEffect, making it so troop can absorb other abilities.
    public class AbsorbSpellCastEffect : raksha.RakshaItem
    {
        protected UnityAsset _absorbEffectPrefab = null;

        protected AbilityTemplate[] _newAbilities = null;
        
        [DefaultValue(0L)]
        public uint chains;

        [DefaultValue(false)]
        public bool addChains;

        [DefaultValue("")]
        public string absorbEffectPrefab_id = string.Empty;

        /// <summary>
        /// startingStacks and maximumStacks are stored independently, and nothing in this class
        /// requires the start to stay at or below the maximum.
        /// </summary>
        [DefaultValue(0L)]
        public uint startingStacks;

        [DefaultValue(0L)]
        public uint maximumStacks;

        public string[] newAbilities_id = new string[0];

        [DefaultValue(false)]
        public bool showStacksInMana;

        public AbsorbSpellCastEffect() { }
        public AbsorbSpellCastEffect(RakshaRoot root) : base(root) { }
        
        #region Properties

        /// <summary>
        /// This lookup runs again whenever _IsPropertyDirty returns true for the cached asset and
        /// absorbEffectPrefab_id.
        /// </summary>
        [JsonIgnore]
        public UnityAsset absorbEffectPrefab { get { if(_IsPropertyDirty(_absorbEffectPrefab, absorbEffectPrefab_id)) { _absorbEffectPrefab = base.GetDb<GameConfig>().GetUnityAssetById(absorbEffectPrefab_id); } return _absorbEffectPrefab; } }

        /// <summary>
        /// The result is cached once: when _newAbilities is non-null it is returned as is, even if
        /// newAbilities_id has been replaced since.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] newAbilities { get { if(_newAbilities == null) { _newAbilities = base.GetDb<GameConfig>().GetAbilitiesList(newAbilities_id); } return _newAbilities; } }

        #endregion

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    chains = _input.ReadUint();
                    break;
                case 2:
                    addChains = _input.ReadBool();
                    break;
                case 3:
                    absorbEffectPrefab_id = _input.ReadString();
                    break;
                case 4:
                    startingStacks = _input.ReadUint();
                    break;
                case 5:
                    maximumStacks = _input.ReadUint();
                    break;
                case 6:
                    newAbilities_id = _input.ReadStrings();
                    break;
                case 7:
                    showStacksInMana = _input.ReadBool();
                    break;
                // Keys above 7, and any others not listed, are skipped.
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            // A value of 0 is left out because ReadKey leaves chains at 0 when key 1 is missing.
            if (chains != 0)
            {
                _output.Write(1, chains);
            }

            if (addChains != false)
            {
                _output.Write(2, addChains);
            }

            // Null and empty ids are both skipped and both read back as string.Empty.
            if (string.IsNullOrEmpty(absorbEffectPrefab_id) == false)
            {
                _output.Write(3, absorbEffectPrefab_id);
            }

            if (startingStacks != 0)
            {
                _output.Write(4, startingStacks);
            }

            if (maximumStacks != 0)
            {
                _output.Write(5, maximumStacks);
            }

            // Unlike the scalar fields, newAbilities_id is written with no check, so the array
            // reaches ProtoOutput.Write as it is.
            _output.Write(6, newAbilities_id);

            if (showStacksInMana != false)
            {
                _output.Write(7, showStacksInMana);
            }
        }
    }
}
