namespace VelroVel
{
    /// <summary>
    /// Short class codes; order follows the numeric values, with UKN 0 as the unknown entry.
    /// </summary>
    public enum ClassTypeShort
    {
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

    public enum PartyType
    {
        Solo,
        Group,
        Raid,
    }
}
