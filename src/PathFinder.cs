using System;
using System.Collections.Generic;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Finds the routes of enemies and gentlemen over the island's grid. A square costs what its
    /// character's moveCost says in Levels.MazeSquareDict; -1 is a square nobody can walk on. Moves
    /// go to the eight neighbours, a diagonal step costing 1.4 times the square it enters, and a
    /// diagonal may not cut the corner of a blocked square.
    /// </summary>
    public class PathFinder
    {
        int width;
        int height;

        // Work grids of the search, sized once for the largest island.
        float[,] costSoFar;
        GridCoord[,] cameFrom;
        bool[,] opened;
        bool[,] closed;
        PriorityQueue<GridCoord, float> open;

        // The eight neighbours: the four straight ones first, then the diagonals.
        static readonly int[] stepX = { 0, 1, 0, -1, 1, 1, -1, -1 };
        static readonly int[] stepY = { -1, 0, 1, 0, -1, 1, 1, -1 };

        public PathFinder(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public void Initialise()
        {
            costSoFar = new float[width, height];
            cameFrom = new GridCoord[width, height];
            opened = new bool[width, height];
            closed = new bool[width, height];
            open = new PriorityQueue<GridCoord, float>(width * height);
        }

        /// <summary>
        /// Fills wayPoints with the cheapest route from start to home, both included, and marks
        /// each square of it in routeGrid with its index in wayPoints (so the start square keeps
        /// 0, as does every square off the route). Both are emptied first; when home cannot be
        /// reached they stay empty. The start square itself is never tested, as the walker is
        /// already on it.
        /// </summary>
        public void FindRoute(GridCoord start, GridCoord home, char[,] grid, int[,] routeGrid, List<GridCoord> wayPoints)
        {
            Array.Clear(routeGrid, 0, routeGrid.Length);
            wayPoints.Clear();

            int gridWidth = Math.Min(width, grid.GetLength(0));
            int gridHeight = Math.Min(height, grid.GetLength(1));

            if (start.X < 0 || start.Y < 0 || start.X >= gridWidth || start.Y >= gridHeight
                || MapCost(grid, home.X, home.Y) == -1)
            {
                return;
            }

            Array.Clear(opened, 0, opened.Length);
            Array.Clear(closed, 0, closed.Length);
            open.Clear();

            costSoFar[start.X, start.Y] = 0;
            cameFrom[start.X, start.Y] = start;
            opened[start.X, start.Y] = true;
            open.Enqueue(start, Heuristic(start, home));

            bool found = false;
            GridCoord current;
            while (open.Count > 0)
            {
                current = open.Dequeue();
                // A square can be queued more than once; only its cheapest entry counts.
                if (closed[current.X, current.Y])
                {
                    continue;
                }
                closed[current.X, current.Y] = true;

                if (current == home)
                {
                    found = true;
                    break;
                }

                for (int i = 0; i < 8; i++)
                {
                    int x = current.X + stepX[i];
                    int y = current.Y + stepY[i];

                    if (x < 0 || y < 0 || x >= gridWidth || y >= gridHeight || closed[x, y])
                    {
                        continue;
                    }

                    int cost = MapCost(grid, x, y);
                    if (cost == -1)
                    {
                        continue;
                    }

                    float stepCost = cost;
                    if (i >= 4)
                    {
                        // No squeezing diagonally between two blocked corners.
                        if (MapCost(grid, current.X + stepX[i], current.Y) == -1
                            || MapCost(grid, current.X, current.Y + stepY[i]) == -1)
                        {
                            continue;
                        }
                        stepCost = 1.4f * cost;
                    }

                    float newCost = costSoFar[current.X, current.Y] + stepCost;
                    if (!opened[x, y] || newCost < costSoFar[x, y])
                    {
                        opened[x, y] = true;
                        costSoFar[x, y] = newCost;
                        cameFrom[x, y] = current;
                        open.Enqueue(new GridCoord(x, y), newCost + Heuristic(new GridCoord(x, y), home));
                    }
                }
            }

            if (found)
            {
                // Walk back from home to the start, then turn the list round.
                GridCoord step = home;
                wayPoints.Add(step);
                while (step != start)
                {
                    step = cameFrom[step.X, step.Y];
                    wayPoints.Add(step);
                }
                wayPoints.Reverse();

                for (int i = 0; i < wayPoints.Count; i++)
                {
                    routeGrid[wayPoints[i].X, wayPoints[i].Y] = i;
                }
            }
        }

        /// <summary>
        /// The cost of walking onto a square of the island in play, or -1 when it is blocked or
        /// lies off the grid.
        /// </summary>
        public static int GetMapCost(GridCoord coord)
        {
            return MapCost(GameplayScreen.gameplayGrid, coord.X, coord.Y);
        }

        static int MapCost(char[,] grid, int x, int y)
        {
            if (grid == null || x < 0 || y < 0 || x >= grid.GetLength(0) || y >= grid.GetLength(1))
            {
                return -1;
            }

            MazeSquareAttribute mazeSquareAttribute;
            if (!Levels.MazeSquareDict.TryGetValue(grid[x, y], out mazeSquareAttribute))
            {
                return -1;
            }
            return mazeSquareAttribute.moveCost;
        }

        /// <summary>
        /// The cost of the best possible route over squares of cost 1, so it never overestimates
        /// and the route found is the cheapest.
        /// </summary>
        static float Heuristic(GridCoord from, GridCoord to)
        {
            int dx = Math.Abs(from.X - to.X);
            int dy = Math.Abs(from.Y - to.Y);
            return Math.Max(dx, dy) - Math.Min(dx, dy) + 1.4f * Math.Min(dx, dy);
        }
    }
}
