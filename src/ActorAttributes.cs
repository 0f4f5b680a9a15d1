namespace HornSwaggerRTS
{
    /// <summary>
    /// The tuning of one kind of actor. A struct: Dashboard copies, edits and stores it back.
    /// The arrays hold one entry per upgrade level, sized by maxLevels.
    /// </summary>
    public struct ActorAttributes
    {
        public int maxLevels;
        public int actorCost;
        public int actorStartHealth;
        public int actorRewardOnEnemyKill;
        public int actorWave;
        public float actorMaxLinearSpeed;
        public float actorFireAreaEffectRadius;
        public float actorResistanceToCold;
        public float actorResistanceToGlue;
        public float actorResistanceToBaffle;
        public float actorVulnerabilityToPeace;
        public bool actorCanBeSupportedByAJollyRoger;

        public int[] actorKillCount;
        public int[] actorMoneyEarnedForLevel;
        public int[] actorUpgradeCostToLevel;
        public float[] actorTurretPowerFactor;
        public float[] actorFireDamage;
        public float[] actorFireRange;
        public ChildTextureID[] actorScope;
        public float[] actorFireRate;
        public float[] actorMaxAngularSpeed;
        public float[] actorFireMuzzleVelocity;
        public float[] actorFirePayloadDuration;
        public float[] actorFirePayloadMagnitude;
        public float[] actorJollyRogerEffect;
    }

    /// <summary>
    /// The futtock shroud's baffle settings, one entry per upgrade level.
    /// </summary>
    public struct BaffleBallAttributes
    {
        public float[] actorMaxBaffleFreezeTime;
        public float[] actorMinBaffleFreezeTime;
        public float[] actorMaxBaffleSpeed;
        public float[] actorMinBaffleSpeed;
        public float[] actorBaffleSpeedTime;
        public float[] actorPercentageInFreezeTimeGroup;
        public float[] actorPercentageInSpeedGroup;
    }

    /// <summary>
    /// One wave of an island, as Levels.AddWave writes it.
    /// </summary>
    public struct WaveAttribute
    {
        public bool WaveDropThrough;
        public string waveName;
        public int waveDuration;
        public ActorTypeID waveEnemyType;
        public int waveNumberOfEnemies;
        public int waveEnemySpeedFactor;
        public int waveEnemyStartHealth;
        public int waveMaximumAddedExperienceOnKill;
        public int waveEnemyAttackFactor;
        public int waveGroup;
        public float waveSpawnPeriod;
        public int waveSetReward;
    }
}
