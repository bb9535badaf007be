/*
 * Supplies the record type that the base statistics class's factory requires.
 */
using UnityEngine;

public class CGStatisticsData : BaseStatisticsData
{

}

public class CoreGamingStatistics : BaseGamingStatistics
{
    protected override BaseStatisticsData CreateStatisticsData()
    {
        return new CGStatisticsData();
    }
}
