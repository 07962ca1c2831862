using System;
using System.Collections.Generic;

// Callbacks and kinds that windows take from their openers.
public delegate void EncounterMoveDelegate();
public delegate void GirlExiledConfirmDelegate();
public delegate void HeroExiledConfirmDelegate();
public delegate void MarriageSuccessDelegate();
public delegate void UpResultDelegate();
public delegate void YMResultDelegate();
public delegate void YMRewardDelegate();
public delegate void YMArrestAlertDelegate();
public delegate void YMHeroSelectDelegate(uint heroId);
public delegate void PtHeroSelectDelegate(uint heroId);
/// <summary>Seat id to hero id, for every seat the quick-send filled.</summary>
public delegate void SendAllHeroDelegate(Dictionary<UInt32, UInt32> seatHeroes);

/// <summary>Which list a revived hero goes back to; sent as RecoveryHeroAct's Type.</summary>
public enum FightType { Level, Boss, Legend }

/// <summary>What the hero picker picks for: a college seat or an exile seat.</summary>
public enum HeroChooseAlertType { college, exiled, Excluded = exiled }

public enum EncounterAlertType { EncountNone }
