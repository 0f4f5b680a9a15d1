using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// The player's money, lives and score on the island being played. Every change sets off the
    /// matching particle burst over its readout in the HUD.
    /// </summary>
    public class Bank
    {
        GameLogic gameLogic;

        int money;
        int lives;
        int score;

        public int Money { get { return money; } }
        public int Lives { get { return lives; } }
        public int Score { get { return score; } }

        /// <summary>
        /// Starts with no money and Dashboard.bankLives lives; GameLogic then sets the island's
        /// money with AdjustMoneyAbsolute.
        /// </summary>
        public Bank(GameLogic gameLogic)
        {
            this.gameLogic = gameLogic;
            lives = Dashboard.bankLives;
        }

        public void AdjustMoney(int amount)
        {
            if (amount == 0)
            {
                return;
            }
            money += amount;
            EmitterManager.CreateEmitter(EmitterType.MoneyChange, HudCentre(Dashboard.hudMoneyForeRect));
        }

        public void AdjustMoneyAbsolute(int amount)
        {
            AdjustMoney(amount - money);
        }

        /// <summary>
        /// Lives may fall below zero; WaveManager only calls an island won while they are 0 or
        /// more.
        /// </summary>
        public void AdjustLives(int amount)
        {
            if (amount == 0)
            {
                return;
            }
            lives += amount;
            EmitterManager.CreateEmitter(EmitterType.LivesChange, HudCentre(Dashboard.hudLivesForeRect));
        }

        /// <summary>
        /// Scores one enemy killed. An enemy stopped early on its route is worth more: one killed
        /// on its first square scores twice what one killed at the door does. A boss is worth ten
        /// ordinary enemies, and no single kill scores more than
        /// Dashboard.maximumIndividualScoreOrMoney.
        /// </summary>
        public void AdjustScore(bool isBoss, int initialWayPoints, int remainingWayPoints, int wayPointsTravelled)
        {
            // A route found again after a building went can be longer than the first one.
            int remaining = MathHelper.Clamp(remainingWayPoints, 0, initialWayPoints);
            int points = isBoss ? 100 : 10;
            points += points * remaining / Math.Max(initialWayPoints, 1);
            points = Math.Min(points, Dashboard.maximumIndividualScoreOrMoney);

            score += points;
            EmitterManager.CreateEmitter(EmitterType.ScoreChange, HudCentre(Dashboard.hudScoreForeRect));
        }

        static Vector2 HudCentre(Rectangle hudRectangle)
        {
            return new Vector2(hudRectangle.Center.X, hudRectangle.Center.Y);
        }
    }
}
