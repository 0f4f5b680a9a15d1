namespace HornSwaggerRTS
{
    /// <summary>
    /// The turret that fires baffleballs.
    /// </summary>
    public class FuttockShroud : TurretProjectile
    {
        public float BafflePercentFreeze;
        public float BaffleMinFreezeDuration;
        public float BaffleMaxFreezeDuration;
        public float BaffleMinSpeed;
        public float BaffleMaxSpeed;
        public float BaffleSpeedTime;

        public override void Fire()
        {
        }
    }
}
