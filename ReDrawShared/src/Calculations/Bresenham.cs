/*
 * Walks the grid cells of a straight segment with integer error arithmetic, from the first point
 * to the second, both ends included.
 */
using System;
using System.Collections.Generic;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Calculations
{
    public static class Bresenham
    {
        /// <summary>
        /// The grid points of the line from p1 to p2, both ends included.
        /// </summary>
        public static List<SimplePoint> RenderLine(SimplePoint p1, SimplePoint p2)
        {
            var points = new List<SimplePoint>();
            int x = p1.X, y = p1.Y;
            int dx = Math.Abs(p2.X - x), dy = -Math.Abs(p2.Y - y);
            int sx = x < p2.X ? 1 : -1, sy = y < p2.Y ? 1 : -1;
            // err balances the x and y steps. For (0,0) to (3,1), dx is 3, dy is -1 and err starts
            // at 2, which yields (0,0),(1,0),(2,1),(3,1).
            int err = dx + dy;

            while (true)
            {
                points.Add(new SimplePoint(x, y));

                if (x == p2.X && y == p2.Y)
                {
                    return points;
                }

                int e2 = 2 * err;

                // Both branches can fire in one pass, which makes a diagonal step.
                if (e2 >= dy)
                {
                    err += dy;
                    x += sx;
                }

                if (e2 <= dx)
                {
                    err += dx;
                    y += sy;
                }
            }
        }
    }
}
