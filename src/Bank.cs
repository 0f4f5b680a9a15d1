namespace HornSwaggerRTS
{
    /// <summary>
    /// The player's money, lives and score on the island being played.
    /// </summary>
    public class Bank
    {
        GameLogic gameLogic;

        public int Money;
        public int Lives;
        public int Score;

        public Bank(GameLogic gameLogic)
        {
            this.gameLogic = gameLogic;
        }

        public void AdjustMoney(int amount)
        {
            Money += amount;
        }

        public void AdjustMoneyAbsolute(int amount)
        {
            Money = amount;
        }

        public void AdjustLives(int amount)
        {
            Lives += amount;
        }

        public void AdjustScore(bool isBoss, int initialWayPoints, int remainingWayPoints, int wayPointsTravelled)
        {
        }
    }
}
