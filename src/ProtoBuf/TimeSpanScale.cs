namespace ProtoBuf
{
    /// <summary>
    /// These numbers are written as the scale code in serialized data, so none may change.
    /// </summary>
    internal enum TimeSpanScale
    {
	    /// <summary>
	    /// Timespan is serialized in days.
	    /// </summary>
	    Days = 0,

	    /// <summary>
	    /// Timespan is serialized in hours.
	    /// </summary>
	    Hours = 1,

	    /// <summary>
	    /// Timespan is serialized in minutes.
	    /// </summary>
	    Minutes = 2,

	    /// <summary>
	    /// Timespan is serialized in seconds.
	    /// </summary>
	    Seconds = 3,

	    /// <summary>
	    /// Timespan is serialized in milliseconds.
	    /// </summary>
	    Milliseconds = 4,

	    /// <summary>
	    /// Timespan is serialized in ticks.
	    /// </summary>
	    Ticks = 5,

	    /// <summary>
	    /// MinMax stands apart from the unit scales 0 to 5.
	    /// </summary>
	    MinMax = 15
    }
}
