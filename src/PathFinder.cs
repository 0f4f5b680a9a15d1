using System.Collections.Generic;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Finds the routes of enemies and gentlemen over the island's grid.
    /// </summary>
    public class PathFinder
    {
        int width;
        int height;

        public PathFinder(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public void Initialise()
        {
        }

        public void FindRoute(GridCoord start, GridCoord home, char[,] grid, int[,] routeGrid, List<GridCoord> wayPoints)
        {
        }

        public static int GetMapCost(GridCoord coord)
        {
            return 0;
        }
    }
}
