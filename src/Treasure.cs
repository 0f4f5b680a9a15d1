using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A treasure buried on an island, paid out when an enemy steps on it.
    /// </summary>
    public class Treasure
    {
        GameplayScreen gameplayScreen;

        public GridCoord location;
        public TreasureType treasureType;
        public int treasureAmount;
        public char gridChar;

        public Treasure(GameplayScreen gameplayScreen)
        {
            this.gameplayScreen = gameplayScreen;
        }

        /// <summary>
        /// treasureAmount is the money or lives paid, the number of enemies killed, or the number
        /// of turrets put in the Hold. A JollyRogerAndMoney treasure puts one Jolly Roger in the
        /// Hold and pays treasureAmount money.
        /// </summary>
        public void Found()
        {
            GameLogic gameLogic = gameplayScreen.gameLogic;

            EmitterManager.CreateEmitter(EmitterType.Treasure, location.ToPixels_ForSimpleSpriteBatch_Left());

            switch (treasureType)
            {
                case TreasureType.Money:
                    gameLogic.bank.AdjustMoney(treasureAmount);
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! +" + treasureAmount + " GOLD", Color.Gold, SoundID.treasure);
                    break;
                case TreasureType.Lives:
                    gameLogic.bank.AdjustLives(treasureAmount);
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! +" + treasureAmount + " LIVES", Color.Gold, SoundID.treasure);
                    break;
                case TreasureType.EnemyDie:
                    // DieTreasure pays the reward each time it is called, so only living enemies
                    // are killed.
                    int killed = 0;
                    foreach (Enemy enemy in gameLogic.enemies)
                    {
                        if (!enemy.Dead && killed < treasureAmount)
                        {
                            enemy.DieTreasure();
                            killed++;
                        }
                    }
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! " + killed + " ENEMIES DIE", Color.Gold, SoundID.treasure);
                    break;
                case TreasureType.Cutlass:
                    for (int i = 0; i < treasureAmount; i++)
                        TabPenTurrets.PickUpStack.Push(new Cutlass());
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! CUTLASS IN THE HOLD", Color.Gold, SoundID.treasure);
                    break;
                case TreasureType.CrowsNest:
                    for (int i = 0; i < treasureAmount; i++)
                        TabPenTurrets.PickUpStack.Push(new CrowsNest());
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! CROWS NEST IN THE HOLD", Color.Gold, SoundID.treasure);
                    break;
                case TreasureType.JollyRogerAndMoney:
                    TabPenTurrets.PickUpStack.Push(new JollyRoger());
                    gameLogic.bank.AdjustMoney(treasureAmount);
                    EffectsManager.CreateEffect_Generic(location, "TREASURE! JOLLY ROGER AND " + treasureAmount + " GOLD", Color.Gold, SoundID.treasure);
                    break;
            }
        }
    }
}
