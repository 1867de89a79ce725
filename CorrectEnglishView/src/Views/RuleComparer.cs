/*
 * Orders Rule objects by Name for non-generic sorting.
 */
using System;
using System.Collections;

namespace VelteVel.Views
{
    class RuleComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Get arguments.
            
            Rule ruleX = x as Rule;
            Rule ruleY = y as Rule;

            // Guard invalid types.

            if (ruleX == null) return -1;
            if (ruleY == null) return 1;

            // Compare name.

            return String.Compare(ruleX.Name, ruleY.Name);
        }
    }
}
