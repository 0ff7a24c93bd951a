namespace Crime_Analysis
{
    using Microsoft.VisualBasic.CompilerServices;

    /// <summary>
    /// The counts behind a periodic chart: seven days, Sunday first as DayOfWeek numbers them,
    /// each with its incidents by hour of the day and by month.
    /// </summary>
    [StandardModule]
    internal sealed class Globals
    {
        public struct Week
        {
            public Day[] Days;
        }

        public struct Day
        {
            public double[] Hours;
            public double[] Months;
        }
    }
}
