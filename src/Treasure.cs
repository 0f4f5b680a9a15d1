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

        public void Found()
        {
        }
    }
}
