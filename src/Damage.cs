using System;

// Damage Type Enums
public enum AttackType
{
    None,
    Total,
    Slash,
    Bash,
    Hit,
    Crush,
    Punch,
    Frenzy,
    Pierce,
    Claw,
    Kick,
    Bite,
    Backstab,
    Strike,
    Maul,
    Gore,
    Slice,
    Smash,
    Sting,
    Rend,
    Slam,
    Shoot,
    Stab,
    Burn,
    DirDmg,
    DoT,
    Environmental,
    Bane,
    Learn,
    Sweep
}

public enum CriticalType
{
    Total,
    None,
    Normal,
    Critical,
    Crippling,
    Deadly,
    Finishing
}

public enum DefenseType
{
    None,
    Total,
    Hit,
    Miss,
    Parry,
    Block,
    Dodge,
    Riposte,
    Invulnerable,
    Absorbed
}

public enum ElementType
{
    /// <summary>
    /// Aggregate member used for totals across all elements.
    /// </summary>
    All,    // Many things  :)
    None,   // Phys, also various reports -> Resist: None
    Fire,
    Ice,
    Magic,
    Poison,
    Disease,
    Corruption,
    Chromatic,
    Prismatic,
    Physical,
    Unresistable
}

public enum FlurryType
{
    Total,
    None,
    Flurry
}

public enum HealType
{
    Total,
    None,
    /// <summary>
    /// Arbitrate heals cover the learned abilities named here.
    /// </summary>
    Arbitrate,  // Leared -> Bleeding Abatement Aegis of Surefall
    Aura,
    Direct,
    OverTime,
    Delayed,
    Divine,
    Proc,
    LifeTap,
    MeleeTap,
    SpellTap,
    ReverseDS,
    Rain,
}

public enum LuckType
{
    Total,
    None,
    Unlucky,
    Lucky
}

public enum RampageType
{
    /// <summary>
    /// Total is an aggregate member, not a rampage kind; only Rampage and WildRamp are left out of
    /// tank figures.
    /// </summary>
    Total,
    None,
    Rampage,
    WildRamp,
}

public enum RiposteType
{
    Total,
    None,
    Riposte
}

/// <summary>
/// Total and None are aggregate and absent entries, as in the other enums here.
/// </summary>
public enum SpecialType // Not sure where this is from, it would be a spell or spell special proc info
{
    Total,
    None,
    Assassinate,
    Decapitate,
    DoubleBowShot,
    Headshot,
    Slay,
    Twincast
}

public enum SpellOutcome // Not sure where this is from, it would be a spell or spell special proc info
{
    Total,
    None,
    Blocked,
    /// <summary>
    /// Outcomes recorded as spell names Fizzle and Interrupt are left out of exported cast lists.
    /// </summary>
    Fizzle,
    Interrupt,
    Resist,
    Reflect,
    Special, // Splurt achieves - Successful target flag stun
    Success
}

public enum SpellType
{
    Total,
    Buff,
    Damage,
    Heal,
    Proc
}

public enum StrikethroughType
{
    None,
    Total,
    Strikethrough,
}
