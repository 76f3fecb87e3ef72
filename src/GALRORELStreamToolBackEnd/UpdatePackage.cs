/*
 * A package holding one match, described only by its start timestamp.
 */
namespace GALRORELStreamToolBackEnd;

public class UpdatePackage
{
    public Match match { get; set; }
}

public class Match
{
    public long startTimestamp { get; set; }
}
