// Stand-in for the LiveCharts package, which is not served here: only the SeriesCollection that
// AppGlobals creates, a plain collection of series.
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public class SeriesCollection : Collection<object>
    {
    }
}
