/*
 * Shared enumerations for class identifiers, in short and full spellings, and for party sizes.
 * FightSummary writes ClassType and PartyType values into its export by name through ToString, so
 * renaming a member changes the exported text.
 */
namespace VelroVel
{
    public enum ClassTypeShort
    {
        /// <summary>
        /// Listed first, so the default value 0 means an unknown class.
        /// </summary>
        UKN,
        WAR,
        CLR,
        PAL,
        RNG,
        SHD,
        DRU,
        MNK,
        BRD,
        ROG,
        SHM,
        NEC,
        WIZ,
        MAG,
        ENC,
        BST,
        BER,
        MAP,
        MEP,
        MFP,
        MWP,
        BPT,
        NPT,
        SPT
    }

    /// <summary>
    /// Full class names in the same order as ClassTypeShort, so a value converts between the two.
    /// </summary>
    public enum ClassType
    {
        Unknown,
        Warrior,
        Cleric,
        Paladin,
        Ranger,
        ShadowKnight,
        Druid,
        Monk,
        Bard,
        Rogue,
        Shaman,
        Necromancer,
        Wizard,
        Magician,
        Enchanter,
        Beastlord,
        Berserker,
        MageAirPet,
        MageEarthPet,
        MageFirePet,
        MageWaterPet,
        BeastlordPet,
        NecromancerPet,
        ShamanPet
    }

    public enum PartyType
    {
        Solo,
        Group,
        Raid,
    }
}
