namespace Zalvotia.Ics.Rebound;

/// <summary>
/// Table prefix and schema that ConfigureRebound starts from; table names already carry "Rebound",
/// so the prefix is empty by default.
/// </summary>
public static class ReboundDbProperties
{
    public static string DbTablePrefix { get; set; } = "";

    public static string DbSchema { get; set; } = null;

    public const string ConnectionStringName = "Rebound";
}
